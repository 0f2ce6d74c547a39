/*
 * Builds a request as a protobuf-net contract with a callback, a guid carried as raw bytes and a
 * stone id. The guid is an opaque byte array; nothing here checks its length or content.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.weldanix.corgi.protocol
{
    
    
    /// <summary>
    ///打磨武器
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PolishWeaponReq")]
    public class PolishWeaponReq
    {
        private int _callback = default(int);
        /// <summary>
        /// guid starts null and is then omitted from the message. A non-null array is written
        /// length-prefixed, so 16 bytes cost a key byte, a length byte and 16 data bytes.
        /// </summary>
        private byte[] _guid = null;
        private int _stoneID = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(byte[]))]
        public byte[] guid
        {
            get { return _guid; }
            set { _guid = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int stoneID
        {
            get { return _stoneID; }
            set { _stoneID = value; }
        }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
