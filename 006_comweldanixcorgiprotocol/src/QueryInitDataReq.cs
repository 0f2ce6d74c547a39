
/*
 * Defines a request whose only content is an optional callback in field 1; with callback 0 it
 * serializes to zero bytes.
 */
namespace com.weldanix.corgi.protocol
{
    [ProtoBuf.ProtoContractAttribute(Name = "QueryInitDataReq")]
    public class QueryInitDataReq
    {
        private int _callback;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
    }
}
