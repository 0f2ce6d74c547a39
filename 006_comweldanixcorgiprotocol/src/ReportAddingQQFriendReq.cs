/*
 * Request message serialized by protobuf-net. It carries two signed ints, callback as field 1 and
 * friendCount as field 2, both encoded as ZigZag varints so that small negative values stay as
 * short as small positive ones.
 */
namespace com.weldanix.corgi.protocol
{
    [ProtoBuf.ProtoContractAttribute(Name = @"ReportAddingQQFriendReq")]
    public class ReportAddingQQFriendReq
    {
        private int _callback = default(int);
        
        private int _friendCount = default(int);
        
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"callback", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        
        /// <summary>
        /// A friendCount of 0 equals the declared default, so protobuf-net leaves it out of the
        /// output. A reader then sees it as 0 again, the same as if it had never been sent.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"friendCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int friendCount
        {
            get { return _friendCount; }
            set { _friendCount = value; }
        }
    }
}
