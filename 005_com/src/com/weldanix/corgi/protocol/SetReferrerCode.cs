/*
 * Declares the referrer-code contracts: the request carries a callback and the referral code
 * string, and the response returns callback, result and at most one Friend record.
 */
using System;
using ProtoBuf;

namespace com.weldanix.corgi.protocol
{
    //请求
    [Serializable, ProtoContract(Name = @"SetReferrerCodeReq")]
    public partial class SetReferrerCodeReq : IExtensible
    {
        private int _callback;
        /// <summary>
        /// callback at field 1, a varint int32 that is left out when it is 0.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"callback", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        private string _referralCode;
        /// <summary>
        /// An empty or null referralCode is never written, so it arrives as an absent field 2 and
        /// the property stays null on a new instance.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"referralCode", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string referralCode
        {
            get { return _referralCode; }
            set { _referralCode = value; }
        }
        private IExtension extensionObject;
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    //响应
    [Serializable, ProtoContract(Name = @"SetReferrerCodeRes")]
    public partial class SetReferrerCodeRes : IExtensible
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
        /// result at field 2 is a plain int32 whose values this class does not define.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name = @"result", DataFormat = DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// A single Friend that starts as null, unlike the list fields in the other responses. The
        /// serializer writes field 3 only when it is set.
        /// </summary>
        private global::com.weldanix.corgi.protocol.Friend _friend = null;
        /// <summary>
        /// DefaultValue(null) matches the initial value, so an unset friend and an absent field 3
        /// mean the same thing.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"friend", DataFormat = DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public global::com.weldanix.corgi.protocol.Friend friend
        {
            get { return _friend; }
            set { _friend = value; }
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
