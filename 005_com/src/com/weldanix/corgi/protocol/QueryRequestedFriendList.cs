/*
 * Declares the query for pending friend requests: a request holding only a callback, and a
 * response carrying callback, result and one list of Friend entries at field 3.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace com.weldanix.corgi.protocol
{
    [Serializable, ProtoContract(Name = @"QueryRequestedFriendListReq")]
    public partial class QueryRequestedFriendListReq : IExtensible
    {
        private int _callback;
        /// <summary>
        /// The request's only field. The serializer omits it when it is 0, so such a request has no
        /// bytes at all.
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

    [Serializable, ProtoContract(Name = @"QueryRequestedFriendListRes")]
    public partial class QueryRequestedFriendListRes : IExtensible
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
        /// result at field 2 is written only when it is non-zero.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// Created with the object and never replaced. Reading appends Friend entries here, and an
        /// empty list is neither written nor needed to be non-null.
        /// </summary>
        private readonly List<global::com.weldanix.corgi.protocol.Friend> _requestedFriend = new List<global::com.weldanix.corgi.protocol.Friend>();
        /// <summary>
        /// Field 3 here, not 4 as in QueryFriendListRes.
        /// </summary>
        [ProtoMember(3, Name = @"requestedFriend", DataFormat = DataFormat.Default)]
        public List<global::com.weldanix.corgi.protocol.Friend> requestedFriend
        {
            get { return _requestedFriend; }
        }

        /// <summary>
        /// Extension storage for protobuf-net, created only on demand.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
