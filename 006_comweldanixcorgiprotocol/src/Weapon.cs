/*
 * Protobuf-net message pairing a weapon's ID with its quality level.
 */
namespace com.weldanix.corgi.protocol
{
    [global::ProtoBuf.ProtoContract(Name=@"Weapon")]
    public class Weapon
    {
    
        private int _weaponID;
        /// <summary>
        /// Both fields are required, so they are serialized even when zero, and tag numbers 1 and 2
        /// must stay fixed to match the peer.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"weaponID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int weaponID
        {
            get { return _weaponID; }
            set { _weaponID = value; }
        }
        private int _qualityLevel;
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"qualityLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int qualityLevel
        {
            get { return _qualityLevel; }
            set { _qualityLevel = value; }
        }
    }
    
}
