/*
 * Protobuf-net message carrying a repeated list of weapon level entries, each a nested
 * WeaponLevelData message with a weapon GUID as raw bytes, a level and an experience value. The
 * list is created once and exposed without a setter, so protobuf-net fills it by adding items
 * during deserialization.
 */
using System.Collections.Generic;

namespace com.weldanix.corgi.protocol
{
    [global::ProtoBuf.ProtoContract(Name=@"WeaponLevelup")]
    public class WeaponLevelup
    {
    
        /// <summary>
        /// Readonly and never null; deserializing into an existing instance appends to the entries
        /// already in it rather than replacing them.
        /// </summary>
        private readonly List<WeaponLevelData> _weaponLevelData = new global::System.Collections.Generic.List<WeaponLevelData>();
        [global::ProtoBuf.ProtoMember(1, Name=@"weaponLevelData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<WeaponLevelData> weaponLevelData
        {
            get { return _weaponLevelData; }
        }
      
    
        [global::ProtoBuf.ProtoContract(Name=@"WeaponLevelData")]
        public class WeaponLevelData
        {
    
            private byte[] _weaponGuid = default(byte[]);
            /// <summary>
            /// Written as a length-delimited bytes field; a null array is skipped, so an entry
            /// without a GUID carries only level and experience.
            /// </summary>
            [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"weaponGuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
            [global::System.ComponentModel.DefaultValue(default(byte[]))]
            public byte[] weaponGuid
            {
                get { return _weaponGuid; }
                set { _weaponGuid = value; }
            }
            private int _level = default(int);
            [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int level
            {
                get { return _level; }
                set { _level = value; }
            }
            private int _experience = default(int);
            [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"experience", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
            [global::System.ComponentModel.DefaultValue(default(int))]
            public int experience
            {
                get { return _experience; }
                set { _experience = value; }
            }
        }
    }
}
