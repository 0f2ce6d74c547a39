/*
 * Declares the request and response contracts for accepting a friend request. Their ProtoMember
 * numbers and formats must match what the hand-written Read and Write overloads for these types
 * emit and expect.
 */
using System;
using ProtoBuf;

namespace com.weldanix.corgi.protocol
{
    [Serializable, ProtoContract(Name = @"AcceptFriendReq")]
    public partial class AcceptFriendReq : IExtensible
    {
        private int _callback;
        /// <summary>
        /// TwosComplement encodes the int32 as a plain varint rather than zigzag, so a negative
        /// value takes ten bytes on the wire.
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
        /// friendAccountID is field 2 in the request, but field 3 in the response because result
        /// occupies 2 there.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"friendAccountID", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int friendAccountID
        {
            get { return _friendAccountID; }
            set { _friendAccountID = value; }
        }
        /// <summary>
        /// Holds extension data for protobuf-net's IExtensible support. GetExtensionObject creates
        /// it only when createIfMissing is true.
        /// </summary>
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    [Serializable, ProtoContract(Name = @"AcceptFriendRes")]
    public partial class AcceptFriendRes : IExtensible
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
        /// result is a plain int32 whose meaning this class does not define. Its default, 0, is
        /// also the value the serializer omits.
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
        /// Field 3 in the response, whereas the request uses field 2 for the same value.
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
