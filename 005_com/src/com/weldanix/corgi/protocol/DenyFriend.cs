/*
 * Declares the request and response contracts for denying a friend request. Their layout is the
 * same as the accept messages: a callback, a result in the response, and the friend's account ID.
 */
using System;
using ProtoBuf;

namespace com.weldanix.corgi.protocol
{
    [Serializable, ProtoContract(Name = @"DenyFriendReq")]
    public partial class DenyFriendReq : IExtensible
    {
        private int _callback;
        /// <summary>
        /// callback is field 1 in both messages. The serializer leaves it out when it is 0, so a
        /// reader sees 0 either way.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"callback", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        private int _friendAccountID;
        /// <summary>
        /// The request carries the target account at field 2.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"friendAccountID", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int friendAccountID
        {
            get { return _friendAccountID; }
            set { _friendAccountID = value; }
        }
        /// <summary>
        /// Extension storage for protobuf-net, created only on demand through GetExtensionObject.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"DenyFriendRes")]
    public partial class DenyFriendRes : IExtensible
    {
        private int _callback;
        [ProtoMember(1, IsRequired = false, Name = @"callback", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        private int _result;
        /// <summary>
        /// result sits at field 2 in the response, which pushes friendAccountID to field 3.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private int _friendAccountID;
        /// <summary>
        /// Field 3 here, not 2 as in DenyFriendReq, so the two messages cannot be decoded with each
        /// other's numbering.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"friendAccountID", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int friendAccountID
        {
            get { return _friendAccountID; }
            set { _friendAccountID = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
