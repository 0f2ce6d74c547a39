/*
 * Declares the request and response contracts for removing a friend. They share the accept and
 * deny layout: callback at 1, a result at 2 in the response, and friendAccountID at 2 in the
 * request or 3 in the response.
 */
using System;
using ProtoBuf;

namespace com.weldanix.corgi.protocol
{
    [Serializable, ProtoContract(Name = @"RemoveFriendReq")]
    public partial class RemoveFriendReq : IExtensible
    {
        private int _callback;
        /// <summary>
        /// callback at field 1 is omitted by the serializer when 0, and a missing field reads back
        /// as 0.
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
        /// The request's target account is at field 2. An ID of 0 cannot be distinguished from an
        /// absent one.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"friendAccountID", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int friendAccountID
        {
            get { return _friendAccountID; }
            set { _friendAccountID = value; }
        }
        /// <summary>
        /// Extension storage for protobuf-net, created only when GetExtensionObject asks for it.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"RemoveFriendRes")]
    public partial class RemoveFriendRes : IExtensible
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
        /// result at field 2 is a plain int32 with no meaning defined in this class.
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
        /// friendAccountID is field 3 in the response, one higher than in the request.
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
