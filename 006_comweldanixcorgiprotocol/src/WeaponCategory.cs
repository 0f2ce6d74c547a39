/*
 * Protobuf-net message holding a weapon type and an acquired time as a 64-bit value.
 */
namespace com.weldanix.corgi.protocol
{
    [global::ProtoBuf.ProtoContract(Name=@"WeaponCategory")]
    public class WeaponCategory
    {
    
        private int _weaponType = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"weaponType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int weaponType
        {
            get { return _weaponType; }
            set { _weaponType = value; }
        }
        private long _acquiredTime = default(long);
        /// <summary>
        /// ZigZag encoding maps signed values to unsigned ones before the varint, so -1 becomes 1
        /// and 1 becomes 2, which keeps small negatives short; a value of 0 is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"acquiredTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long acquiredTime
        {
            get { return _acquiredTime; }
            set { _acquiredTime = value; }
        }
    }
    
}
