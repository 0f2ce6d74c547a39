/*
 * Request message with a ZigZag int callback as field 1 and a byte array guid as field 2, both
 * serialized by protobuf-net.
 */
namespace com.weldanix.corgi.protocol
{
    [ProtoBuf.ProtoContractAttribute(Name = @"SellEquipmentReq")]
    public class SellEquipmentReq
    {
        private int _callback = default(int);
        
        private byte[] _guid = default(byte[]);
        
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"callback", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        
        /// <summary>
        /// guid defaults to null, and a null array is skipped on write. When set, it is written
        /// under field 2 as a length-prefixed byte run, so its length is carried with it.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"guid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(byte[]))]
        public byte[] guid
        {
            get { return _guid; }
            set { _guid = value; }
        }
    }
}
