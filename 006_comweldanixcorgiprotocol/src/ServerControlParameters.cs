/*
 * Settings message encoded and decoded by protobuf-net with 34 numbered fields. Floats are written
 * as fixed 4-byte values, ints as ZigZag varints, longs as plain varints and bools as 0 or 1,
 * alongside two repeated fields. Every scalar is optional with a zero or false default, so a value
 * equal to its default is left out of the output and reads back as that default. The two lists are
 * created once per instance and exposed only through getters, so decoding adds to them. Field
 * numbers, not property names, identify each value in the encoded bytes.
 */
using System.Collections.Generic;


namespace com.weldanix.corgi.protocol
{
    [ProtoBuf.ProtoContractAttribute(Name = @"ServerControlParameters")]
    public class ServerControlParameters
    {
        /// <summary>
        /// Backing fields start at the CLR defaults of 0, false or an empty list, and these match
        /// the DefaultValue attributes below. A freshly constructed instance therefore serializes
        /// to zero bytes until a scalar is set to a non-default value or a list gains an entry.
        /// </summary>
        private float _CombatRewardEXPFactor = default(float);
        
        private float _CombatRewardMoneyFactor = default(float);
        
        private float _CombatRewardDropMoneyFactor = default(float);
        
        private float _QuestRewardEXPFactor = default(float);
        
        private float _QuestRewardGoldFactor = default(float);
        
        private float _QuestRewardCoinFactor = default(float);
        
        private float _FollowerWorkRewardGoldFactor = default(float);
        
        private float _SkillUpgradeCostGoldFactor = default(float);
        
        private float _ResetSkillsByGoldFactor = default(float);
        
        private float _ResetSkillsByCoinFactor = default(float);
        
        /// <summary>
        /// This list and the one for SkillUpgradeConfigs are readonly and never null. Callers fill
        /// them with Add or similar calls on the returned list, since neither property has a
        /// setter.
        /// </summary>
        private readonly List<float> _RaffleWeaponCostFactors = new List<float>();
        
        private long _FollowerWorkIncomeProtectTime = default(long);
        
        private int _StealWorkRewardCostCount = default(int);
        
        private int _ResetSkillCostLevel20 = default(int);
        
        private int _ResetSkillCostLevel21To30 = default(int);
        
        private int _ResetSkillCostLevel31To40 = default(int);
        
        private int _ResetSkillCostLevel41To50 = default(int);
        
        private int _ResetSkillCostLevel51To60 = default(int);
        
        private bool _NotificationSharpenWeaponIsOpen = default(bool);
        
        private bool _NotificationFollowerWorkIsOpen = default(bool);
        
        private bool _NotificationLogin_Type0IsOpen = default(bool);
        
        private bool _NotificationLogin_Type1IsOpen = default(bool);
        
        private bool _NotificationLogin_Type2IsOpen = default(bool);
        
        private bool _NotificationLogin_Type3IsOpen = default(bool);
        
        private bool _NotificationLogin_Type4IsOpen = default(bool);
        
        private bool _NotificationBattlePointRecoveredIsOpen = default(bool);
        
        private bool _NotificationQuestPointRecoveredIsOpen = default(bool);
        
        private bool _NotificationLostBattleIsOpen = default(bool);
        
        private bool _NotificationFollowerEscapeIsOpen = default(bool);
        
        private bool _NotificationBroadcastIsOpen = default(bool);
        
        private int _MaxFighterListCapability = default(int);
        
        private readonly List<com.weldanix.corgi.protocol.SkillUpgradeConfig> _SkillUpgradeConfigs = new List<com.weldanix.corgi.protocol.SkillUpgradeConfig>();
        
        private float _FollowerWorkStealableIncomeFactor = default(float);
        
        private long _GuildBossResumeHPTime = default(long);
        
        /// <summary>
        /// For a float, FixedSize writes the standard 32-bit wire value: one key byte plus four
        /// bytes. A factor of 1.5 therefore costs five bytes regardless of its magnitude, while 0
        /// costs nothing because it matches the default.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"CombatRewardEXPFactor", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float CombatRewardEXPFactor
        {
            get { return _CombatRewardEXPFactor; }
            set { _CombatRewardEXPFactor = value; }
        }
        
