/*
 * Holds a reply as a protobuf-net contract laid out like OpenProtectFollowerRes: callback at field
 * 1 and result at field 2, both optional ints skipped when 0.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.weldanix.corgi.protocol
{
    
    
    /// <summary>
    /// 主动被移除回复
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PassiveQuitGuildRes")]
    public class PassiveQuitGuildRes
    {
        private int _callback = default(int);
        private int _result = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        /// <summary>
        /// The field 2 key byte is (2 &lt;&lt; 3) | 0 = 0x10, so a result of 1 encodes as 0x10
        /// 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
