/*
 * Protobuf-net message describing one weapon attribute: its type, a total value and an additional
 * value, all optional int32 fields under tags 1 to 3.
 */
namespace com.weldanix.corgi.protocol
{
    [global::ProtoBuf.ProtoContract(Name=@"WeaponAttribute")]
    public class WeaponAttribute
    {
    
        private int _type = default(int);
        /// <summary>
        /// Every field here defaults to 0, so a message with all three fields at zero serializes to
        /// zero bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _totalValue = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"totalValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int totalValue
        {
            get { return _totalValue; }
            set { _totalValue = value; }
        }
        private int _additionalValue = default(int);
        /// <summary>
        /// With TwosComplement encoding a value of 300 takes two varint bytes, while -1 takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"additionalValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int additionalValue
        {
            get { return _additionalValue; }
            set { _additionalValue = value; }
        }
    }
    
}
