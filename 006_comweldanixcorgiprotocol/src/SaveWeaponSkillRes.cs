/*
 * Response message with callback as field 1 and result as field 2. Both are signed ints that
 * protobuf-net writes as ZigZag varints.
 */
namespace com.weldanix.corgi.protocol
{
    [ProtoBuf.ProtoContractAttribute(Name = @"SaveWeaponSkillRes")]
    public class SaveWeaponSkillRes
    {
        private int _callback = default(int);
        
        private int _result = default(int);
        
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"callback", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        
        /// <summary>
        /// The field is optional with a default of 0, so a result of 0 is dropped on write and is
        /// indistinguishable from an unset one when read.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
    }
}
