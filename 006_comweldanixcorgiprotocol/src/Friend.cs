/*
 * Defines four request/reply pairs about followers, follower work and friends. Every request
 * carries an optional callback, and each reply adds a result code plus repeated nested messages.
 * Field numbers are set per message rather than shared. Callback is field 1 and result field 2 in
 * most replies, but QueryFollowerWorkListRes swaps them, so moving a property between classes must
 * keep the receiving class's numbering. Each list property is readonly with no setter, so
 * protobuf-net adds decoded elements to the existing list. Optional ints equal to 0 are not
 * written and read back as 0.
 */
using System.Collections.Generic;


namespace com.weldanix.corgi.protocol
{
    [ProtoBuf.ProtoContractAttribute(Name = "QueryFollowerReq")]
    public class QueryFollowerReq
    {
        private int _callback;
        [ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "callback", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(int))]
        public int callback
        {
            get { return _callback; }
            set
            {
                _callback = value;
            }
        }
    }

    [ProtoBuf.ProtoContractAttribute(Name = "QueryFollowerRes")]
    public class QueryFollowerRes
    {
        private int _callback;
        private int _result;
        /// <summary>
        /// Each MasterFollowerUnit is written under field 3 as its own length-prefixed entry; three
        /// received entries yield a three-item list in wire order.
        /// </summary>
        private readonly List<MasterFollowerUnit> _follower = new List<MasterFollowerUnit>();
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        [ProtoBuf.ProtoMemberAttribute(3, Name = "follower", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MasterFollowerUnit> follower
        {
            get { return _follower; }
        }
    }

    [ProtoBuf.ProtoContractAttribute(Name = "QueryFollowerWorkInfoReq")]
    public class QueryFollowerWorkInfoReq
    {
        private int _callback;
        /// <summary>
        /// accountID is field 2 here but field 3 in QueryFollowerWorkInfoRes, because the numbers
        /// are independent per message.
        /// </summary>
        private int _accountID;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        /// <summary>
        /// Optional with default 0, so an accountID of 0 is not sent and reads back as 0, the same
        /// as an omitted one.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "accountID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(int))]
        public int accountID
        {
            get { return _accountID; }
            set
            {
                _accountID = value;
            }
        }
    }

    [ProtoBuf.ProtoContractAttribute(Name = "QueryFollowerWorkInfoRes")]
    public class QueryFollowerWorkInfoRes
    {
        private int _callback;
        private int _result;
        private int _accountID;
        /// <summary>
        /// Field 4 comes after result and accountID; an empty list contributes no bytes, so on read
        /// it cannot be told apart from a list that was never set.
        /// </summary>
        private readonly List<FollowerWorkInfo> _followerWorkInfo = new List<FollowerWorkInfo>();
        [ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "callback", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(int))]
        public int callback
        {
            get { return _callback; }
            set
            {
                _callback = value;
            }
        }
        [ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "result", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result
        {
            get { return _result; }
            set
            {
                _result = value;
            }
        }
        [ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "accountID", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(int))]
        public int accountID
        {
            get { return _accountID; }
            set
            {
                _accountID = value;
            }
        }
        [ProtoBuf.ProtoMemberAttribute(4, Name = "followerWorkInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<FollowerWorkInfo> followerWorkInfo
        {
            get { return _followerWorkInfo; }
        }
    }

    [ProtoBuf.ProtoContractAttribute(Name = "QueryFollowerWorkListReq")]
    public class QueryFollowerWorkListReq
    {
        private int _callback;
        [ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "callback", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(int))]
        public int callback
        {
            get { return _callback; }
            set
            {
                _callback = value;
            }
        }
    }

    [ProtoBuf.ProtoContractAttribute(Name = "QueryFollowerWorkListRes")]
    public class QueryFollowerWorkListRes
    {
        /// <summary>
        /// Unlike most replies here, result is field 1 and callback field 2; a reader using another
        /// reply's numbering would exchange the two values.
        /// </summary>
        private int _result;
        private int _callback;
        private readonly List<FollowerWorkInfo> _followerWorkInfo = new List<FollowerWorkInfo>();
        [ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "result", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result
        {
            get { return _result; }
            set
            {
                _result = value;
            }
        }

        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        /// <summary>
        /// Uses the same FollowerWorkInfo element type as QueryFollowerWorkInfoRes, but under field
        /// 3 rather than 4.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(3, Name = "followerWorkInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<FollowerWorkInfo> followerWorkInfo
        {
            get { return _followerWorkInfo; }
        }
    }


    [ProtoBuf.ProtoContractAttribute(Name = "QueryFriendListReq")]
    public class QueryFriendListReq
    {
        private int _callback;
        private int _type;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }

        /// <summary>
        /// Type is optional, so a value of 0 is not sent and the receiver sees 0 either way.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
    }


    [ProtoBuf.ProtoContractAttribute(Name = "QueryFriendListRes")]
    public class QueryFriendListRes
    {
        private int _callback;
        private int _result;
        /// <summary>
        /// friend and requestedFriend share the Friend element type and differ only by field
        /// number, 3 and 4; swapping those numbers would move every entry into the other list on
        /// read.
        /// </summary>
        private readonly List<Friend> _friend = new List<Friend>();
        private int _type;
        private readonly List<Friend> _requestedFriend = new List<Friend>();
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        [ProtoBuf.ProtoMemberAttribute(3, Name = "friend", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Friend> friend
        {
            get { return _friend; }
        }

        [ProtoBuf.ProtoMemberAttribute(4, Name = "requestedFriend", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Friend> requestedFriend
        {
            get { return _requestedFriend; }
        }

        /// <summary>
        /// Declared after both lists and numbered 5; a zero type is omitted just as in the request.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = "type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
    }
}
