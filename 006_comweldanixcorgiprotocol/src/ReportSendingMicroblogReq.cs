/*
 * Message holding a single ZigZag int, callback, as field 1. When callback is 0, protobuf-net
 * writes nothing, so the encoded message can be zero bytes long.
 */
namespace com.weldanix.corgi.protocol
{
    [ProtoBuf.ProtoContractAttribute(Name = @"ReportSendingMicroblogReq")]
    public class ReportSendingMicroblogReq
    {
        private int _callback = default(int);
        
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"callback", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
    }
}
