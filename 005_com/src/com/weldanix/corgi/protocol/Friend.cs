/*
 * Defines the per-friend record nested in the friend-list and referrer-code responses, where it is
 * carried as a length-delimited sub-message with five optional fields numbered 1 to 5.
 */
using System;
using ProtoBuf;

namespace com.weldanix.corgi.protocol
{
    [Serializable, ProtoContract(Name = @"Friend")]
    public partial class Friend : IExtensible
    {
        private int _accountID;
        /// <summary>
        /// accountID, field 1, is a varint int32. The declared default of 0 means an ID of 0 is
        /// treated as absent.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"accountID", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int accountID
        {
            get { return _accountID; }
            set { _accountID = value; }
        }
        private string _nickName;
        /// <summary>
        /// The declared default is "", but the backing field of a new instance starts as null until
        /// something sets it.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"nickName", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string nickName
        {
            get { return _nickName; }
            set { _nickName = value; }
        }
        private string _avatarMeta;
        /// <summary>
        /// avatarMeta is an opaque string at field 3; this class does not interpret its contents.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"avatarMeta", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string avatarMeta
        {
            get { return _avatarMeta; }
            set { _avatarMeta = value; }
        }
        private bool _isMale;
        /// <summary>
        /// With DataFormat.Default a bool is a varint 0 or 1, and false matches the declared
        /// default.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name = @"isMale", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        public bool isMale
        {
            get { return _isMale; }
            set { _isMale = value; }
        }
        private int _onlineState;
        /// <summary>
        /// onlineState is a raw int32 at field 5, with no range enforced here.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"onlineState", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int onlineState
        {
            get { return _onlineState; }
            set { _onlineState = value; }
        }
        /// <summary>
        /// Extension storage for protobuf-net, created only when GetExtensionObject is called with
        /// createIfMissing true.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
