/*
 * Request message with two ZigZag int fields, callback as field 1 and consumableID as field 2.
 * protobuf-net matches them by these numbers, not by their names.
 */
namespace com.weldanix.corgi.protocol
{
    [ProtoBuf.ProtoContractAttribute(Name = @"SellConsumableReq")]
    public class SellConsumableReq
    {
        private int _callback = default(int);
        
        private int _consumableID = default(int);
        
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"callback", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        
        /// <summary>
        /// A consumableID of 0 equals the default and is not written. The receiver therefore gets 0
        /// whether the value was set to 0 or never set.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"consumableID", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int consumableID
        {
            get { return _consumableID; }
            set { _consumableID = value; }
        }
    }
}
