/*
 * Response message with callback as field 1 and result as field 2. Both are signed ints that
 * protobuf-net writes and reads as ZigZag varints, matched by field number rather than by property
 * name.
 */
namespace com.weldanix.corgi.protocol
{
    [ProtoBuf.ProtoContractAttribute(Name = @"ReportAddingQQFriendRes")]
    public class ReportAddingQQFriendRes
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
        /// Under ZigZag, a result of -1 encodes as 1 and a result of 1 encodes as 2, so small codes
        /// of either sign take one byte. A result of 0 is not written at all.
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
