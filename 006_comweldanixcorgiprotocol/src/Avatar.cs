
/*
 * Defines the request and reply for avatar info. The request names an avatar by avatarID, its only
 * required field, plus an optional callback and combatType. The reply carries a required result
 * code, an optional nested PlayerData message, and optional callback, exp and money values.
 * Optional ints equal to 0 and a null playerData are left off the wire, so a reader cannot tell an
 * absent value from zero or null.
 */
namespace com.weldanix.corgi.protocol
{
    [ProtoBuf.ProtoContractAttribute(Name = "QueryAvatarInfoReq")]
    public class QueryAvatarInfoReq
    {
        private int _avatarID;
        private int _callback;
        private int _combatType;

        /// <summary>
        /// IsRequired makes protobuf-net write this field even when avatarID is 0, so an ID of 0
        /// still reaches the peer as tag 0x08 and value 0x00.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = "avatarID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int avatarID
        {
            get { return _avatarID; }
            set
            {
                _avatarID = value;
            }
        }

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }

        [ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "combatType", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(int))]
        public int combatType
        {
            get { return _combatType; }
            set
            {
                _combatType = value;
            }
        }
    }

    [ProtoBuf.ProtoContractAttribute(Name = "QueryAvatarInfoRes")]
    public class QueryAvatarInfoRes
    {
        private int _result;
        private PlayerData _playerData;
        private int _callback;
        private int _exp;
        private int _money;

        /// <summary>
        /// Required like avatarID in the request, so a result of 0 is still written rather than
        /// dropped.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name = "result", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set
            {
                _result = value;
            }
        }

        /// <summary>
        /// DefaultValue(null) lets the serializer skip the field when no PlayerData is set; after
        /// reading a reply without field 2 the property stays null, and code reading it must handle
        /// that.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "playerData", DataFormat = ProtoBuf.DataFormat.Default)]
        [System.ComponentModel.DefaultValueAttribute(null)]
        public PlayerData playerData
        {
            get { return _playerData; }
            set
            {
                _playerData = value;
            }
        }

        [ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "callback", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(int))]
        public int callback
        {
            get { return _callback; }
            set
            {
                _callback = value;
            }
        }
        /// <summary>
        /// As field 4 with varint encoding, exp uses tag byte 0x20, computed as (4 &lt;&lt; 3) | 0.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = "exp", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(int))]
        public int exp
        {
            get { return _exp; }
            set
            {
                _exp = value;
            }
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int money
        {
            get { return _money; }
            set { _money = value; }
        }
    }
}
