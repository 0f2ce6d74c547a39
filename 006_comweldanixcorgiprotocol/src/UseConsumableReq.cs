/*
 * Protobuf-net request to use a consumable, carrying a callback value under tag 1 and the
 * consumable's ID under tag 2.
 */
namespace com.weldanix.corgi.protocol
{
    [global::ProtoBuf.ProtoContract(Name=@"UseConsumableReq")]
    public class UseConsumableReq
    {
    
        private int _callback = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        /// <summary>
        /// Optional with a default of 0, so an ID of 0 is not written and a missing field reads
        /// back as 0; the receiver cannot tell the two apart.
        /// </summary>
        private int _consumableID = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"consumableID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int consumableID
        {
            get { return _consumableID; }
            set { _consumableID = value; }
        }
    }
    
}
