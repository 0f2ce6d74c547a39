/*
 * Request message with three fields: a ZigZag int callback, a byte array weaponGuid, and a
 * repeated list of int skill IDs, numbered 1 to 3. protobuf-net serializes them by those numbers.
 */
using System.Collections.Generic;


namespace com.weldanix.corgi.protocol
{
    [ProtoBuf.ProtoContractAttribute(Name = @"SaveWeaponSkillReq")]
    public class SaveWeaponSkillReq
    {
        private int _callback = default(int);
        
        private byte[] _weaponGuid = default(byte[]);
        
        private readonly List<int> _skillIDs = new List<int>();
        
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"callback", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        
        /// <summary>
        /// weaponGuid defaults to null, and a null array is skipped on write. When it is set, the
        /// array is written as a length-delimited run of bytes under field 2.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"weaponGuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(byte[]))]
        public byte[] weaponGuid
        {
            get { return _weaponGuid; }
            set { _weaponGuid = value; }
        }
        
        /// <summary>
        /// IsPacked is not set, so each skill ID is written with its own field-3 key followed by
        /// its ZigZag varint. Deserializing appends to the existing list, so reusing an instance
        /// keeps old IDs ahead of new ones.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, Name = @"skillIDs", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        public List<int> skillIDs
        {
            get { return _skillIDs; }
        }
    }
}
