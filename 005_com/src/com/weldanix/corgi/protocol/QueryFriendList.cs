/*
 * Declares the friend-list query: a request holding only a callback, and a response carrying
 * callback, result, a type value and two separate Friend lists. The response lists are created
 * with the object and are only ever added to, which is how the hand-written Read fills them.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.weldanix.corgi.protocol
{
    [Serializable, ProtoContract(Name = @"QueryFriendListReq")]
    public partial class QueryFriendListReq : IExtensible
    {
        private int _callback;
        /// <summary>
        /// callback at field 1 is the request's only field, so a request with callback 0 has an
        /// empty body.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"callback", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"QueryFriendListRes")]
    public partial class QueryFriendListRes : IExtensible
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
        /// result at field 2 is an int32 whose values this class does not define.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// Readonly and getter-only: the list exists from construction and is never replaced.
        /// Deserialization appends to it, so a reused instance keeps earlier entries unless they
        /// are removed first.
        /// </summary>
        private readonly List<global::com.weldanix.corgi.protocol.Friend> _friend = new List<global::com.weldanix.corgi.protocol.Friend>();
        /// <summary>
        /// Repeated fields take neither IsRequired nor DefaultValue. An empty list is simply absent
        /// on the wire.
        /// </summary>
        [ProtoMember(3, Name = @"friend", DataFormat = DataFormat.Default)]
        public List<global::com.weldanix.corgi.protocol.Friend> friend
        {
            get { return _friend; }
        }

        private readonly List<global::com.weldanix.corgi.protocol.Friend> _requestedFriend = new List<global::com.weldanix.corgi.protocol.Friend>();
        /// <summary>
        /// requestedFriend is field 4 here, although QueryRequestedFriendListRes uses field 3 for a
        /// list of the same name.
        /// </summary>
        [ProtoMember(4, Name = @"requestedFriend", DataFormat = DataFormat.Default)]
        public List<global::com.weldanix.corgi.protocol.Friend> requestedFriend
        {
            get { return _requestedFriend; }
        }

        private int _type;
        /// <summary>
        /// type, field 5, is a plain int32 whose values this class does not define.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name = @"type", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// Extension storage for protobuf-net, created lazily by GetExtensionObject.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
