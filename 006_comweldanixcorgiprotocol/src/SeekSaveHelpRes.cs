/*
 * Response message with callback as field 1 and result as field 2. Both are signed ints encoded as
 * ZigZag varints by protobuf-net.
 */
namespace com.weldanix.corgi.protocol
{
    [ProtoBuf.ProtoContractAttribute(Name = @"SeekSaveHelpRes")]
    public class SeekSaveHelpRes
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
        /// ZigZag maps -1 to 1 and 1 to 2, keeping small signed codes to one byte. A result of 0 is
        /// left out entirely.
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
