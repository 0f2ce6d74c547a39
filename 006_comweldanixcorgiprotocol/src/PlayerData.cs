/*
 * Defines a player snapshot as a protobuf-net contract: a required account id, two currency
 * counts, a nested AvatarData message, two strings and a login-day counter. Each property simply
 * reads or writes its backing field. Only accountID is required; the others are omitted on write
 * when they equal the DefaultValue that matches their initializer.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.weldanix.corgi.protocol
{

    [global::ProtoBuf.ProtoContract(Name=@"PlayerData")]
    public class PlayerData
    {
        /// <summary>
        /// No initializer, so a new PlayerData has accountID 0. That 0 still goes out on the wire
        /// because field 1 is required.
        /// </summary>
        private int _accountID;
        /// <summary>
        /// Field numbers skip 2: realMoney is field 3, and no member of this class uses field 2.
        /// </summary>
        private int _realMoney = default(int);/**
         * <pre>
         * 用户真实货币数量
         * </pre>
         */
        private int _gameMoney = default(int);/**
         * <pre>
         * 用户游戏游戏数量
         * </pre>
         */
        private AvatarData _avatarData = null;/**
         * <pre>
         * 角色信息
         * </pre>
         */
        private string _referralCode = "";/**
         * <pre>
         * 推荐人兑换码
         * </pre>
         */
        private string _email = "";/**
         * <pre>
         * 账号绑定的邮箱 
         * </pre>
         */
        private int _continuedLoginDays = default(int);/**
         * <pre>
         * 连续登陆天数
         * </pre>
         */
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"accountID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int accountID
        {
            get { return _accountID; }
            set { _accountID = value; }
        }
        /// <summary>
        /// Both money counts are int with TwosComplement, so they top out at 2,147,483,647, and a
        /// negative amount would take ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"realMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int realMoney
        {
            get { return _realMoney; }
            set { _realMoney = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gameMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int gameMoney
        {
            get { return _gameMoney; }
            set { _gameMoney = value; }
        }
        /// <summary>
        /// Starts null and is skipped while null; once set, it is written as a length-prefixed
        /// embedded message. Code reading it must handle null when the sender omitted it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"avatarData", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(object))]
        public AvatarData avatarData
        {
            get { return _avatarData; }
            set { _avatarData = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"referralCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string referralCode
        {
            get { return _referralCode; }
            set { _referralCode = value; }
        }
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"email", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string email
        {
            get { return _email; }
            set { _email = value; }
        }
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"continuedLoginDays", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int continuedLoginDays
        {
            get { return _continuedLoginDays; }
            set { _continuedLoginDays = value; }
        }
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
