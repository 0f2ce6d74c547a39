/*
 * Message with a single ZigZag int, callback, as field 1. It encodes to zero bytes when callback
 * is 0, because that matches the declared default.
 */
namespace com.weldanix.corgi.protocol
{
    [ProtoBuf.ProtoContractAttribute(Name = @"SeekSaveHelpReq")]
    public class SeekSaveHelpReq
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