        /// <summary>
        /// A factor set to 0 is never written, so on receipt it decodes as 0 exactly like a factor
        /// that was never sent. The two cases cannot be told apart.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"CombatRewardMoneyFactor", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float CombatRewardMoneyFactor
        {
            get { return _CombatRewardMoneyFactor; }
            set { _CombatRewardMoneyFactor = value; }
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"CombatRewardDropMoneyFactor", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float CombatRewardDropMoneyFactor
        {
            get { return _CombatRewardDropMoneyFactor; }
            set { _CombatRewardDropMoneyFactor = value; }
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name = @"QuestRewardEXPFactor", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float QuestRewardEXPFactor
        {
            get { return _QuestRewardEXPFactor; }
            set { _QuestRewardEXPFactor = value; }
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name = @"QuestRewardGoldFactor", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float QuestRewardGoldFactor
        {
            get { return _QuestRewardGoldFactor; }
            set { _QuestRewardGoldFactor = value; }
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name = @"QuestRewardCoinFactor", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float QuestRewardCoinFactor
        {
            get { return _QuestRewardCoinFactor; }
            set { _QuestRewardCoinFactor = value; }
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name = @"FollowerWorkRewardGoldFactor", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float FollowerWorkRewardGoldFactor
        {
            get { return _FollowerWorkRewardGoldFactor; }
            set { _FollowerWorkRewardGoldFactor = value; }
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name = @"SkillUpgradeCostGoldFactor", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float SkillUpgradeCostGoldFactor
        {
            get { return _SkillUpgradeCostGoldFactor; }
            set { _SkillUpgradeCostGoldFactor = value; }
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name = @"ResetSkillsByGoldFactor", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float ResetSkillsByGoldFactor
        {
            get { return _ResetSkillsByGoldFactor; }
            set { _ResetSkillsByGoldFactor = value; }
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name = @"ResetSkillsByCoinFactor", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float ResetSkillsByCoinFactor
        {
            get { return _ResetSkillsByCoinFactor; }
            set { _ResetSkillsByCoinFactor = value; }
        }
        
        /// <summary>
        /// Repeated float field 11 is not packed, so each element gets its own key byte and four
        /// data bytes; three factors take fifteen bytes. Decoding into an instance that already
        /// holds entries appends after them, so the old values stay in front.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(11, Name = @"RaffleWeaponCostFactors", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public List<float> RaffleWeaponCostFactors
        {
            get { return _RaffleWeaponCostFactors; }
        }
        
        /// <summary>
        /// TwosComplement writes the long as a plain varint. A value of 300 takes two bytes, but
        /// any negative value takes ten, unlike the ZigZag ints in this message. Zero is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name = @"FollowerWorkIncomeProtectTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(long))]
        public long FollowerWorkIncomeProtectTime
        {
            get { return _FollowerWorkIncomeProtectTime; }
            set { _FollowerWorkIncomeProtectTime = value; }
        }
        
        /// <summary>
        /// ZigZag maps n to 2n for n &gt;= 0 and to -2n-1 for n &lt; 0. So 5 becomes 10 and -5
        /// becomes 9, each a one-byte varint, and 0 is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name = @"StealWorkRewardCostCount", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int StealWorkRewardCostCount
        {
            get { return _StealWorkRewardCostCount; }
            set { _StealWorkRewardCostCount = value; }
        }
        
        /// <summary>
        /// The five ResetSkillCost ints, fields 14 to 18, are independent ZigZag values. Nothing in
        /// this class checks their order or relates one to another, so each must be set on its own.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(14, IsRequired = false, Name = @"ResetSkillCostLevel20", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int ResetSkillCostLevel20
        {
            get { return _ResetSkillCostLevel20; }
            set { _ResetSkillCostLevel20 = value; }
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(15, IsRequired = false, Name = @"ResetSkillCostLevel21To30", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int ResetSkillCostLevel21To30
        {
            get { return _ResetSkillCostLevel21To30; }
            set { _ResetSkillCostLevel21To30 = value; }
        }
        
        /// <summary>
        /// Tags 16 and above need a two-byte key. Tag 16 with the varint wire type gives
        /// (16&lt;&lt;3)|0 = 128, which needs two varint bytes, so any field from 16 to 34 costs
        /// one byte more than fields 1 to 15 when present.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(16, IsRequired = false, Name = @"ResetSkillCostLevel31To40", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int ResetSkillCostLevel31To40
        {
            get { return _ResetSkillCostLevel31To40; }
            set { _ResetSkillCostLevel31To40 = value; }
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(17, IsRequired = false, Name = @"ResetSkillCostLevel41To50", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int ResetSkillCostLevel41To50
        {
            get { return _ResetSkillCostLevel41To50; }
            set { _ResetSkillCostLevel41To50 = value; }
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(18, IsRequired = false, Name = @"ResetSkillCostLevel51To60", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int ResetSkillCostLevel51To60
        {
            get { return _ResetSkillCostLevel51To60; }
            set { _ResetSkillCostLevel51To60 = value; }
        }
        
        /// <summary>
        /// Bools use the Default format, a varint of 0 or 1. Since false is the default, only true
        /// flags appear in the encoded message, and an absent flag reads back as false.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(19, IsRequired = false, Name = @"NotificationSharpenWeaponIsOpen", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        public bool NotificationSharpenWeaponIsOpen
        {
            get { return _NotificationSharpenWeaponIsOpen; }
            set { _NotificationSharpenWeaponIsOpen = value; }
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(20, IsRequired = false, Name = @"NotificationFollowerWorkIsOpen", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        public bool NotificationFollowerWorkIsOpen
        {
            get { return _NotificationFollowerWorkIsOpen; }
            set { _NotificationFollowerWorkIsOpen = value; }
        }
        
        /// <summary>
        /// The five login flags are separate fields, 21 to 25, rather than a list. Each is read and
        /// written through its own property and tag, not by an index.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(21, IsRequired = false, Name = @"NotificationLogin_Type0IsOpen", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        public bool NotificationLogin_Type0IsOpen
        {
            get { return _NotificationLogin_Type0IsOpen; }
            set { _NotificationLogin_Type0IsOpen = value; }
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(22, IsRequired = false, Name = @"NotificationLogin_Type1IsOpen", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        public bool NotificationLogin_Type1IsOpen
        {
            get { return _NotificationLogin_Type1IsOpen; }
            set { _NotificationLogin_Type1IsOpen = value; }
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(23, IsRequired = false, Name = @"NotificationLogin_Type2IsOpen", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        public bool NotificationLogin_Type2IsOpen
        {
            get { return _NotificationLogin_Type2IsOpen; }
            set { _NotificationLogin_Type2IsOpen = value; }
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(24, IsRequired = false, Name = @"NotificationLogin_Type3IsOpen", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        public bool NotificationLogin_Type3IsOpen
        {
            get { return _NotificationLogin_Type3IsOpen; }
            set { _NotificationLogin_Type3IsOpen = value; }
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(25, IsRequired = false, Name = @"NotificationLogin_Type4IsOpen", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        public bool NotificationLogin_Type4IsOpen
        {
            get { return _NotificationLogin_Type4IsOpen; }
            set { _NotificationLogin_Type4IsOpen = value; }
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(26, IsRequired = false, Name = @"NotificationBattlePointRecoveredIsOpen", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        public bool NotificationBattlePointRecoveredIsOpen
        {
            get { return _NotificationBattlePointRecoveredIsOpen; }
            set { _NotificationBattlePointRecoveredIsOpen = value; }
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(27, IsRequired = false, Name = @"NotificationQuestPointRecoveredIsOpen", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        public bool NotificationQuestPointRecoveredIsOpen
        {
            get { return _NotificationQuestPointRecoveredIsOpen; }
            set { _NotificationQuestPointRecoveredIsOpen = value; }
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(28, IsRequired = false, Name = @"NotificationLostBattleIsOpen", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        public bool NotificationLostBattleIsOpen
        {
            get { return _NotificationLostBattleIsOpen; }
            set { _NotificationLostBattleIsOpen = value; }
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(29, IsRequired = false, Name = @"NotificationFollowerEscapeIsOpen", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        public bool NotificationFollowerEscapeIsOpen
        {
            get { return _NotificationFollowerEscapeIsOpen; }
            set { _NotificationFollowerEscapeIsOpen = value; }
        }
        
        [global::ProtoBuf.ProtoMemberAttribute(30, IsRequired = false, Name = @"NotificationBroadcastIsOpen", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(bool))]
        public bool NotificationBroadcastIsOpen
        {
            get { return _NotificationBroadcastIsOpen; }
            set { _NotificationBroadcastIsOpen = value; }
        }
        
        /// <summary>
        /// Like fields 13 to 18, this is a ZigZag int at a two-byte key. A stored 0 is dropped on
        /// write, so receivers cannot tell 0 from an unset value.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(31, IsRequired = false, Name = @"MaxFighterListCapability", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int MaxFighterListCapability
        {
            get { return _MaxFighterListCapability; }
            set { _MaxFighterListCapability = value; }
        }
        
        /// <summary>
        /// Repeated embedded messages: each SkillUpgradeConfig is written as its own
        /// length-delimited entry under field 32, in list order. Decoding appends them in the same
        /// order to whatever the list already holds.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(32, Name = @"SkillUpgradeConfigs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<com.weldanix.corgi.protocol.SkillUpgradeConfig> SkillUpgradeConfigs
        {
            get { return _SkillUpgradeConfigs; }
        }
        
        /// <summary>
        /// A float like fields 1 to 10, numbered after the list at 32. Adding more fields means
        /// taking unused numbers such as 35 onward, because renumbering an existing tag would make
        /// data encoded with the old numbers land in the wrong property or be skipped.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(33, IsRequired = false, Name = @"FollowerWorkStealableIncomeFactor", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValueAttribute(default(float))]
        public float FollowerWorkStealableIncomeFactor
        {
            get { return _FollowerWorkStealableIncomeFactor; }
            set { _FollowerWorkStealableIncomeFactor = value; }
        }
        
        /// <summary>
        /// Like field 12, this is a long in plain varint form. A value such as 60000 takes three
        /// bytes, a negative value takes ten, and 0 is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(34, IsRequired = false, Name = @"GuildBossResumeHPTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(long))]
        public long GuildBossResumeHPTime
        {
            get { return _GuildBossResumeHPTime; }
            set { _GuildBossResumeHPTime = value; }
        }
    }
}
