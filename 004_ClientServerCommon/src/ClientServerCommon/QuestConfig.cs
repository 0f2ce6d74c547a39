/*
 * Turns a QuestConfig element tree (System.Security.SecurityElement nodes) into typed, read-only
 * quest data. Load sends each child block to a LoadXBlock method. That method builds quests
 * through a static LoadQuest or Load factory, appends each quest once to questList, maps its ID in
 * id_indexMap, and records its position in a per-kind list. Job and story quests are also indexed
 * by the level at which they become active and inactive. After its quests are loaded, the story
 * block links each story quest to its predecessor and sorts the daily task reward tiers. The
 * nested TypeNameContainer subclasses register text names for the integer codes that the loaders
 * parse from attributes.
 */
namespace ClientServerCommon
{
    using System.Collections.Generic;
    using System.Security;
    using System;
    using UnityEngine;

    /// <summary>
    /// Holds every quest and quest-related setting read from one QuestConfig element. Quests of all
    /// kinds share questList. id_indexMap and the per-kind lists store positions in that list, not
    /// the objects, so each quest is stored once and can be reached by ID, by an index within its
    /// kind, or by level. Load fills everything. The remaining public members only read what it
    /// built, except the Load methods that are public themselves.
    /// </summary>
    public class QuestConfig : ConfigBase
    {
        /// <summary>
        /// Positions in questList of DailyRewardQuest entries, in load order.
        /// GetDailyRewardQuest(idx) resolves questList[dailyRewardQuestList[idx]] and casts it
        /// back.
        /// </summary>
        private List<int> dailyRewardQuestList = new List<int>();
        /// <summary>
        /// Positions in questList of NoviceDailyRewardQuest entries, filled by
        /// LoadNoviceDailyRewardBlock the same way as the daily list.
        /// </summary>
        private List<int> noviceDailyRewardQuestList = new List<int>();

        //Job
        private int deactiveJobQuestLevel = 1;
        /// <summary>
        /// Positions in questList of JobQuest entries. GetJobQuest casts through this list, so it
        /// only ever holds job quests.
        /// </summary>
        private List<int> jobQuestList = new List<int>();

        // Story
        private List<int> storyQuestList = new List<int>();
        /// <summary>
        /// Daily task reward tiers gathered from StoryQuestSet blocks. The end of LoadStoryBlock
        /// sorts them ascending by TotalFinishCount, and GetDailyTaskRewardsByCurrentFinishCount
        /// depends on that order.
        /// </summary>
        private List<DailyTaskReward> dailyTaskRewards = new List<DailyTaskReward>();

        // Achievement
        private List<int> achievementList = new List<int>();

        // Novice
        private List<int> noviceQuestList = new List<int>();
        /// <summary>
        /// At most one entry per GameContentSetting type. LoadGameContentSetting checks
        /// gameContentSetting_type_idxMap, so the first setting of a type wins and later ones are
        /// dropped.
        /// </summary>
        private List<GameContentSetting> gameContentSettingList = new List<GameContentSetting>();
        /// <summary>
        /// GameContentSetting type code → position in gameContentSettingList.
        /// </summary>
        private Dictionary<int, int> gameContentSetting_type_idxMap = new Dictionary<int, int>();
        /// <summary>
        /// Rival lists in load order. Their IDs are not checked for duplicates, and
        /// GetRivalListByID returns the first list with a matching ID.
        /// </summary>
        private List<RivalList> rivalsList = new List<RivalList>();
        /// <summary>
        /// Combat records in load order. The field is public, so other code can change the list
        /// directly. Duplicate IDs are kept, and GetCombatRecordByID returns the first match.
        /// </summary>
        public List<CombatRecord> combatRecordList = new List<CombatRecord>();
        /// <summary>
        /// Raffled equipment entries in load order, with no duplicate-ID check. The first match
        /// wins in GetRaffledEquipmentByID.
        /// </summary>
        private List<RaffledEquipment> raffledEquipmentList = new List<RaffledEquipment>();

        /// <summary>
        /// Single store for every quest of every kind. The per-kind lists and id_indexMap refer to
        /// entries by position, and entries are only ever appended, so those positions stay valid.
        /// </summary>
        private List<Quest> questList = new List<Quest>();
        /// <summary>
        /// Quest ID → position in questList, shared by all quest kinds. Once an ID has been added
        /// in any block, every later quest with that ID is skipped in every block, so the order of
        /// blocks in the config decides which quest keeps the ID.
        /// </summary>
        private Dictionary<int, int> id_indexMap = new Dictionary<int, int>();

        /// <summary>
        /// Active level → IDs (not positions) of the job and story quests that become active at
        /// that level. AddQuestActiveLevel fills it, and GetQuestByActiveLevel resolves each ID
        /// through GetQuestByID.
        /// </summary>
        private Dictionary<int, List<int>> activeQuestIDListByLevel = new Dictionary<int, List<int>>();
        /// <summary>
        /// Inactive level → IDs of job and story quests, filled by AddQuestInactiveLevel. Quests
        /// whose InactiveLevel is 0 never appear here.
        /// </summary>
        private Dictionary<int, List<int>> inactiveQuestIDListByLevel = new Dictionary<int, List<int>>();

        public QuestConfig()
            : base(3)
        {
        }

        /// <summary>
        /// Compares the caller's value on the left against IntValue on the right. For Less it
        /// returns value &lt; IntValue, so with IntValue 10 a value of 9 passes and 10 fails.
        /// GreaterEqual with IntValue 3 accepts 3 and above. Any compare code outside the six
        /// handled ones, including Unknown, returns false.
        /// </summary>
        public static bool CompareConditionValue(Condition condition, int value)
        {
            switch (condition.ValueCompareType)
            {
                case _ConditionValueCompareType.Less:
                    return value < condition.IntValue;

                case _ConditionValueCompareType.LessEqual:
                    return value <= condition.IntValue;

                case _ConditionValueCompareType.Equal:
                    return value == condition.IntValue;

                case _ConditionValueCompareType.GreaterEqual:
                    return value >= condition.IntValue;

                case _ConditionValueCompareType.Greater:
                    return value > condition.IntValue;

                case _ConditionValueCompareType.NotEqual:
                    return value != condition.IntValue;

                default:
                    return false;
            }
        }

        /// <summary>
        /// Boolean overload: only Equal and NotEqual are handled. A condition whose compare type is
        /// an ordering, such as Less, falls to default and returns false for both true and false.
        /// </summary>
        public static bool CompareConditionValue(Condition condition, bool value)
        {
            switch (condition.ValueCompareType)
            {
                case _ConditionValueCompareType.Equal:
                    return value == condition.BoolValue;

                case _ConditionValueCompareType.NotEqual:
                    return value != condition.BoolValue;

                default:
                    return false;
            }
        }

        // Type Definition -----------------------------------------------------------------------------
        public class _Type : TypeNameContainer<_Type>
        {
            /// <summary>
            /// Quest kind codes stored in Quest.Type. Unknown (0) is not registered by Initialize;
            /// only the other five names are.
            /// </summary>
            public const int Unknown = 0;
            public const int DailyReward = 1;
            public const int Job = 2;
            public const int NoviceQuest = 3;
            public const int StoryQuest = 4;
            public const int Achievement = 5;

            /// <summary>
            /// Registers each name with its constant. Because &amp;= on bool evaluates its right
            /// side every time, every RegisterType call runs even after one fails. The result is
            /// true only if all of them succeeded.
            /// </summary>
            public static bool Initialize()
            {
                bool result = true;

                result &= RegisterType("DailyReward", DailyReward);
                result &= RegisterType("Job", Job);
                result &= RegisterType("NoviceQuest", NoviceQuest);
                result &= RegisterType("StoryQuest", StoryQuest);
                result &= RegisterType("Achievement", Achievement);

                return result;
            }
        }

        public class _DisplayType : TypeNameContainer<_DisplayType>
        {
            /// <summary>
            /// Codes for the list a NormalQuest is shown in, read from its DisplayType attribute.
            /// None is the NormalQuest default.
            /// </summary>
            public const int None = 0;
            public const int GoalList = 1;
            public const int JobList = 2;
            public const int DailyList = 3;

            /// <summary>
            /// Same registration pattern as _Type.Initialize, here including None, so "None" in the
            /// config maps to 0.
            /// </summary>
            public static bool Initialize()
            {
                bool result = true;

                result &= RegisterType("None", None);
                result &= RegisterType("GoalList", GoalList);
                result &= RegisterType("JobList", JobList);
                result &= RegisterType("DailyList", DailyList);

                return result;
            }
        }

        public class _ResetType : TypeNameContainer<_ResetType>
        {
            /// <summary>
            /// How often a NormalQuest resets, read from ResetType. Never is the NormalQuest
            /// default. The registered name is "Weakly", so config text must use that exact
            /// spelling.
            /// </summary>
            public const int Never = 0;
            public const int Daily = 1;
            public const int Weakly = 2;

            /// <summary>
            /// Registers all three names, including Never, so an explicit "Never" parses to 0.
            /// </summary>
            public static bool Initialize()
            {
                bool result = true;

                result &= RegisterType("Never", Never);
                result &= RegisterType("Daily", Daily);
                result &= RegisterType("Weakly", Weakly);

                return result;
            }
        }

        public class _QuestFinishType : TypeNameContainer<_QuestFinishType>
        {
            /// <summary>
            /// Codes for StoryQuest.FinishType. They are not contiguous (no constant here uses
            /// 10–15, 26–31 or 39), so treat them as identifiers, not as indexes into an array.
            /// Unknown is the StoryQuest default and is not registered.
            /// </summary>
            public const int Unknown = 0;
            public const int Fight = 1;
            public const int RaffleWeapon = 2;
            public const int SharpenWeapon = 3;
            public const int FusionWeapon = 4;
            public const int UpdateSkill = 5;
            public const int FinishJobQuest = 6;
            public const int SetPassword = 7;
            public const int AddRival = 8;
            public const int SetChallengeMessage = 9;
            public const int SetEmail = 16;
            public const int LeaveBattleMessage = 17;
            public const int ChangeAvatarPart = 18;
            public const int AddFriendByReferrerCode = 19;
            public const int InviteFriendFromPlatform = 20;
            public const int UseItem = 21;
            public const int TouchSlave = 22;
            /// <summary>
            /// ChallengeNpc is the one finish type that StoryQuest.Load reads FinishLink for as a
            /// hex ID instead of a UI type name.
            /// </summary>
            public const int ChallengeNpc = 23;
            public const int AvatarLevelUp = 24;
            public const int StatsValueChanged = 25;
            public const int Login = 32;
            public const int ChangeNickName = 33;
            public const int RobSlave = 34;
            public const int StealFollowerWork = 35;
            public const int StudySkill = 36;
            public const int FinishDungeon = 37;
            public const int BuyEnergyPoint = 38;
            public const int JoinTournament = 40;
            public const int FightWithGuildMonster = 41;
            public const int UpgradeEquipmentLevel = 42;
            public const int GatherFriendFollowerWork = 43;
            public const int GoldWash = 44;
            public const int NormalDungeon = 45;
            public const int HeroDungeon = 46;
            public const int UpgradeWeaponLevel = 47;
            public const int EuipWeapon = 48;
            public const int FightWithDungeonMonster = 49;
            public const int WeaponPropertyChanged = 50;

            /// <summary>
            /// Registers every finish type except Unknown, using the same non-short-circuit &amp;=
            /// chain as the other containers.
            /// </summary>
            public static bool Initialize()
            {
                bool result = true;

                result &= RegisterType("Fight", Fight);
                result &= RegisterType("RaffleWeapon", RaffleWeapon);
                result &= RegisterType("SharpenWeapon", SharpenWeapon);
                result &= RegisterType("FusionWeapon", FusionWeapon);
                result &= RegisterType("UpdateSkill", UpdateSkill);
                result &= RegisterType("FinishJobQuest", FinishJobQuest);
                result &= RegisterType("SetPassword", SetPassword);
                result &= RegisterType("AddRival", AddRival);
                result &= RegisterType("SetChallengeMessage", SetChallengeMessage);
                result &= RegisterType("SetEmail", SetEmail);
                result &= RegisterType("LeaveBattleMessage", LeaveBattleMessage);
                result &= RegisterType("ChangeAvatarPart", ChangeAvatarPart);
                result &= RegisterType("AddFriendByReferrerCode", AddFriendByReferrerCode);
                result &= RegisterType("InviteFriendFromPlatform", InviteFriendFromPlatform);
                result &= RegisterType("UseItem", UseItem);
                result &= RegisterType("TouchSlave", TouchSlave);
                result &= RegisterType("ChallengeNpc", ChallengeNpc);
                result &= RegisterType("AvatarLevelUp", AvatarLevelUp);
                result &= RegisterType("StatsValueChanged", StatsValueChanged);
                result &= RegisterType("Login", Login);
                result &= RegisterType("ChangeNickName", ChangeNickName);
                result &= RegisterType("RobSlave", RobSlave);
                result &= RegisterType("StealFollowerWork", StealFollowerWork);
                result &= RegisterType("StudySkill", StudySkill);
                result &= RegisterType("FinishDungeon", FinishDungeon);
                result &= RegisterType("BuyEnergyPoint", BuyEnergyPoint);
                result &= RegisterType("JoinTournament", JoinTournament);
                result &= RegisterType("FightWithGuildMonster", FightWithGuildMonster);
                result &= RegisterType("UpgradeEquipmentLevel", UpgradeEquipmentLevel);
                result &= RegisterType("GatherFriendFollowerWork", GatherFriendFollowerWork);
                result &= RegisterType("GoldWash", GoldWash);
                result &= RegisterType("NormalDungeon", NormalDungeon);
                result &= RegisterType("HeroDungeon", HeroDungeon);
                result &= RegisterType("UpgradeWeaponLevel", UpgradeWeaponLevel);
                result &= RegisterType("EuipWeapon", EuipWeapon);
                result &= RegisterType("FightWithDungeonMonster", FightWithDungeonMonster);
                result &= RegisterType("WeaponPropertyChanged", WeaponPropertyChanged);

                return result;
            }
        }

        public class _FinishCountType : TypeNameContainer<_FinishCountType>
        {
            /// <summary>
            /// How a NormalQuest's FinishCount is to be read. Value is the NormalQuest default,
            /// used when FinishCountType is absent. Unknown is not registered.
            /// </summary>
            public const int Unknown = 0;
            public const int Value = 1;
            public const int MaxGoldWashTimesPerDay = 2;
            public const int MaxNormalDungeonTimesPerDay = 3;
            public const int MaxHeroDungeonTimesPerDay = 4;
            public const int MaxBuyBattlePointTimesPerDay = 5;
            public const int MaxBuyQuestPointTimesPerDay = 6;

            public static bool Initialize()
            {
                bool result = true;

                result &= RegisterType("Value", Value);
                result &= RegisterType("MaxGoldWashTimesPerDay", MaxGoldWashTimesPerDay);
                result &= RegisterType("MaxNormalDungeonTimesPerDay", MaxNormalDungeonTimesPerDay);
                result &= RegisterType("MaxHeroDungeonTimesPerDay", MaxHeroDungeonTimesPerDay);
                result &= RegisterType("MaxBuyBattlePointTimesPerDay", MaxBuyBattlePointTimesPerDay);
                result &= RegisterType("MaxBuyQuestPointTimesPerDay", MaxBuyQuestPointTimesPerDay);

                return result;
            }
        }

        public class _PhaseType : TypeNameContainer<_PhaseType>
        {
            /// <summary>
            /// Phase codes that group the conditions and actions of a StoryQuest or a novice Step.
            /// Conditions and Actions read their Phase attribute with 0 as the fallback, so an
            /// entry without a usable Phase is stored under key 0 (Unknown).
            /// </summary>
            public const int Unknown = 0;
            public const int Active = 1;
            public const int Finish = 2;
            public const int Inactive = 3;

            public static bool Initialize()
            {
                bool result = true;

                result &= RegisterType("Active", Active);
                result &= RegisterType("Finish", Finish);
                result &= RegisterType("Inactive", Inactive);

                return result;
            }
        }

        public class _FinishUITitleType : TypeNameContainer<_FinishUITitleType>
        {
            /// <summary>
            /// Title style for a NormalQuest's finish UI, read from FinishUITitleType. Unknown is
            /// the NormalQuest default and is not registered.
            /// </summary>
            public const int Unknown = 0;
            public const int QuestComplete = 1;
            public const int QuestCompleteHideReward = 2;
            public const int Congratulation = 3;
            public const int CongratulationHideReward = 4;
            public const int Achivevement = 5;

            public static bool Initialize()
            {
                bool result = true;

                result &= RegisterType("QuestComplete", QuestComplete);
                result &= RegisterType("QuestCompleteHideReward", QuestCompleteHideReward);
                result &= RegisterType("Congratulation", Congratulation);
                result &= RegisterType("CongratulationHideReward", CongratulationHideReward);
                result &= RegisterType("Achivevement", Achivevement);

                return result;
            }
        }

        public class _ConditionType : TypeNameContainer<_ConditionType>
        {
            /// <summary>
            /// Condition type codes. All of them must fit in 16 bits, because Condition.ComposeType
            /// keeps only the low 16 bits of the type and puts a subtype in the high 16 bits. The
            /// largest code here is 149.
            /// </summary>
            public const int Unknown = 0;
            public const int CombatType = 1;
            public const int OpponentLevelDiffenence = 2;
            public const int OpponentLevel = 3;
            public const int CombatResult = 4;
            public const int OpponentID = 5;
            public const int OpponentType = 6;

            public const int WeaponQualityLevel = 16;
            public const int WeaponLevel = 17;
            public const int WeaponSkillCount = 19;
            public const int WeaponType = 20;

            public const int MaterialWeaponQualityLevel = 21;
            public const int MaterialWeaponLevel = 22;
            public const int MaterialWeaponSkillCount = 24;
            public const int MaterialWeaponType = 25;
            public const int WeaponSharpnessLevel = 32;

            public const int SkillLevel = 33;

            public const int InviteType = 34;
            public const int UseItemID = 35;

            public const int SlaveLevel = 36;

            public const int TencentUserIdentity = 37;

            public const int DungeonID = 38;
            public const int EnergyType = 39;

            public const int PressControl = 128;
            public const int UIShown = 129;
            public const int UIButtonEnable = 130;
            public const int QuestActived = 131;
            public const int QuestFinished = 132;
            public const int AvatarLevel = 133;
            public const int ActiveElapse = 134;
            public const int QuestPoint = 135;
            public const int BattlePoint = 136;
            public const int StatsData = 137;
            public const int HasItem = 144;
            public const int CurrenyCount = 145;
            public const int OpponentIsFriend = 146;
            public const int FriendCount = 147;
            public const int UserDataInt = 148;
            public const int UserDataStr = 149;
            /// <summary>
            /// Unknown is not registered. A Condition whose Type text maps to nothing keeps type 0,
            /// and Condition.Load has no case for 0, so it returns null and the caller drops the
            /// condition.
            /// </summary>
            public static bool Initialize()
            {
                bool result = true;

                result &= RegisterType("CombatType", CombatType);
                result &= RegisterType("OpponentLevelDiffenence", OpponentLevelDiffenence);
                result &= RegisterType("OpponentLevel", OpponentLevel);
                result &= RegisterType("OpponentID", OpponentID);
                result &= RegisterType("OpponentType", OpponentType);
                result &= RegisterType("CombatResult", CombatResult);

                result &= RegisterType("WeaponQualityLevel", WeaponQualityLevel);
                result &= RegisterType("WeaponLevel", WeaponLevel);
                result &= RegisterType("WeaponSkillCount", WeaponSkillCount);
                result &= RegisterType("WeaponType", WeaponType);

                result &= RegisterType("MaterialWeaponQualityLevel", MaterialWeaponQualityLevel);
                result &= RegisterType("MaterialWeaponLevel", MaterialWeaponLevel);
                result &= RegisterType("MaterialWeaponSkillCount", MaterialWeaponSkillCount);
                result &= RegisterType("MaterialWeaponType", MaterialWeaponType);
                result &= RegisterType("WeaponSharpnessLevel", WeaponSharpnessLevel);

                result &= RegisterType("SkillLevel", SkillLevel);
                result &= RegisterType("InviteType", InviteType);
                result &= RegisterType("UseItemID", UseItemID);
                result &= RegisterType("SlaveLevel", SlaveLevel);

                result &= RegisterType("TencentUserIdentity", TencentUserIdentity);

                result &= RegisterType("DungeonID", DungeonID);
                result &= RegisterType("EnergyType", EnergyType);

                result &= RegisterType("PressControl", PressControl);
                result &= RegisterType("UIShown", UIShown);
                result &= RegisterType("UIButtonEnable", UIButtonEnable);
                result &= RegisterType("QuestActived", QuestActived);
                result &= RegisterType("QuestFinished", QuestFinished);
                result &= RegisterType("AvatarLevel", AvatarLevel);
                result &= RegisterType("ActiveElapse", ActiveElapse);
                result &= RegisterType("QuestPoint", QuestPoint);
                result &= RegisterType("BattlePoint", BattlePoint);
                result &= RegisterType("StatsData", StatsData);
                result &= RegisterType("HasItem", HasItem);
                result &= RegisterType("CurrenyCount", CurrenyCount);
                result &= RegisterType("OpponentIsFriend", OpponentIsFriend);
                result &= RegisterType("FriendCount", FriendCount);

                result &= RegisterType("UserDataInt", UserDataInt);
                result &= RegisterType("UserDataStr", UserDataStr);

                return result;
            }
        }

        public class _ConditionValueCompareType : TypeNameContainer<_ConditionValueCompareType>
        {
            /// <summary>
            /// Comparison operators for CompareConditionValue. Equal is the Condition default when
            /// ValueCompareType is absent.
            /// </summary>
            public const int Unknown = 0;
            public const int Less = 1;
            public const int LessEqual = 2;
            public const int Equal = 3;
            public const int GreaterEqual = 4;
            public const int Greater = 5;
            public const int NotEqual = 6;

            public static bool Initialize()
            {
                bool result = true;

                result &= RegisterType("Less", Less);
                result &= RegisterType("LessEqual", LessEqual);
                result &= RegisterType("Equal", Equal);
                result &= RegisterType("GreaterEqual", GreaterEqual);
                result &= RegisterType("Greater", Greater);
                result &= RegisterType("NotEqual", NotEqual);

                return result;
            }
        }

        /// <summary>
        /// One test read from a Condition element. Phase says when it applies, Type (plus an
        /// optional subtype) says what is measured, and Load places the expected value in IntValue,
        /// StrValue or BoolValue depending on the type. The comparison itself is done by
        /// QuestConfig.CompareConditionValue.
        /// </summary>
        public class Condition
        {
            private int phase;
            /// <summary>
            /// Composed code: condition type in the low 16 bits, subtype in the high 16 bits. Only
            /// TencentUserIdentity, StatsData and CurrenyCount conditions get a subtype composed
            /// in.
            /// </summary>
            private int type;

            /// <summary>
            /// Fallback used by Load when ValueCompareType is absent, so a bare condition tests for
            /// equality.
            /// </summary>
            private int valueCompareType = _ConditionValueCompareType.Equal;

            private int intValue;
            private string strValue = string.Empty;
            private bool boolValue;

            public Condition()
            {
            }

            public int Phase
            {
                get { return this.phase; }
            }

            /// <summary>
            /// Returns only the low 16 bits. A StatsData condition reports 137 whatever its
            /// subtype.
            /// </summary>
            public int Type
            {
                get { return GetType(this.type); }
            }

            /// <summary>
            /// Compares the whole composed code, so the subtype must match exactly. StatsData with
            /// subtype 2 is stored as 137 | (2 &lt;&lt; 16) = 131209, so isType(137, 2) is true and
            /// isType(137, 0) is false. For condition types that never compose, callers must pass
            /// subtype 0.
            /// </summary>
            public bool isType(int type, int subtype)
            {
                return this.type == ComposeType(type, subtype);
            }

            /// <summary>
            /// High 16 bits of the composed code. This is 0 for every type that Load does not
            /// compose.
            /// </summary>
            public int SubType
            {
                get { return GetSubTye(this.type); }
            }

            public int ValueCompareType
            {
                get { return this.valueCompareType; }
            }

            /// <summary>
            /// IntValue and StrValue have setters, unlike the other properties, so code outside
            /// Load can replace the loaded value after construction.
            /// </summary>
            public int IntValue
            {
                get { return this.intValue; }

                set { this.intValue = value; }
            }

            public string StrValue
            {
                get { return this.strValue; }

                set { this.strValue = value; }
            }

            public bool BoolValue
            {
                get { return this.boolValue; }
            }

            private static int GetType(int composedType)
            {
                return composedType & 0xFFFF;
            }

            /// <summary>
            /// Shifts the subtype down and masks it, so the result is always in 0..65535, even if
            /// the composed value is negative.
            /// </summary>
            private static int GetSubTye(int composedType)
            {
                return (composedType >> 16) & 0xFFFF;
            }

            /// <summary>
            /// Masks each part to 16 bits before joining them. ComposeType(145, 3) = 145 | (3
            /// &lt;&lt; 16) = 196753. An oversized subtype such as 0x10001 is cut to 1 instead of
            /// spilling into higher bits.
            /// </summary>
            public static int ComposeType(int type, int subType)
            {
                return (type & 0xFFFF) | ((subType & 0xFFFF) << 16);
            }

            /// <summary>
            /// Returns null for a tag other than "Condition" and for a type the switch does not
            /// handle. Phase, Type and ValueCompareType are read first. The switch then decides
            /// which attributes supply the value and how they are parsed: decimal, hex, boolean, or
            /// through a type-name container.
            /// </summary>
            public static Condition Load(SecurityElement element)
            {
                if (element.Tag != "Condition")
                {
                    return null;
                }

                Condition condition = new Condition();

                condition.phase = _PhaseType.Parse(element.Attribute("Phase"), condition.phase);
                condition.type = _ConditionType.Parse(element.Attribute("Type"), condition.type);
                condition.valueCompareType = _ConditionValueCompareType.Parse(element.Attribute("ValueCompareType"), condition.valueCompareType);

                // Switches on the raw type before any subtype is composed. The composing cases
                // overwrite condition.type with the combined code only after the match.
                switch (condition.type)
                {
                    case _ConditionType.CombatType:
                        condition.intValue = _CombatType.Parse(element.Attribute("Value"), condition.intValue);
                        break;

                    case _ConditionType.OpponentLevelDiffenence:
                        condition.intValue = StrParser.ParseDecInt(element.Attribute("Value"), condition.intValue);
                        break;

                    case _ConditionType.OpponentLevel:
                        condition.intValue = StrParser.ParseDecInt(element.Attribute("Value"), condition.intValue);
                        break;

                    // Identifiers (opponent, item, quest and dungeon IDs) are read as hex, while
                    // levels and counts are read as decimal. A config value must follow the same
                    // convention: "10" means 16 when read as hex but 10 when read as decimal.
                    case _ConditionType.OpponentID:
                        condition.intValue = StrParser.ParseHexInt(element.Attribute("Value"), condition.intValue);
                        break;

                    case _ConditionType.OpponentType:
                        // Opponent type and combat result names go through their own containers,
                        // with 0 as the fallback instead of the current field value. The field is
                        // also 0 at this point, so the result is the same.
                        condition.intValue = _AvatarType.Parse(element.Attribute("Value"), 0);
                        break;

                    case _ConditionType.CombatResult:
                        condition.intValue = _CombatResultType.Parse(element.Attribute("Value"), 0);
                        break;

                    case _ConditionType.WeaponQualityLevel:
                    case _ConditionType.WeaponLevel:
                    case _ConditionType.WeaponSkillCount:
                    case _ConditionType.MaterialWeaponQualityLevel:
                    case _ConditionType.MaterialWeaponLevel:
                    case _ConditionType.MaterialWeaponSkillCount:
                    case _ConditionType.WeaponSharpnessLevel:
                        condition.intValue = StrParser.ParseDecInt(element.Attribute("Value"), condition.intValue);
                        break;

                    case _ConditionType.WeaponType:
                    case _ConditionType.MaterialWeaponType:
                        condition.intValue = EquipmentConfig._EquipmentType.Parse(element.Attribute("Value"), condition.intValue);
                        break;

                    case _ConditionType.SkillLevel:
                        condition.intValue = StrParser.ParseDecInt(element.Attribute("Value"), condition.intValue);
                        break;

                    case _ConditionType.InviteType:
                        condition.intValue = _InviteOutGameFriendType.Parse(element.Attribute("Value"), 0);
                        break;

                    case _ConditionType.UseItemID:
                        condition.intValue = StrParser.ParseHexInt(element.Attribute("Value"), 0);
                        break;

                    case _ConditionType.SlaveLevel:
                        condition.intValue = StrParser.ParseDecInt(element.Attribute("Value"), condition.intValue);
                        break;

                    case _ConditionType.TencentUserIdentity:
                        // The SubType attribute is parsed with _TencentUserIdentityType and moved
                        // into the high 16 bits of type. The numeric Value is read separately into
                        // IntValue.
                        condition.type = ComposeType(condition.type, _TencentUserIdentityType.Parse(element.Attribute("SubType"), 0));
                        condition.intValue = StrParser.ParseDecInt(element.Attribute("Value"), condition.intValue);
                        break;

                    case _ConditionType.DungeonID:
                        condition.intValue = StrParser.ParseHexInt(element.Attribute("Value"), condition.intValue);
                        break;

                    case _ConditionType.EnergyType:
                        condition.intValue = EnergyConfig._EnergyType.Parse(element.Attribute("Value"), condition.intValue);
                        break;

                    // A PressControl condition carries only a UI tag name in StrValue. BoolValue
                    // stays false because no Value attribute is read for it.
                    case _ConditionType.PressControl:
                        condition.strValue = StrParser.ParseStr(element.Attribute("UITagName"), condition.strValue);
                        break;

                    // UIShown and UIButtonEnable carry the UI tag name in StrValue and the
                    // expected state in BoolValue, which CompareConditionValue's bool overload can
                    // test.
                    case _ConditionType.UIShown:
                        condition.strValue = StrParser.ParseStr(element.Attribute("UITagName"), condition.strValue);
                        condition.boolValue = StrParser.ParseBool(element.Attribute("Value"), condition.boolValue);
                        break;

                    case _ConditionType.UIButtonEnable:
                        condition.strValue = StrParser.ParseStr(element.Attribute("UITagName"), condition.strValue);
                        condition.boolValue = StrParser.ParseBool(element.Attribute("Value"), condition.boolValue);
                        break;

                    case _ConditionType.QuestActived:
                    case _ConditionType.QuestFinished:
                        // The quest id goes into IntValue and the expected activated or finished
                        // state into BoolValue, so one condition carries both.
                        condition.intValue = StrParser.ParseHexInt(element.Attribute("QuestID"), 0);
                        condition.boolValue = StrParser.ParseBool(element.Attribute("Value"), condition.boolValue);
                        break;

                    case _ConditionType.AvatarLevel:
                        condition.intValue = StrParser.ParseDecInt(element.Attribute("Value"), 0);
                        break;

                    case _ConditionType.ActiveElapse:
                        condition.intValue = StrParser.ParseDecInt(element.Attribute("Value"), 0);
                        break;

                    case _ConditionType.QuestPoint:
                        condition.intValue = StrParser.ParseDecInt(element.Attribute("Value"), 0);
                        break;

                    case _ConditionType.BattlePoint:
                        condition.intValue = StrParser.ParseDecInt(element.Attribute("Value"), 0);
                        break;

                    case _ConditionType.StatsData:
                        // StatsData composes the stats kind from SubType into the high bits. The
                        // expected amount goes to IntValue.
                        condition.type = ComposeType(condition.type, _StatsType.Parse(element.Attribute("SubType"), 0));
                        condition.intValue = StrParser.ParseDecInt(element.Attribute("Value"), condition.intValue);
                        break;

                    // HasItem has the same shape as QuestActived: the item ID (hex, from ItemID)
                    // goes to IntValue and the expected presence goes to BoolValue.
                    case _ConditionType.HasItem:
                        condition.intValue = StrParser.ParseHexInt(element.Attribute("ItemID"), 0);
                        condition.boolValue = StrParser.ParseBool(element.Attribute("Value"), condition.boolValue);
                        break;

                    case _ConditionType.CurrenyCount:
                        // CurrenyCount composes the currency kind from SubType, and the expected
                        // amount goes to IntValue.
                        condition.type = ComposeType(condition.type, _CurrencyType.Parse(element.Attribute("SubType"), 0));
                        condition.intValue = StrParser.ParseDecInt(element.Attribute("Value"), condition.intValue);
                        break;

                    case _ConditionType.OpponentIsFriend:
                        condition.intValue = StrParser.ParseDecInt(element.Attribute("Value"), condition.intValue);
                        break;

                    case _ConditionType.FriendCount:
                        condition.intValue = StrParser.ParseDecInt(element.Attribute("Value"), condition.intValue);
                        break;

                    // UserDataInt and UserDataStr conditions read no value attribute. Load sets
                    // IntValue to 0 or StrValue to empty, and because those two properties have
                    // setters, other code can assign the value later.
                    case _ConditionType.UserDataInt:
                        condition.intValue = 0;
                        break;

                    case _ConditionType.UserDataStr:
                        condition.strValue = string.Empty;
                        break;

                    // Any other code, including 0 from a missing or unknown Type, makes Load
                    // return null. StoryQuest and Step skip null conditions.
                    default:
                        return null;
                }

                return condition;
            }
        }

        /// <summary>
        /// One cost entry from a Cost child of a NormalQuest: what is spent (Type, with ItemID for
        /// item costs), Count, and the FromStep and Increase values. Count, FromStep and Increase
        /// have setters, so they can be changed after load.
        /// </summary>
        public class Cost
        {
            public class _Type : TypeNameContainer<_Type>
            {
                public const int Unknown = 0;
                public const int BattlePoint = 1;
                public const int QuestPoint = 2;
                public const int Gold = 3;
                public const int Coin = 4;
                public const int Item = 5;

                public static bool Initialize()
                {
                    bool result = true;

                    result &= RegisterType("BattlePoint", BattlePoint);
                    result &= RegisterType("QuestPoint", QuestPoint);
                    result &= RegisterType("Gold", Gold);
                    result &= RegisterType("Coin", Coin);
                    result &= RegisterType("Item", Item);

                    return result;
                }
            }

            /// <summary>
            /// Cost._Type code. It stays Unknown (0) when Type is absent or its text is not
            /// registered.
            /// </summary>
            private int type;
            private int count;
            private int itemID;

            private int fromStep;
            private int increase;

            public Cost()
            {
            }

            public int Type
            {
                get { return this.type; }
            }

            public int Count
            {
                get { return this.count; }

                set { this.count = value; }
            }

            public int FromStep
            {
                get { return this.fromStep; }

                set { this.fromStep = value; }
            }


            public int Increase
            {
                get { return this.increase; }

                set { this.increase = value; }
            }

            public int ItemID
            {
                get { return this.itemID; }
            }

            /// <summary>
            /// Unlike most Load methods here, this does not check the tag and never returns null.
            /// NormalQuest.Load only passes children tagged "Cost", so that check is made by the
            /// caller.
            /// </summary>
            public static Cost Load(SecurityElement element)
            {
                Cost cost = new Cost();

                cost.type = Cost._Type.Parse(element.Attribute("Type"), cost.type);
                // ItemID is read as hex. Count, FromStep and Increase are read as decimal. Each
                // falls back to 0 when absent.
                cost.itemID = StrParser.ParseHexInt(element.Attribute("ItemID"), cost.itemID);
                cost.count = StrParser.ParseDecInt(element.Attribute("Count"), cost.count);

                cost.fromStep = StrParser.ParseDecInt(element.Attribute("FromStep"), cost.fromStep);
                cost.increase = StrParser.ParseDecInt(element.Attribute("Increase"), cost.increase);

                return cost;
            }
        }

        /// <summary>
        /// One reward read from a Reward element. Type decides which of the fields matter. The
        /// raffled-weapon fields and the skill list are parsed for every reward type, not only for
        /// weapons.
        /// </summary>
        public class Reward
        {
            public class _Type : TypeNameContainer<_Type>
            {
                /// <summary>
                /// Codes are not in ascending order here: Item is 3 and Coin is 4. Names in the
                /// config map correctly either way; only code that relies on numeric order is
                /// affected.
                /// </summary>
                public const int Unknown = 0;
                public const int Exp = 1;
                public const int Gold = 2;
                public const int Coin = 4;
                public const int Item = 3;
                public const int HonorPoint = 5;
                public const int Weapon = 6;
                public const int Facade = 7;
                public const int Follower = 8;

                public static bool Initialize()
                {
                    bool result = true;

                    result &= RegisterType("Exp", Exp);
                    result &= RegisterType("Gold", Gold);
                    result &= RegisterType("Coin", Coin);
                    result &= RegisterType("Item", Item);
                    result &= RegisterType("HonorPoint", HonorPoint);
                    result &= RegisterType("Weapon", Weapon);
                    result &= RegisterType("Facade", Facade);
                    result &= RegisterType("Follower", Follower);

                    return result;
                }
            }

            /// <summary>
            /// A skill attached to a weapon reward: skill ID (hex) and level (decimal).
            /// </summary>
            public class WeaponSkill
            {
                private int skillID;
                private int level;

                public WeaponSkill()
                {

                }

                public int SkillID
                {
                    get { return this.skillID; }
                }

                public int Level
                {
                    get { return this.level; }
                }

                /// <summary>
                /// Returns null for any other tag, which lets Reward.Load pass every child through
                /// this method and skip the non-skill ones.
                /// </summary>
                public static WeaponSkill Load(SecurityElement element)
                {
                    if (element.Tag != "WeaponSkill")
                    {
                        return null;
                    }

                    WeaponSkill weaponSkill = new WeaponSkill();

                    weaponSkill.skillID = StrParser.ParseHexInt(element.Attribute("SkillID"), weaponSkill.skillID);
                    weaponSkill.level = StrParser.ParseDecInt(element.Attribute("Level"), weaponSkill.level);

                    return weaponSkill;
                }
            }

            private int type;
            /// <summary>
            /// Starts at 1, so a reward without a Level attribute reports level 1, not 0.
            /// </summary>
            private int level = 1;
            private int count;
            /// <summary>
            /// Raw text of the Count attribute, kept alongside the int and float parses.
            /// </summary>
            private string count_str = string.Empty;
            private float count_float;
            private int itemID;
            private int qualityLevel;

            // Raffled Weapon
            private long durationTime;
            /// <summary>
            /// The fields from here to bigBossProbability describe a raffled weapon: smithy ID,
            /// smithy type from WeaponLotteryConfig._Type, and three probabilities read as floats.
            /// </summary>
            private int smithyID;
            private int smithyType;
            private float normalProbability;
            private float smallBossProbability;
            private float bigBossProbability;

            /// <summary>
            /// Stays null until Load finds the first WeaponSkill child, so a reward without skills
            /// costs no list.
            /// </summary>
            private List<WeaponSkill> skillList = null;

            public Reward()
            {
            }

            /// <summary>
            /// Returns null when the tag is not "Reward". Otherwise every attribute is read, each
            /// with its current field value as the fallback.
            /// </summary>
            public static Reward Load(SecurityElement element)
            {
                if (element.Tag != "Reward")
                {
                    return null;
                }

                Reward reward = new Reward();

                reward.type = _Type.Parse(element.Attribute("Type"), reward.type);
                reward.itemID = StrParser.ParseHexInt(element.Attribute("ItemID"), reward.itemID);
                reward.qualityLevel = EquipmentConfig._QualityType.Parse(element.Attribute("QualityType"), reward.qualityLevel);
                reward.level = StrParser.ParseDecInt(element.Attribute("Level"), reward.level);
                // The same Count attribute is parsed three times, as int, string and float. A
                // consumer reads Count, Count_Str or Count_Float according to the reward type.
                // Each parse has its own fallback, so one view does not depend on the others
                // succeeding.
                reward.count = StrParser.ParseDecInt(element.Attribute("Count"), reward.count);
                reward.count_str = StrParser.ParseStr(element.Attribute("Count"), reward.count_str);
                reward.count_float = StrParser.ParseFloat(element.Attribute("Count"), reward.count_float);
                reward.smithyID = StrParser.ParseDecInt(element.Attribute("SmithyID"), reward.smithyID);
                reward.smithyType = WeaponLotteryConfig._Type.Parse(element.Attribute("SmithyType"), reward.smithyType);
                reward.normalProbability = StrParser.ParseFloat(element.Attribute("NormalProbability"), reward.normalProbability);
                reward.smallBossProbability = StrParser.ParseFloat(element.Attribute("SmallBossProbability"), reward.smallBossProbability);
                reward.bigBossProbability = StrParser.ParseFloat(element.Attribute("BigBossProbability"), reward.bigBossProbability);

                // DurationTime is parsed only when the attribute exists. Otherwise it stays 0.
                if (element.Attribute("DurationTime") != null)
                {
                    reward.durationTime = StrParser.ParseDecLong(element.Attribute("DurationTime"), reward.durationTime);
                }

                // Every child is offered to WeaponSkill.Load. Children with other tags come back
                // null and are skipped, so skill order follows the document order of the
                // WeaponSkill elements.
                if (element.Children != null)
                {
                    foreach (SecurityElement child in element.Children)
                    {
                        WeaponSkill weaponSkill = WeaponSkill.Load(child);
                        if (weaponSkill == null)
                        {
                            continue;
                        }

                        if (reward.skillList == null)
                        {
                            reward.skillList = new List<WeaponSkill>();
                        }

                        reward.skillList.Add(weaponSkill);
                    }
                }

                return reward;
            }

            public int Type
            {
                get { return this.type; }
            }

            public int Count
            {
                get { return this.count; }
            }

            public string Count_Str
            {
                get { return this.count_str; }
            }

            public float Count_Float
            {
                get { return this.count_float; }
            }

            public int ItemID
            {
                get { return this.itemID; }
            }

            public int QualityLevel
            {
                get { return this.qualityLevel; }
            }

            public int Level
            {
                get { return this.level; }
            }

            public long DurationTime
            {
                get { return this.durationTime; }
            }

            public int SmithyID
            {
                get { return this.smithyID; }
            }

            public int SmithyType
            {
                get { return this.smithyType; }
            }

            public float NormalProbability
            {
                get { return this.normalProbability; }
            }

            public float SmallBossProbability
            {
                get { return this.smallBossProbability; }
            }

            public float BigBossProbability
            {
                get { return this.bigBossProbability; }
            }

            /// <summary>
            /// Reports 0 while skillList is still null, so callers can loop to this count without a
            /// null check.
            /// </summary>
            public int GetWeaponSkillCount()
            {
                return this.skillList != null ? this.skillList.Count : 0;
            }

            /// <summary>
            /// Indexes skillList directly. Call it only with idx below GetWeaponSkillCount(),
            /// because with no skills the list is null.
            /// </summary>
            public WeaponSkill GetWeaponSkill(int idx)
            {
                return this.skillList[idx];
            }
        }

        /// <summary>
        /// Base of every quest kind. It holds ID and PlatformID (both hex) and the quest kind code.
        /// Each subclass overrides Load and calls base.Load first, so these three fields are set
        /// before any kind-specific parsing.
        /// </summary>
        public abstract class Quest
        {
            /// <summary>
            /// An action a quest carries for a given phase. Load is a factory that picks the
            /// subclass from the Type attribute. Each subclass's LoadData reads its own attributes
            /// after the base part has read Phase.
            /// </summary>
            public class Action
            {
                /// <summary>
                /// Action kind codes. Unknown is the parse fallback in Load and is not registered,
                /// so it leads to a null action.
                /// </summary>
                public class _Type : TypeNameContainer<_Type>
                {
                    public const int Unknown = 0;
                    public const int ShowPanel = 1;
                    public const int ShowTip = 2;
                    public const int SetLableText = 3;
                    public const int ShowAdviser = 4;
                    public const int LockUIInput = 5;
                    public const int SetGameContex = 6;
                    public const int MarkNextStage = 7;
                    public const int MarkQuestFinished = 8;
                    public const int GetUserDataInt = 9;
                    public const int GetUserDataStr = 10;
                    public const int GetUserDataIntAndStr = 11;
                    public static bool Initialize()
                    {
                        bool result = true;

                        result &= RegisterType("ShowPanel", ShowPanel);
                        result &= RegisterType("ShowTip", ShowTip);
                        result &= RegisterType("SetLableText", SetLableText);
                        result &= RegisterType("ShowAdviser", ShowAdviser);
                        result &= RegisterType("LockUIInput", LockUIInput);
                        result &= RegisterType("SetGameContex", SetGameContex);
                        result &= RegisterType("MarkNextStage", MarkNextStage);
                        result &= RegisterType("MarkQuestFinished", MarkQuestFinished);
                        result &= RegisterType("GetUserDataInt", GetUserDataInt);
                        result &= RegisterType("GetUserDataStr", GetUserDataStr);
                        result &= RegisterType("GetUserDataIntAndStr", GetUserDataIntAndStr);
                        return result;
                    }
                }

                /// <summary>
                /// Set by the Load factory after construction, not parsed by LoadData. An action
                /// built directly with new keeps 0 here.
                /// </summary>
                protected int type;
                protected int phase;

                public Action()
                {
                }

                /// <summary>
                /// Returns null for a tag other than "Action" or for an unregistered type, and
                /// callers skip null. The type is assigned before LoadData runs, so overrides
                /// already see the final type.
                /// </summary>
                public static Action Load(SecurityElement element)
                {
                    if (element.Tag != "Action")
                    {
                        return null;
                    }

                    int type = Action._Type.Parse(element.Attribute("Type"), _Type.Unknown);
                    Action action = null;

                    switch (type)
                    {
                        case _Type.ShowPanel:
                            action = new Action_ShowPanel();
                            break;

                        case _Type.ShowTip:
                            action = new Action_ShowTip();
                            break;

                        case _Type.SetLableText:
                            action = new Action_SetLableText();
                            break;

                        case _Type.ShowAdviser:
                            action = new Action_ShowAdviser();
                            break;

                        case _Type.LockUIInput:
                            action = new Action_LockUIInput();
                            break;

                        case _Type.SetGameContex:
                            action = new Action_SetGameContex();
                            break;

                        case _Type.MarkNextStage:
                            action = new Action_MarkNextStage();
                            break;

                        case _Type.MarkQuestFinished:
                            action = new Action_MarkQuestFinished();
                            break;

                        case _Type.GetUserDataInt:
                            action = new Action_GetUserDataInt();
                            break;

                        case _Type.GetUserDataStr:
                            action = new Action_GetUserDataStr();
                            break;

                        case _Type.GetUserDataIntAndStr:
                            action = new Action_GetUserDataIntAndStr();
                            break;

                        default:
                            break;
                    }

                    if (action != null)
                    {
                        action.type = type;
                        action.LoadData(element);
                    }

                    return action;
                }

                /// <summary>
                /// Reads only Phase, with the current value (0) as the fallback. Every override
                /// calls this first. An override that left the call out would place its action
                /// under phase 0.
                /// </summary>
                public virtual void LoadData(SecurityElement element)
                {
                    this.phase = _PhaseType.Parse(element.Attribute("Phase"), this.phase);
                }

                public int Type
                {
                    get { return this.type; }
                }

                public int Phase
                {
                    get { return this.phase; }
                }
            }

            /// <summary>
            /// Shows or hides a UI panel. PanelType comes from _UIType names, and Show is a
            /// boolean.
            /// </summary>
            public class Action_ShowPanel : Action
            {
                private int panelType;
                private bool show;

                public Action_ShowPanel()
                    : base()
                {
                }

                public override void LoadData(SecurityElement element)
                {
                    base.LoadData(element);

                    this.panelType = _UIType.Parse(element.Attribute("PanelType"), this.panelType);
                    this.show = StrParser.ParseBool(element.Attribute("Show"), this.show);
                }

                public int PanelType
                {
                    get { return this.panelType; }
                }

                public bool Show
                {
                    get { return this.show; }
                }
            }

            /// <summary>
            /// Tip popup settings: visibility, arrow direction, text, panel name, screen-button
            /// flag, the UI tag it is placed relative to, and a position and panel size as Vector2.
            /// </summary>
            public class Action_ShowTip : Action
            {
                /// <summary>
                /// Arrow direction codes. Unknown (0) is the default and is not registered.
                /// </summary>
                public class _ArrowDirectionType : TypeNameContainer<_ArrowDirectionType>
                {
                    public const int Unknown = 0;
                    public const int Up = 1;
                    public const int Down = 2;

                    public static bool Initialize()
                    {
                        bool result = true;

                        result &= RegisterType("Up", Up);
                        result &= RegisterType("Down", Down);

                        return result;
                    }
                }

                private bool show;
                private int arrowDirection;
                private string text = string.Empty;
                private string tipPanelName = string.Empty;
                private bool showScreenButton;
                private string relativeUITageName = string.Empty;
                private UnityEngine.Vector2 uiPosition = UnityEngine.Vector2.zero;
                private UnityEngine.Vector2 tipPanelSize = UnityEngine.Vector2.zero;

                public Action_ShowTip()
                    : base()
                {
                }

                public override void LoadData(SecurityElement element)
                {
                    base.LoadData(element);

                    this.show = StrParser.ParseBool(element.Attribute("Show"), this.show);
                    this.arrowDirection = _ArrowDirectionType.Parse(element.Attribute("ArrowDirection"), this.arrowDirection);
                    this.text = StrParser.ParseStr(element.Attribute("Text"), this.text);
                    this.tipPanelName = StrParser.ParseStr(element.Attribute("PanelName"), this.tipPanelName);
                    this.showScreenButton = StrParser.ParseBool(element.Attribute("ShowScreenButton"), this.showScreenButton);
                    this.relativeUITageName = StrParser.ParseStr(element.Attribute("RelativeUITageName"), this.relativeUITageName);
                    // The two Vector2 values are parsed without a fallback argument, unlike the
                    // other attributes here, so these fields always take ParseVec2's result.
                    this.uiPosition = StrParser.ParseVec2(element.Attribute("UIPosition"));
                    this.tipPanelSize = StrParser.ParseVec2(element.Attribute("PanelSize"));
                }

                public bool Show
                {
                    get { return this.show; }
                }

                public int ArrowDirection
                {
                    get { return this.arrowDirection; }
                }

                public string Text
                {
                    get { return this.text; }
                }

                public string TipPanelName
                {
                    get { return this.tipPanelName; }
                }

                public bool ShowScreenButton
                {
                    get { return this.showScreenButton; }
                }

                public string RelativeUITageName
				{
                    get { return this.relativeUITageName; }
				}

                public UnityEngine.Vector2 UIPosition
				{
                    get { return this.uiPosition; }
				}

                public UnityEngine.Vector2 TipPanelSize
				{ 
                    get { return this.tipPanelSize; }
				}
            }

            /// <summary>
            /// Sets the text of the UI element named by UITagName.
            /// </summary>
            public class Action_SetLableText : Action
            {
                private string uiTagName = string.Empty;
                private string text = string.Empty;

                public Action_SetLableText()
                    : base()
                {
                }

                public override void LoadData(SecurityElement element)
                {
                    base.LoadData(element);

                    this.uiTagName = StrParser.ParseStr(element.Attribute("UITagName"), this.uiTagName);
                    this.text = StrParser.ParseStr(element.Attribute("Text"), this.text);
                }



                public string UITagName
                {
                    get { return this.uiTagName; }
                }

                public string Text
                {
                    get { return this.text; }
                }
            }

            /// <summary>
            /// Shows or hides the adviser along with its text.
            /// </summary>
            public class Action_ShowAdviser : Action
            {
                private bool show;
                private string text = string.Empty;

                public Action_ShowAdviser()
                    : base()
                {
                }

                public override void LoadData(SecurityElement element)
                {
                    base.LoadData(element);

                    this.show = StrParser.ParseBool(element.Attribute("Show"), this.show);
                    this.text = StrParser.ParseStr(element.Attribute("Text"), this.text);
                }

                public bool Show
                {
                    get { return this.show; }
                }

                public string Text
                {
                    get { return this.text; }
                }
            }

            /// <summary>
            /// Locks or unlocks input for the UI element named by UITagName. The field is named
            /// _lock because lock is a C# keyword.
            /// </summary>
            public class Action_LockUIInput : Action
            {
                private bool _lock;
                private string uiTagName = string.Empty;

                public Action_LockUIInput()
                    : base()
                {
                }

                public override void LoadData(SecurityElement element)
                {
                    base.LoadData(element);

                    this._lock = StrParser.ParseBool(element.Attribute("Lock"), this._lock);
                    this.uiTagName = StrParser.ParseStr(element.Attribute("UITagName"), this.uiTagName);
                }

                public bool Lock
                {
                    get { return this._lock; }
                }

                public string UITagName
                {
                    get { return this.uiTagName; }
                }
            }

            /// <summary>
            /// Writes one entry of the game context: ContexType selects the slot and Value holds
            /// the number.
            /// </summary>
            public class Action_SetGameContex : Action
            {
                private int contexType;
                private int value;

                public Action_SetGameContex()
                    : base()
                {
                }

                public override void LoadData(SecurityElement element)
                {
                    base.LoadData(element);

                    this.contexType = _GameContextType.Parse(element.Attribute("ContexType"), this.contexType);

                    // How Value is read depends on the context type. NPC and dungeon IDs are read
                    // as hex. IsDailyTaskAll is read as a boolean and stored as 1 or 0.
                    // NpcBattleResult and any other type read no Value, so it stays 0.
                    switch (this.contexType)
                    {
                        case _GameContextType.NPCDataBattleID:
                        case _GameContextType.NPCDataRobSlaveID:
                        case _GameContextType.NpcDataIDRobGuildID:
                            this.value = StrParser.ParseHexInt(element.Attribute("Value"), this.value);
                            break;
                        
                        case _GameContextType.NpcBattleResult:
                            break;

                        case _GameContextType.DungeonID:
                            this.value = StrParser.ParseHexInt(element.Attribute("Value"), this.value);
                            break;
                            
                        case _GameContextType.IsDailyTaskAll:
                            this.value = StrParser.ParseBool(element.Attribute("Value"), false) ? 1 : 0;
                            break;

                        default:
                            break;
                    }
                }

                public int ContexType
                {
                    get { return this.contexType; }
                }

                public int Value
                {
                    get { return this.value; }
                }
            }

            /// <summary>
            /// Targets a quest (hex QuestID) and a stage index within it.
            /// </summary>
            public class Action_MarkNextStage : Action
            {
                private int questID;
                /// <summary>
                /// Starts at -1, which is passed as the fallback when StageIndex is missing. Stage
                /// indexes themselves start at 0, as NoviceQuest.Load asserts.
                /// </summary>
                private int stageIndex = -1;

                public Action_MarkNextStage()
                    : base()
                {
                }

                public override void LoadData(SecurityElement element)
                {
                    base.LoadData(element);

                    this.questID = StrParser.ParseHexInt(element.Attribute("QuestID"), questID);
                    this.stageIndex = StrParser.ParseDecInt(element.Attribute("StageIndex"), stageIndex);
                }

                public int QuestID
                {
                    get { return this.questID; }
                }

                public int StageIndex
                {
                    get { return this.stageIndex; }
                }
            }

            /// <summary>
            /// Targets a quest by hex ID. MarkLocal is a boolean flag read alongside it and
            /// defaults to false.
            /// </summary>
            public class Action_MarkQuestFinished : Action
            {
                private int questID;
                private bool markLocal;

                public Action_MarkQuestFinished()
                    : base()
                {
                }

                public override void LoadData(SecurityElement element)
                {
                    base.LoadData(element);

                    this.questID = StrParser.ParseHexInt(element.Attribute("QuestID"), questID);
                    this.markLocal = StrParser.ParseBool(element.Attribute("MarkLocal"), markLocal);
                }

                public int QuestID
                {
                    get { return this.questID; }
                }

                public bool MarkLocal
                {
                    get { return this.markLocal; }
                }
            }

            /// <summary>
            /// Requests a user-data integer of the kind named by UserDataIntType. RandomOpponentID
            /// is the only registered kind.
            /// </summary>
            public class Action_GetUserDataInt : Action
            {
                public class _UserDataIntType : TypeNameContainer<_UserDataIntType>
                {
                    public const int Unknown = 0;
                    public const int RandomOpponentID = 1;

                    public static bool Initialize()
                    {
                        bool result = true;

                        result &= RegisterType("RandomOpponentID", RandomOpponentID);
                        
                        return result;
                    }
                }

                private int userDataIntType;

                public Action_GetUserDataInt()
                    : base()
                {
                }

                public override void LoadData(SecurityElement element)
                {
                    base.LoadData(element);

                    this.userDataIntType = Action_GetUserDataInt._UserDataIntType.Parse(element.Attribute("UserDataIntType"), this.userDataIntType);
                }

                public int UserDataIntType
                {
                    get { return this.userDataIntType; }
                }
            }

            /// <summary>
            /// String counterpart of Action_GetUserDataInt, with RandomOpponentName as its only
            /// registered kind.
            /// </summary>
            public class Action_GetUserDataStr : Action
            {
                public class _UserDataStrType : TypeNameContainer<_UserDataStrType>
                {
                    public const int Unknown = 0;
                    public const int RandomOpponentName = 1;

                    public static bool Initialize()
                    {
                        bool result = true;

                        result &= RegisterType("RandomOpponentName", RandomOpponentName);

                        return result;
                    }
                }

                private int userDataStrType;

                public Action_GetUserDataStr()
                    : base()
                {
                }

                public override void LoadData(SecurityElement element)
                {
                    base.LoadData(element);

                    this.userDataStrType = Action_GetUserDataStr._UserDataStrType.Parse(element.Attribute("UserDataStrType"), this.userDataStrType);
                }

                public int UserDataStrType
                {
                    get { return this.userDataStrType; }
                }
            }

            /// <summary>
            /// Requests an integer and a string together. RandomOpponentIDAndName is its only
            /// registered kind.
            /// </summary>
            public class Action_GetUserDataIntAndStr : Action
            {
                public class _UserDataIntAndStrType : TypeNameContainer<_UserDataIntAndStrType>
                {
                    public const int Unknown = 0;
                    public const int RandomOpponentIDAndName = 1;

                    public static bool Initialize()
                    {
                        bool result = true;

                        result &= RegisterType("RandomOpponentIDAndName", RandomOpponentIDAndName);

                        return result;
                    }
                }

                private int userDataIntAndStrType;

                public Action_GetUserDataIntAndStr()
                    : base()
                {
                }

                public override void LoadData(SecurityElement element)
                {
                    base.LoadData(element);

                    this.userDataIntAndStrType = Action_GetUserDataIntAndStr._UserDataIntAndStrType.Parse(element.Attribute("UserDataIntAndStrType"), this.userDataIntAndStrType);
                }

                public int UserDataIntAndStrType
                {
                    get { return this.userDataIntAndStrType; }
                }
            }

            private int id;
            /// <summary>
            /// A public field behind the PlatformID property, so outside code can also assign it
            /// directly.
            /// </summary>
            public int platformID;
            /// <summary>
            /// Quest kind from QuestConfig._Type, not the Action or Cost type.
            /// </summary>
            private int type;

            protected Quest()
            {
            }

            public int ID
            {
                get { return this.id; }
            }
            public int PlatformID
	        {
                get { return this.platformID; }
	        }
            

            public int Type
            {
                get { return this.type; }
            }

            /// <summary>
            /// Reads ID and PlatformID as hex and Type by name, each falling back to its current
            /// value (0 on a new quest).
            /// </summary>
            public virtual void Load(SecurityElement element)
            {
                this.id = StrParser.ParseHexInt(element.Attribute("ID"), this.id);
                this.platformID = StrParser.ParseHexInt(element.Attribute("PlatformID"), this.platformID);
                this.type = _Type.Parse(element.Attribute("Type"), this.type);
            }
        }

        /// <summary>
        /// Shared base for job and story quests. It holds display, reset, level window,
        /// finish-count settings, and the lists of costs and rewards read from child elements.
        /// </summary>
        public abstract class NormalQuest : Quest
        {
            private string name = string.Empty;
            private string description = string.Empty;
            private int displayType = _DisplayType.None;
            /// <summary>
            /// int.MaxValue when DisplayIndex is absent.
            /// </summary>
            private int displayIndex = int.MaxValue;
            private int resetType = _ResetType.Never;
            /// <summary>
            /// Lowest level is 1: Load clamps the parsed value with Math.Max against this starting
            /// value.
            /// </summary>
            private int activeLevel = 1;
            /// <summary>
            /// 0 when InactiveLevel is absent. AddQuestInactiveLevel skips 0, and
            /// GetAllActiveLevelQuest only keeps quests whose InactiveLevel is above the requested
            /// level, so a quest left at 0 is never returned there.
            /// </summary>
            private int inactiveLevel = 0;
            private int finishCountType = _FinishCountType.Value;
            /// <summary>
            /// Defaults to 1 when FinishCount is absent.
            /// </summary>
            private int finishCount = 1;
            private int finishUITitleType = _FinishUITitleType.Unknown;
            private List<Cost> costList = new List<Cost>();
            private List<Reward> rewardList = new List<Reward>();

            protected NormalQuest()
            {
            }

            public string Name
            {
                get { return this.name; }
            }

            public string Description
            {
                get { return this.description; }
            }

            public int DisplayType
            {
                get { return this.displayType; }
            }

            public int DisplayIndex
            {
                get { return this.displayIndex; }
            }

            public int ResetType
            {
                get { return this.resetType; }
            }

            public int ActiveLevel
            {
                get { return this.activeLevel; }
            }

            public int InactiveLevel
            {
                get { return this.inactiveLevel; }
            }

            public int FinishCountType
            {
                get { return this.finishCountType; }
            }

            public int FinishCount
            {
                get { return this.finishCount; }
            }

            public int FinishUITitleType
            {
                get { return this.finishUITitleType; }
            }

            public int GetCostCount()
            {
                return this.costList != null ? this.costList.Count : 0;
            }

            /// <summary>
            /// Returns null only if costList is null. An idx outside the list goes to List indexing
            /// and throws ArgumentOutOfRangeException, so loop to GetCostCount().
            /// </summary>
            public Cost GetCost(int idx)
            {
                return this.costList != null ? this.costList[idx] : null;
            }

            public int GetRewardCount()
            {
                return this.rewardList != null ? this.rewardList.Count : 0;
            }

            public Reward GetReward(int idx)
            {
                return this.rewardList != null ? this.rewardList[idx] : null;
            }

            /// <summary>
            /// Calls Quest.Load first, then reads the NormalQuest attributes, each with its current
            /// value as the fallback. Costs and rewards are then taken from child elements in
            /// document order.
            /// </summary>
            public override void Load(SecurityElement element)
            {
                base.Load(element);

                this.name = StrParser.ParseStr(element.Attribute("Name"), name);
                this.description = StrParser.ParseStr(element.Attribute("Description"), description);
                this.displayType = _DisplayType.Parse(element.Attribute("DisplayType"), displayType);
                this.displayIndex = StrParser.ParseDecInt(element.Attribute("DisplayIndex"), displayIndex);

                this.resetType = _ResetType.Parse(element.Attribute("ResetType"), resetType);
                // Math.Max against the current value 1 clamps the level: ActiveLevel="0" or a
                // negative value becomes 1. This guarantees AddQuestActiveLevel never sees 0 for
                // these quests.
                this.activeLevel = Math.Max(StrParser.ParseDecInt(element.Attribute("ActiveLevel"), activeLevel), this.activeLevel);
                this.inactiveLevel = StrParser.ParseDecInt(element.Attribute("InactiveLevel"), inactiveLevel);

                this.finishCountType = _FinishCountType.Parse(element.Attribute("FinishCountType"), finishCountType);
                this.finishCount = StrParser.ParseDecInt(element.Attribute("FinishCount"), finishCount);

                this.finishUITitleType = _FinishUITitleType.Parse(element.Attribute("FinishUITitleType"), finishUITitleType);

                // Only Cost and Reward children are used, and any other tag is ignored. Each kept
                // child is appended in document order, so GetCost(0) is the first Cost element.
                if (element.Children != null)
                {
                    foreach (SecurityElement child in element.Children)
                    {
                        if (child.Tag == "Cost")
                        {
                            Cost cost = Cost.Load(child);
                            if (cost == null)
                            {
                                continue;
                            }

                            if (this.costList == null)
                            {
                                this.costList = new List<Cost>();
                            }

                            this.costList.Add(cost);
                        }
                        else if (child.Tag == "Reward")
                        {
                            Reward reward = Reward.Load(child);
                            if (reward == null)
                            {
                                continue;
                            }

                            if (this.rewardList == null)
                            {
                                this.rewardList = new List<Reward>();
                            }

                            this.rewardList.Add(reward);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A daily reward quest: the day index it belongs to and a single reward.
        /// </summary>
        public class DailyRewardQuest : Quest
        {
            private int dayIndex;
            private Reward reward;

            public DailyRewardQuest()
            {

            }

            public int DayIndex
            {
                get { return this.dayIndex; }
            }

            public Reward Reward
            {
                get { return this.reward; }
            }

            /// <summary>
            /// Returns null for a tag other than "Quest", and LoadDailyRewardBlock skips it.
            /// </summary>
            public static DailyRewardQuest LoadQuest(SecurityElement element)
            {
                if (element.Tag != "Quest")
                {
                    return null;
                }

                DailyRewardQuest quest = new DailyRewardQuest();

                quest.Load(element);

                return quest;
            }

            /// <summary>
            /// After the base fields and DayIndex, the loop stops at the first Reward child, so
            /// later Reward elements are ignored. Without any Reward child, Reward stays null.
            /// </summary>
            public override void Load(SecurityElement element)
            {
                base.Load(element);

                this.dayIndex = StrParser.ParseDecInt(element.Attribute("DayIndex"), this.dayIndex);

                if (element.Children != null)
                {
                    foreach (SecurityElement child in element.Children)
                    {
                        if (child.Tag == "Reward")
                        {
                            this.reward = Reward.Load(child);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A daily reward quest for novices. It wraps a DailyRewardQuest instead of deriving from
        /// it, and exposes that quest's DayIndex and Reward.
        /// </summary>
        public class NoviceDailyRewardQuest : Quest
        {
            private DailyRewardQuest dailyRewardQuest = new DailyRewardQuest();

            public NoviceDailyRewardQuest()
            {

            }

            public static NoviceDailyRewardQuest LoadQuest(SecurityElement element)
            {
                if (element.Tag != "Quest")
                {
                    return null;
                }

                NoviceDailyRewardQuest quest = new NoviceDailyRewardQuest();

                quest.Load(element);

                return quest;
            }

            public override void Load(SecurityElement element)
            {
                base.Load(element);

                // The inner quest reads the same element, so it parses ID, PlatformID and Type
                // too, along with DayIndex and the first Reward child.
                this.dailyRewardQuest.Load(element);
            }

            public int DayIndex
            {
                get { return this.dailyRewardQuest.DayIndex; }
            }

            public Reward Reward
            {
                get { return dailyRewardQuest.Reward; }
            }
        }

        /// <summary>
        /// A NormalQuest with one extra number, ProgressPerStep, read as decimal.
        /// </summary>
        public class JobQuest : NormalQuest
        {
            private int progressPerStep;

            public JobQuest()
            {

            }

            public int ProgressPerStep
            {
                get { return this.progressPerStep; }
            }

            public static JobQuest LoadQuest(SecurityElement element)
            {
                if (element.Tag != "Quest")
                {
                    return null;
                }

                JobQuest quest = new JobQuest();

                quest.Load(element);

                return quest;
            }

            public override void Load(SecurityElement element)
            {
                base.Load(element);

                this.progressPerStep = StrParser.ParseDecInt(element.Attribute("ProgressPerStep"), this.progressPerStep);
            }

        }

        /// <summary>
        /// A NormalQuest with a predecessor link, a finish trigger, and per-phase conditions and
        /// actions. The same class is also used for achievements. Followers are added after loading
        /// by LoadStoryBlock through AddFollowQuest.
        /// </summary>
        public class StoryQuest : NormalQuest
        {
            /// <summary>
            /// Hex ID of the quest before this one. 0 means there is none, and LoadStoryBlock then
            /// does not link it.
            /// </summary>
            private int prevQuestID;
            private bool eventQuest;
            private int finishType = _QuestFinishType.Unknown;
            /// <summary>
            /// The meaning depends on finishType: a hex NPC ID for ChallengeNpc, otherwise a
            /// _UIType code.
            /// </summary>
            private int finishLink;
            private bool isDailyTask = false;
            /// <summary>
            /// IDs of quests whose PrevQuestID points here. It stays null until the first
            /// AddFollowQuest call.
            /// </summary>
            private List<int> followQuestList = null;
            /// <summary>
            /// Phase → conditions in document order. Only phases that have at least one condition
            /// get a key.
            /// </summary>
            private Dictionary<int, List<Condition>> phase_ConditionListMap = new Dictionary<int, List<Condition>>();

            /// <summary>
            /// Phase → actions in document order, keyed the same way as the condition map.
            /// </summary>
            private Dictionary<int, List<Action>> phase_ActionListMap = new Dictionary<int, List<Action>>();

            public StoryQuest()
            {
            }

            public int PrevQuestID
            {
                get { return this.prevQuestID; }
            }
            
            public bool EventQuest
            {
                get { return this.eventQuest; }
            }

            public int FinishType
            {
                get { return this.finishType; }
            }

            public int FinishLink
            {
                get { return this.finishLink; }
            }

            public bool IsDailyTask
            {
                get { return this.isDailyTask; }
            }

            /// <summary>
            /// Returns 0 for a phase with no entry, so callers can loop without checking the key
            /// first.
            /// </summary>
            public int GetConditionCount(int phase)
            {
                if (!this.phase_ConditionListMap.ContainsKey(phase))
                {
                    return 0;
                }

                return this.phase_ConditionListMap[phase].Count;
            }


            /// <summary>
            /// True if any condition in the phase matches the composed type exactly (see
            /// Condition.isType). For types without a subtype, pass 0.
            /// </summary>
            public bool HasConditionType(int phase, int type, int subtype)
            {
                if (!this.phase_ConditionListMap.ContainsKey(phase))
                {
                    return false;
                }
                
                foreach (Condition condition in this.phase_ConditionListMap[phase])
                {
                    if (condition.isType(type, subtype))
                    {
                        return true;
                    }
                }

                return false;
            }

            /// <summary>
            /// An idx at or beyond the phase's condition count, including any idx for a missing
            /// phase, returns null instead of throwing.
            /// </summary>
            public Condition GetCondition(int phase, int idx)
            {
                if (idx >= this.GetConditionCount(phase))
                {
                    return null;
                }

                return this.phase_ConditionListMap[phase][idx];
            }

            /// <summary>
            /// Creates the list on first use and ignores an ID that is already present. This
            /// matters because LoadStoryBlock relinks every story quest each time a StoryQuestSet
            /// block is read.
            /// </summary>
            public void AddFollowQuest(int questID)
            {
                if (this.followQuestList == null)
                {
                    this.followQuestList = new List<int>();
                }

                if (this.followQuestList.Contains(questID))
                {
                    return;
                }

                this.followQuestList.Add(questID);
            }

            public int GetFollowQuestCount()
            {
                return this.followQuestList != null ? this.followQuestList.Count : 0;
            }

            /// <summary>
            /// Indexes followQuestList directly. Only call it with idx below GetFollowQuestCount(),
            /// which is 0 while the list is null.
            /// </summary>
            public int GetFollowQuestID(int idx)
            {
                return this.followQuestList[idx];
            }

            public int GetActionCount(int phase)
            {
                if (!this.phase_ActionListMap.ContainsKey(phase))
                {
                    return 0;
                }

                return this.phase_ActionListMap[phase].Count;
            }

            /// <summary>
            /// Mirrors GetCondition: an idx at or beyond the phase's action count returns null.
            /// </summary>
            public Action GetAction(int phase, int idx)
            {
                if (idx >= this.GetActionCount(phase))
                {
                    return null;
                }

                return this.phase_ActionListMap[phase][idx];
            }

            /// <summary>
            /// Returns null for a tag other than "Quest". LoadStoryBlock and LoadAchievementBlock
            /// both build story quests through this method.
            /// </summary>
            public static StoryQuest LoadQuest(SecurityElement element)
            {
                if (element.Tag != "Quest")
                {
                    return null;
                }

                StoryQuest quest = new StoryQuest();

                quest.Load(element);

                return quest;
            }

            /// <summary>
            /// Reads the story fields after the NormalQuest ones, then sorts each Condition and
            /// Action child into the bucket for its own Phase. Children that fail to load are
            /// skipped. Cost and Reward children were already taken by NormalQuest.Load, and this
            /// loop ignores them.
            /// </summary>
            public override void Load(SecurityElement element)
            {
                base.Load(element);

                this.prevQuestID = StrParser.ParseHexInt(element.Attribute("PrevQuestID"), this.prevQuestID);
                this.eventQuest = StrParser.ParseBool(element.Attribute("EventQuest"), this.eventQuest);
                this.finishType = _QuestFinishType.Parse(element.Attribute("FinishType"), this.finishType);
                this.isDailyTask = StrParser.ParseBool(element.Attribute("IsDailyTask"), this.isDailyTask);

                // FinishType must be parsed before FinishLink, because it decides the parser. For
                // ChallengeNpc the link is a hex NPC ID with fallback 0; for every other type it
                // is a UI type name.
                switch(this.finishType)
                {
                case _QuestFinishType.ChallengeNpc:
                    this.finishLink = StrParser.ParseHexInt( element.Attribute("FinishLink"), 0 );
                    break;
                default:
                    this.finishLink = _UIType.Parse(element.Attribute("FinishLink"), this.finishLink);
                    break;
                }

                if (element.Children != null)
                {
                    foreach (SecurityElement child in element.Children)
                    {
                        if (child.Tag == "Condition")
                        {
                            Condition condition = Condition.Load(child);
                            if (condition == null)
                            {
                                continue;
                            }

                            if (!this.phase_ConditionListMap.ContainsKey(condition.Phase))
                            {
                                this.phase_ConditionListMap.Add(condition.Phase, new List<Condition>());
                            }

                            this.phase_ConditionListMap[condition.Phase].Add(condition);
                        }
                        else if (child.Tag == "Action")
                        {
                            Action action = Action.Load(child);
                            if (action == null)
                            {
                                continue;
                            }

                            if (!this.phase_ActionListMap.ContainsKey(action.Phase))
                            {
                                this.phase_ActionListMap.Add(action.Phase, new List<Action>());
                            }

                            this.phase_ActionListMap[action.Phase].Add(action);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// One tier of daily task rewards: the step number, the total finish count that bounds the
        /// tier, and its reward list.
        /// </summary>
        public class DailyTaskReward
        {
            private int step = 0;
            private int totalFinishCount = 0;
            private List<Reward> rewards = new List<Reward>();
            public DailyTaskReward()
            {
            }
            public int Step
            {
                get { return this.step; }
            }
            public int TotalFinishCount
            {
                get { return this.totalFinishCount; }
            }
            /// <summary>
            /// Rewards is never null (it is initialized and only appended to), so the count is
            /// always safe to read.
            /// </summary>
            public int GetRewardsCount()
            {
                return this.rewards.Count;
            }
            public Reward GetRewards(int idx)
            {
                return this.rewards[idx];
            }
            /// <summary>
            /// Returns the live list, not a copy, so adding to it changes the tier stored in
            /// QuestConfig.
            /// </summary>
            public List<Reward> Rewards
	        {
                get { return rewards; }
	        }
            /// <summary>
            /// No tag check: LoadStoryBlock only calls it for "DailyTaskReward" children. Every
            /// child is offered to Reward.Load, so non-Reward children are skipped and the others
            /// are kept in document order.
            /// </summary>
            public static DailyTaskReward Load(SecurityElement element)
            {
                DailyTaskReward dailyTaskReward = new DailyTaskReward();

                dailyTaskReward.step = StrParser.ParseDecInt(element.Attribute("Step"), dailyTaskReward.step);
                dailyTaskReward.totalFinishCount = StrParser.ParseDecInt(element.Attribute("TotalFinishCount"), dailyTaskReward.totalFinishCount);

                if (element.Children != null)
                {
                    foreach (SecurityElement child in element.Children)
                    {
                        Reward reward = Reward.Load(child);
                        if (reward == null)
                        {
                            continue;
                        }
                        dailyTaskReward.rewards.Add(reward);
                    }
                }
                return dailyTaskReward;
            }
        }

        /// <summary>
        /// A novice quest made of ordered Stages, each holding ordered Steps. Each Step groups its
        /// conditions and actions by phase, like StoryQuest does.
        /// </summary>
        public class NoviceQuest : Quest
        {
            /// <summary>
            /// One step of a novice stage. It holds a SkipWhenInaction flag and per-phase condition
            /// and action lists.
            /// </summary>
            public class Step
            {
                private bool skipWhenInaction = false;

                private Dictionary<int, List<Condition>> phase_ConditionListMap = new Dictionary<int, List<Condition>>();

                private Dictionary<int, List<Action>> phase_ActionList = new Dictionary<int, List<Action>>();

                public Step()
                {

                }

                /// <summary>
                /// Returns null for a tag other than "Step". Each child is routed by its tag to the
                /// condition or action bucket for its own Phase. Children with other tags match no
                /// case and are ignored.
                /// </summary>
                public static Step Load(SecurityElement element)
                {
                    if (element.Tag != "Step")
                    {
                        return null;
                    }

                    Step step = new Step();
                    step.skipWhenInaction = StrParser.ParseBool(element.Attribute("SkipWhenInaction"), step.skipWhenInaction);

                    if (element.Children != null)
                    {
                        foreach (SecurityElement child in element.Children)
                        {
                            switch (child.Tag)
                            {
                                case "Condition":
                                    {
                                        Condition condition = Condition.Load(child);
                                        if (condition == null)
                                        {
                                            // This break leaves the switch, not the foreach, so a
                                            // condition that fails to load is skipped and the loop
                                            // continues with the next child.
                                            break;
                                        }

                                        if (!step.phase_ConditionListMap.ContainsKey(condition.Phase))
                                        {
                                            step.phase_ConditionListMap.Add(condition.Phase, new List<Condition>());
                                        }

                                        step.phase_ConditionListMap[condition.Phase].Add(condition);
                                    }
                                    break;

                                case "Action":
                                    {
                                        Action action = Action.Load(child);
                                        if (action == null)
                                        {
                                            // Same as for conditions: an action that fails to load
                                            // is skipped and the loop continues with the next
                                            // child.
                                            break;
                                        }

                                        if (!step.phase_ActionList.ContainsKey(action.Phase))
                                        {
                                            step.phase_ActionList.Add(action.Phase, new List<Action>());
                                        }

                                        step.phase_ActionList[action.Phase].Add(action);
                                    }
                                    break;
                            }
                        }
                    }

                    return step;
                }

                public bool SkipWhenInaction
                {
                    get { return this.skipWhenInaction; }
                }

                public int GetConditionCount(int phase)
                {
                    if (!this.phase_ConditionListMap.ContainsKey(phase))
                    {
                        return 0;
                    }

                    return this.phase_ConditionListMap[phase].Count;
                }

                /// <summary>
                /// An idx at or beyond the phase's condition count, including any idx for a missing
                /// phase, returns null.
                /// </summary>
                public Condition GetCondition(int phase, int idx)
                {
                    if (idx >= this.GetConditionCount(phase))
                    {
                        return null;
                    }

                    return this.phase_ConditionListMap[phase][idx];
                }

                public int GetActionCount(int phase)
                {
                    if (!this.phase_ActionList.ContainsKey(phase))
                    {
                        return 0;
                    }

                    return this.phase_ActionList[phase].Count;
                }

                /// <summary>
                /// An idx at or beyond the phase's action count returns null.
                /// </summary>
                public Action GetAction(int phase, int idx)
                {
                    if (idx >= this.GetActionCount(phase))
                    {
                        return null;
                    }

                    return this.phase_ActionList[phase][idx];
                }
            }

            /// <summary>
            /// A numbered stage of a NoviceQuest holding its Steps in document order.
            /// </summary>
            public class Stage
            {
                private int stageIndex;
                private List<Step> stepList = new List<Step>();

                public Stage()
                {

                }

                /// <summary>
                /// Returns null for a tag other than "Stage". Index defaults to 0, and children
                /// that are not Steps come back null and are skipped.
                /// </summary>
                public static Stage Load(SecurityElement element)
                {
                    if (element.Tag != "Stage")
                    {
                        return null;
                    }

                    Stage stage = new Stage();

                    stage.stageIndex = StrParser.ParseDecInt(element.Attribute("Index"), stage.stageIndex);

                    if (element.Children != null)
                    {
                        foreach (SecurityElement child in element.Children)
                        {
                            Step step = Step.Load(child);
                            if (step == null)
                            {
                                continue;
                            }

                            stage.stepList.Add(step);
                        }
                    }

                    return stage;
                }

                public int StageIndex
                {
                    get { return this.stageIndex; }
                }

                public int GetStepCount()
                {
                    return this.stepList.Count;
                }

                /// <summary>
                /// Indexes the list directly. Only call it with idx below GetStepCount().
                /// </summary>
                public Step GetStep(int idx)
                {
                    return this.stepList[idx];
                }
            }

            private List<Stage> stageList = new List<Stage>();

            public NoviceQuest()
            {
            }

            /// <summary>
            /// Every Stage child is appended in document order. The Debug.Assert checks that each
            /// stage's Index equals its position (0, 1, 2, ...), so GetStage(i) can be treated as
            /// stage i. The stage is appended even when the assertion fails.
            /// </summary>
            public override void Load(SecurityElement element)
            {
                base.Load(element);

                if (element.Children != null)
                {
                    foreach (SecurityElement child in element.Children)
                    {
                        Stage stage = Stage.Load(child);
                        if (stage == null)
                        {
                            continue;
                        }

                        Debug.Assert(stage.StageIndex == this.stageList.Count, "Stage Index Error");

                        this.stageList.Add(stage);
                    }
                }
            }

            public int GetStageCount()
            {
                return this.stageList.Count;
            }

            public Stage GetStage(int idx)
            {
                return this.stageList[idx];
            }
        }

        /// <summary>
        /// Level at which a game feature unlocks, keyed by feature type.
        /// </summary>
        public class GameContentSetting
        {
            public class _Type : TypeNameContainer<_Type>
            {
                /// <summary>
                /// These codes are static fields, not const like the other containers, so they can
                /// be reassigned at run time and cannot be used as switch labels.
                /// </summary>
                public static int Unknown = 0;

                public static int WeaponChangeQuality = 1;
                public static int WeaponInhert = 2;
                public static int FollowerWork = 3;
                public static int AddFriend_InGame = 4;
                public static int FacadesChange = 5;
                public static int BattleMessageSend = 6;
                public static int Achievement = 7;
                public static int ResetSkill = 8;
                public static int Tournament = 10;
                public static int DailyReward = 11;
                public static int DailyTask = 12;

                public static bool Initialize()
                {
                    bool result = true;

                    result &= RegisterType("WeaponChangeQuality", WeaponChangeQuality);
                    result &= RegisterType("WeaponInhert", WeaponInhert);
                    result &= RegisterType("FollowerWork", FollowerWork);
                    result &= RegisterType("AddFriend_InGame", AddFriend_InGame);
                    result &= RegisterType("FacadesChange", FacadesChange);
                    result &= RegisterType("BattleMessageSend", BattleMessageSend);
                    result &= RegisterType("Achievement", Achievement);
                    // The config name for ResetSkill is "SkillReset", not the constant's own name.
                    result &= RegisterType("SkillReset", ResetSkill);
                    result &= RegisterType("Tournament", Tournament);
                    result &= RegisterType("DailyReward", DailyReward);
                    result &= RegisterType("DailyTask", DailyTask);

                    return result;
                }
            }

            private int type = _Type.Unknown;
            private int unlockLevel = 0;

            public GameContentSetting()
            {

            }

            /// <summary>
            /// Returns null for a tag other than "GameContentSetting". Type falls back to Unknown
            /// (0), and UnlockLevel falls back to 0.
            /// </summary>
            public static GameContentSetting Load(SecurityElement element)
            {
                if (element.Tag != "GameContentSetting")
                {
                    return null;
                }

                GameContentSetting setting = new GameContentSetting();

                setting.type = _Type.Parse(element.Attribute("Type"), setting.type);
                setting.unlockLevel = StrParser.ParseDecInt(element.Attribute("UnlockLevel"), setting.unlockLevel);

                return setting;
            }

            public int Type
            {
                get { return this.type; }
            }

            public int UnlockLevel
            {
                get { return this.unlockLevel; }
            }
        }


        /// <summary>
        /// A rival list: a hex ID and the hex IDs of its NPCs, in document order.
        /// </summary>
        public class RivalList
        {
            private int id;
            private List<int> npcList = new List<int>();

            public RivalList()
            {

            }

            public int ID
            {
                get { return this.id; }
            }

            public int GetNpcCount()
            {
                return this.npcList.Count;
            }

            public int GetNpcID( int idx )
            {
                return this.npcList[idx];
            }

            /// <summary>
            /// Only "Npc" children are read. Each NPC ID is parsed as hex with fallback 0, so an
            /// Npc element without an ID still adds a 0 entry.
            /// </summary>
            public static RivalList Load(SecurityElement element)
            {
                if (element.Tag != "RivalList")
                {
                    return null;
                }

                RivalList setting = new RivalList();

                setting.id = StrParser.ParseHexInt(element.Attribute("ID"), setting.id);

                if (element.Children != null)
                {
                    foreach (SecurityElement child in element.Children)
                    {
                        if (child.Tag != "Npc")
                        {
                            continue;
                        }

                        setting.npcList.Add(StrParser.ParseHexInt(child.Attribute("ID"), 0));
                    }
                }

                return setting;
            }
        }

        /// <summary>
        /// Maps an equipment proficiency type to a record file name for one combat record ID.
        /// </summary>
        public class CombatRecord
        {
            private int id;
            private Dictionary<int, string> records = new Dictionary<int, string>();

            public CombatRecord()
            {

            }

            public int ID
            {
                get { return this.id; }
            }

            /// <summary>
            /// An entry stored under key -1 takes precedence and is returned for every requested
            /// type. Otherwise the exact type is looked up, and a miss returns an empty string
            /// instead of null.
            /// </summary>
            public string GetRecord( int proficientType )
            {
                if (this.records.ContainsKey(-1))
                {
                    return this.records[-1];
                }

                if (this.records.ContainsKey(proficientType))
                {
                    return this.records[proficientType];
                }

                return string.Empty;
            }

            /// <summary>
            /// Reads "Record" children only. Each one is keyed by its ProficientType (fallback 0),
            /// and because the indexer assigns rather than adds, a later Record with the same type
            /// replaces the earlier file name.
            /// </summary>
            public static CombatRecord Load(SecurityElement element)
            {
                if (element.Tag != "CombatRecord")
                {
                    return null;
                }

                CombatRecord setting = new CombatRecord();

                setting.id = StrParser.ParseHexInt(element.Attribute("ID"), setting.id);

                if (element.Children != null)
                {
                    foreach (SecurityElement child in element.Children)
                    {
                        if (child.Tag != "Record")
                        {
                            continue;
                        }

                        int proficientType = _EquipmentProficientType.Parse(child.Attribute("ProficientType"), 0);
                        setting.records[proficientType] = StrParser.ParseStr(child.Attribute("File"), string.Empty);
                    }
                }

                return setting;
            }
        }

        /// <summary>
        /// A list of NPC equipment settings grouped under a hex ID.
        /// </summary>
        public class RaffledEquipment
        {
            private int id;
            private List<NpcConfig.EquipmentSetting> equipmentSettingList = new List<NpcConfig.EquipmentSetting>();

            public RaffledEquipment()
            {

            }

            public int ID
            {
                get { return this.id; }
            }

            public int GetEquipmentSettingCount()
            {
                return this.equipmentSettingList.Count;
            }

            public NpcConfig.EquipmentSetting GetEquipmentSetting(int idx)
            {
                return this.equipmentSettingList[idx];
            }

            /// <summary>
            /// Returns null for a tag other than "RaffledEquipment". Children are passed to
            /// NpcConfig.EquipmentSetting.Load, and only non-null results are kept, in document
            /// order.
            /// </summary>
            public static RaffledEquipment Load(SecurityElement element)
            {
                if (element.Tag != "RaffledEquipment")
                {
                    return null;
                }

                RaffledEquipment setting = new RaffledEquipment();

                setting.id = StrParser.ParseHexInt(element.Attribute("ID"), setting.id);

                if (element.Children != null)
                {
                    foreach (SecurityElement child in element.Children)
                    {
                        NpcConfig.EquipmentSetting equipmentSetting = NpcConfig.EquipmentSetting.Load(child);
                        if (equipmentSetting != null)
                        {
                            setting.equipmentSettingList.Add(equipmentSetting);
                        }
                    }
                }

                return setting;
            }
        }

        /// <summary>
        /// Pattern shared by the quest block loaders: build the quest, skip it if it fails to load
        /// or its ID is already in id_indexMap, then append it and record its position in
        /// id_indexMap and in the kind's own list.
        /// </summary>
        protected void LoadDailyRewardBlock(SecurityElement element)
        {
            if (element.Tag != "DailyRewardQuestSet")
            {
                return;
            }

            if (element.Children != null)
            {
                foreach (SecurityElement child in element.Children)
                {
                    DailyRewardQuest quest = DailyRewardQuest.LoadQuest(child);
                    if (quest == null)
                    {
                        continue;
                    }

                    if (this.id_indexMap.ContainsKey(quest.ID))
                    {
                        continue;
                    }

                    // The quest is appended first, so Count - 1 is its position. id_indexMap and
                    // the kind list must both be written after this append.
                    this.questList.Add(quest);
                    this.id_indexMap.Add(quest.ID, this.questList.Count - 1);

                    this.dailyRewardQuestList.Add(this.questList.Count - 1);
                }
            }
        }

        public int GetDailyRewardQuestCount()
        {
            return this.dailyRewardQuestList.Count;
        }

        /// <summary>
        /// Casts back from the shared list. This works because only DailyRewardQuest positions are
        /// ever added to dailyRewardQuestList.
        /// </summary>
        public DailyRewardQuest GetDailyRewardQuest(int idx)
        {
            return (DailyRewardQuest)this.questList[this.dailyRewardQuestList[idx]];
        }


        /// <summary>
        /// Same load pattern for "NoviceDailyRewardQuestSet"; any other tag is ignored.
        /// </summary>
        protected void LoadNoviceDailyRewardBlock(SecurityElement element)
        {
            if (element.Tag != "NoviceDailyRewardQuestSet")
            {
                return;
            }

            if (element.Children != null)
            {
                foreach (SecurityElement child in element.Children)
                {
                    NoviceDailyRewardQuest quest = NoviceDailyRewardQuest.LoadQuest(child);
                    if (quest == null)
                    {
                        continue;
                    }

                    if (this.id_indexMap.ContainsKey(quest.ID))
                    {
                        continue;
                    }

                    this.questList.Add(quest);
                    this.id_indexMap.Add(quest.ID, this.questList.Count - 1);

                    this.noviceDailyRewardQuestList.Add(this.questList.Count - 1);
                }
            }
        }

        public int GetNoviceDailyRewardQuestCount()
        {
            return this.noviceDailyRewardQuestList.Count;
        }

        public NoviceDailyRewardQuest GetNoviceDailyRewardQuest(int idx)
        {
            return (NoviceDailyRewardQuest)this.questList[this.noviceDailyRewardQuestList[idx]];
        }

        /// <summary>
        /// Loads job quests. Besides the shared pattern, it indexes each accepted quest by its
        /// active and inactive level.
        /// </summary>
        protected void LoadJobBlock(SecurityElement element)
        {
            if (element.Tag != "JobQuestSet")
            {
                return;
            }

            // Clamped with Math.Max against the current value, so the result is never below 1 and
            // never lower than a value set by an earlier JobQuestSet block.
            this.deactiveJobQuestLevel = Math.Max(StrParser.ParseDecInt(element.Attribute("DeactiveLevel"), this.deactiveJobQuestLevel), this.deactiveJobQuestLevel);

            if (element.Children != null)
            {
                foreach (SecurityElement child in element.Children)
                {
                    JobQuest quest = JobQuest.LoadQuest(child);
                    if (quest == null)
                    {
                        continue;
                    }
                    if (this.id_indexMap.ContainsKey(quest.ID))
                    {
                        continue;
                    }

                    this.questList.Add(quest);
                    this.id_indexMap.Add(quest.ID, this.questList.Count - 1);
                    this.jobQuestList.Add(this.questList.Count - 1);
                    // Level indexing only runs for quests that passed the duplicate check, so a
                    // skipped duplicate leaves no level entries.
                    this.AddQuestActiveLevel(quest.ID, quest.ActiveLevel);
                    this.AddQuestInactiveLevel(quest.ID, quest.InactiveLevel);
                }
            }
        }

        public int DeactiveJobQuestLevel
        {
            get { return this.deactiveJobQuestLevel; }
        }
        public int GetJobQuestCount()
        {
            return this.jobQuestList.Count;
        }

        public JobQuest GetJobQuest(int idx)
        {
            return (JobQuest)this.questList[this.jobQuestList[idx]];
        }

        /// <summary>
        /// Uses a hard cast. If the ID belongs to a quest of another kind, this throws
        /// InvalidCastException instead of returning null, unlike GetStoryQuestByID, which uses as.
        /// </summary>
        public JobQuest GetJobQuestByID(int id)
        {
            if (!this.id_indexMap.ContainsKey(id))
            {
                return null;
            }

            return (JobQuest)this.questList[this.id_indexMap[id]];
        }

        public int GetStoryQuestCount()
        {
            return this.storyQuestList.Count;
        }

        public StoryQuest GetStoryQuest(int idx)
        {
            return this.questList[this.storyQuestList[idx]] as StoryQuest;
        }

        /// <summary>
        /// Returns null both for an unknown ID and for an ID that belongs to a quest that is not a
        /// StoryQuest. Achievements are StoryQuests, so their IDs also resolve here.
        /// </summary>
        public StoryQuest GetStoryQuestByID(int id)
        {
            return this.GetQuestByID(id) as StoryQuest;
        }
        
        public int GetDailyTaskRewardsCount()
        {
            return this.dailyTaskRewards.Count;
        }
        public DailyTaskReward GetDailyTaskRewardsByIndex(int idx)
        {
            return this.dailyTaskRewards[idx];
        }
        /// <summary>
        /// Expects the tiers sorted ascending and returns the first one whose TotalFinishCount is
        /// strictly greater than count. With totals 3, 6 and 10, count 5 gives the 6 tier and count
        /// 6 gives the 10 tier. When no tier is greater, the last one is returned, so count 10 or
        /// more gives the 10 tier. With no tiers at all, the final index is -1 and the call throws.
        /// </summary>
        public DailyTaskReward GetDailyTaskRewardsByCurrentFinishCount(int count)
        {
            foreach (DailyTaskReward reward in this.dailyTaskRewards)
            {
                if (reward.TotalFinishCount > count)
                {
                    return reward;
                }
            }
            return this.dailyTaskRewards[this.dailyTaskRewards.Count - 1];
        }
        /// <summary>
        /// Ascending by TotalFinishCount. The subtraction stays exact as long as both totals are
        /// small enough for the difference to fit in an int.
        /// </summary>
        private static int CompareDailyTaskReward(DailyTaskReward d1, DailyTaskReward d2)
        {
            return d1.TotalFinishCount - d2.TotalFinishCount;
        }

        /// <summary>
        /// Loads story quests and daily task reward tiers from a StoryQuestSet. It then links every
        /// story quest to its predecessor and sorts the reward tiers. Other child tags are ignored.
        /// </summary>
        protected void LoadStoryBlock(SecurityElement element)
        {
            if (element.Tag != "StoryQuestSet")
            {
                return;
            }

            if (element.Children != null)
            {
                foreach (SecurityElement child in element.Children)
                {
                    switch (child.Tag)
                    {
                        case "Quest":
                            {
                                StoryQuest quest = StoryQuest.LoadQuest(child);
                                if (quest == null)
                                {
                                    // Inside the switch, continue moves to the next child of the
                                    // foreach.
                                    continue;
                                }

                                if (this.id_indexMap.ContainsKey(quest.ID))
                                {
                                    continue;
                                }

                                this.questList.Add(quest);
                                this.id_indexMap.Add(quest.ID, this.questList.Count - 1);
                                this.storyQuestList.Add(this.questList.Count - 1);
                                this.AddQuestActiveLevel(quest.ID, quest.ActiveLevel);
                                this.AddQuestInactiveLevel(quest.ID, quest.InactiveLevel);
                            }

                            break;
                        case "DailyTaskReward":
                            {
                                // DailyTaskReward.Load never returns null, so every
                                // DailyTaskReward child adds a tier, even one without rewards.
                                this.dailyTaskRewards.Add(DailyTaskReward.Load(child));
                            }
                            break;
                        default:
                            continue;
                    }
                }

                // Linking runs only after all quests of the block are loaded, so a predecessor
                // that appears later in the file is still found. The loop covers story quests from
                // earlier blocks too, and AddFollowQuest's duplicate check keeps each follower
                // listed once. Quests with PrevQuestID 0 or pointing at themselves are skipped.
                foreach (int questIndex in this.storyQuestList)
                {
                    StoryQuest quest = this.questList[questIndex] as StoryQuest;

                    if (quest.PrevQuestID == 0)
                    {
                        continue;
                    }

                    if (quest.PrevQuestID == quest.ID)
                    {
                        continue;
                    }

                    // The predecessor can be any StoryQuest already in questList, including an
                    // achievement loaded earlier. An ID that is missing or belongs to another kind
                    // gives null, and the link is skipped.
                    StoryQuest prevQuest = this.GetStoryQuestByID(quest.PrevQuestID);
                    if (prevQuest == null)
                    {
                        continue;
                    }

                    prevQuest.AddFollowQuest(quest.ID);
                }
            }
            // Sorts after every StoryQuestSet block, including one without children. Tiers from
            // several blocks therefore end up merged in ascending order.
            this.dailyTaskRewards.Sort(CompareDailyTaskReward);
        }

        /// <summary>
        /// Loads achievements as StoryQuests into achievementList. They share id_indexMap with
        /// every other quest but are not added to the level maps.
        /// </summary>
        protected void LoadAchievementBlock(SecurityElement element)
        {
            if (element.Tag != "AchievementSet")
            {
                return;
            }

            if (element.Children != null)
            {
                foreach (SecurityElement child in element.Children)
                {
                    StoryQuest quest = StoryQuest.LoadQuest(child);

                    // A quest whose Type attribute is not Achievement is dropped here, even if it
                    // parsed correctly.
                    if (quest == null || quest.Type != _Type.Achievement)
                    {
                        continue;
                    }

                    if (this.id_indexMap.ContainsKey(quest.ID))
                    {
                        continue;
                    }

                    this.questList.Add(quest);
                    this.id_indexMap.Add(quest.ID, this.questList.Count - 1);
                    this.achievementList.Add(this.questList.Count - 1);

                }
            }
        }

        public int GetAchievementCount()
        {
            return this.achievementList.Count;
        }

        public StoryQuest GetAchievementByIndex(int idx)
        {
            return this.questList[this.achievementList[idx]] as StoryQuest;
        }

        public StoryQuest GetAchievementByID(int id)
        {
            return this.GetQuestByID(id) as StoryQuest;
        }

        /// <summary>
        /// Called by LoadNoviceBlock only for "Quest" children, so no tag check is made here. The
        /// quest is fully loaded before the duplicate check, and a duplicate is discarded.
        /// </summary>
        protected void LoadNoviceQuest(SecurityElement element)
        {
            NoviceQuest quest = new NoviceQuest();
            quest.Load(element);

            if (this.id_indexMap.ContainsKey(quest.ID))
            {
                return;
            }

            this.questList.Add(quest);
            this.id_indexMap.Add(quest.ID, this.questList.Count - 1);
            this.noviceQuestList.Add(this.questList.Count - 1);
        }

        public int GetNoviceQuestCount()
        {
            return this.noviceQuestList.Count;
        }

        public NoviceQuest GetNoviceQuestByIndex(int idx)
        {
            return this.questList[this.noviceQuestList[idx]] as NoviceQuest;
        }

        /// <summary>
        /// Returns null for an unknown ID or for one that belongs to a quest of another kind.
        /// </summary>
        public NoviceQuest GetNoviceQuestByID(int id)
        {
            if (!this.id_indexMap.ContainsKey(id))
            {
                return null;
            }

            return this.questList[this.id_indexMap[id]] as NoviceQuest;
        }

        /// <summary>
        /// Drops a null setting and any setting whose type is already present, so the first setting
        /// of each type is the one kept.
        /// </summary>
        protected void LoadGameContentSetting(SecurityElement element)
        {
            GameContentSetting setting = GameContentSetting.Load(element);
            if (setting == null)
            {
                return;
            }

            if (this.gameContentSetting_type_idxMap.ContainsKey(setting.Type))
            {
                return;
            }

            this.gameContentSettingList.Add(setting);
            this.gameContentSetting_type_idxMap.Add(setting.Type, this.gameContentSettingList.Count - 1);
        }

        /// <summary>
        /// The "Came" in these method names is kept as is; all three read the GameContentSetting
        /// collection.
        /// </summary>
        public int GetCameContentSettingCount()
        {
            return this.gameContentSettingList.Count;
        }

        public GameContentSetting GetCameContentSettingByIndex(int idx)
        {
            return this.gameContentSettingList[idx];
        }

        public GameContentSetting GetCameContentSettingByType(int type)
        {
            if (!this.gameContentSetting_type_idxMap.ContainsKey(type))
            {
                return null;
            }

            return this.gameContentSettingList[this.gameContentSetting_type_idxMap[type]];
        }

        /// <summary>
        /// Public, unlike the quest block loaders. It returns without change for a non-RivalList
        /// tag and does not check for duplicate IDs.
        /// </summary>
        public void LoadRivalList(SecurityElement element)
        {
            RivalList setting = RivalList.Load(element);
            if (setting == null)
            {
                return;
            }

            this.rivalsList.Add(setting);
        }

        public int GetRivalListCount()
        {
            return this.rivalsList.Count;
        }

        public RivalList GetRivalListByIndex(int idx)
        {
            return this.rivalsList[idx];
        }

        public RivalList GetRivalListByID(int id)
        {
            foreach (RivalList config in this.rivalsList)
            {
                if (config.ID == id)
                {
                    return config;
                }
            }

            return null;
        }

        /// <summary>
        /// Appends a CombatRecord, with no duplicate-ID check. A null result from CombatRecord.Load
        /// (wrong tag) is ignored.
        /// </summary>
        public void LoadCombarRecord(SecurityElement element)
        {
            CombatRecord setting = CombatRecord.Load(element);
            if (setting == null)
            {
                return;
            }

            this.combatRecordList.Add(setting);
        }

        public int GetCombatRecordCount()
        {
            return this.combatRecordList.Count;
        }

        public CombatRecord GetCombatRecordByIndex(int idx)
        {
            return this.combatRecordList[idx];
        }

        /// <summary>
        /// A linear search that returns the first record with the ID, or null.
        /// </summary>
        public CombatRecord GetCombatRecordByID(int id)
        {
            foreach (CombatRecord config in this.combatRecordList)
            {
                if (config.ID == id)
                {
                    return config;
                }
            }

            return null;
        }

        /// <summary>
        /// Appends a RaffledEquipment entry, with no duplicate-ID check. A null result from
        /// RaffledEquipment.Load (wrong tag) is ignored.
        /// </summary>
        public void LoadRaffledEquipment(SecurityElement element)
        {
            RaffledEquipment setting = RaffledEquipment.Load(element);
            if (setting == null)
            {
                return;
            }

            this.raffledEquipmentList.Add(setting);
        }

        public int GetRaffledEquipmentCount()
        {
            return this.raffledEquipmentList.Count;
        }

        public RaffledEquipment GetRaffledEquipmentByIndex(int idx)
        {
            return this.raffledEquipmentList[idx];
        }

        public RaffledEquipment GetRaffledEquipmentByID(int id)
        {
            foreach (RaffledEquipment config in this.raffledEquipmentList)
            {
                if (config.ID == id)
                {
                    return config;
                }
            }

            return null;
        }

        /// <summary>
        /// Routes each child of a NoviceQuestSet by tag: quests, game content settings, rival
        /// lists, combat records and raffled equipment. Other tags fall through the switch and are
        /// ignored.
        /// </summary>
        protected void LoadNoviceBlock(SecurityElement element)
        {
            if (element.Tag != "NoviceQuestSet")
            {
                return;
            }

            if (element.Children != null)
            {
                foreach (SecurityElement child in element.Children)
                {
                    switch (child.Tag)
                    {
                        case "Quest":
                            this.LoadNoviceQuest(child);
                            break;

                        case "GameContentSetting":
                            this.LoadGameContentSetting(child);
                            break;
                        case "RivalList":
                            this.LoadRivalList(child);
                            break;

                        case "CombatRecord":
                            this.LoadCombarRecord(child);
                            break;

                        case "RaffledEquipment":
                            this.LoadRaffledEquipment(child);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Entry point. It does nothing unless the tag is "QuestConfig", then hands each known
        /// block to its loader in document order. Because id_indexMap is shared across blocks, that
        /// order decides which quest keeps a duplicated ID. Calling Load again appends to the
        /// existing data instead of replacing it.
        /// </summary>
        public override void Load(SecurityElement element)
        {
            if (element.Tag != "QuestConfig")
            {
                return;
            }

            if (element.Children != null)
            {
                foreach (SecurityElement child in element.Children)
                {
                    switch (child.Tag)
                    {
                        case "DailyRewardQuestSet":
                            this.LoadDailyRewardBlock(child);
                            break;

                        case "NoviceDailyRewardQuestSet":
                            this.LoadNoviceDailyRewardBlock(child);
                            break;

                        case "JobQuestSet":
                            this.LoadJobBlock(child);
                            break;

                        case "StoryQuestSet":
                            this.LoadStoryBlock(child);
                            break;
                        case "AchievementSet":
                            this.LoadAchievementBlock(child);
                            break;
                        case "NoviceQuestSet":
                            this.LoadNoviceBlock(child);
                            break;

                        default:
                            break;
                    }
                }
            }
        }

        public int GetQuestCount()
        {
            return this.questList.Count;
        }

        /// <summary>
        /// Indexes the shared list of all kinds in load order. Only call it with idx below
        /// GetQuestCount().
        /// </summary>
        public Quest GetQuestByIndex(int idx)
        {
            return this.questList[idx];
        }

        /// <summary>
        /// Returns the quest of any kind with the ID, or null if no quest with that ID was
        /// accepted.
        /// </summary>
        public Quest GetQuestByID(int id)
        {
            if (!this.id_indexMap.ContainsKey(id))
            {
                return null;
            }

            return this.questList[this.id_indexMap[id]];
        }

        /// <summary>
        /// Level 0 is never stored. The quest ID, not its position, is appended, so a level can
        /// list several quests in the order they were loaded.
        /// </summary>
        private void AddQuestActiveLevel(int questID, int level)
        {
            if (level == 0)
            {
                return;
            }

            if (!this.activeQuestIDListByLevel.ContainsKey(level))
            {
                this.activeQuestIDListByLevel.Add(level, new List<int>());
            }

            this.activeQuestIDListByLevel[level].Add(questID);
        }

        /// <summary>
        /// Returns 0 for a level with no quests, so callers can loop without checking the key
        /// first.
        /// </summary>
        public int GetQuestCountByActiveLevel(int level)
        {
            if (!this.activeQuestIDListByLevel.ContainsKey(level))
            {
                return 0;
            }

            return this.activeQuestIDListByLevel[level].Count;
        }

        /// <summary>
        /// Returns null for a level with no entry. Within an existing level, idx is not
        /// bounds-checked, so keep it below GetQuestCountByActiveLevel(level).
        /// </summary>
        public Quest GetQuestByActiveLevel(int level, int idx)
        {
            if (!this.activeQuestIDListByLevel.ContainsKey(level))
            {
                return null;
            }

            return this.GetQuestByID(this.activeQuestIDListByLevel[level][idx]);
        }

        /// <summary>
        /// Collects the NormalQuests that became active at any level from 1 up to level and are
        /// still active at level, meaning InactiveLevel is strictly greater. A quest active at 3
        /// and inactive at 10 is returned for level 5, but not for level 10, because 10 &gt; 10 is
        /// false. Non-NormalQuest IDs are skipped. The result is a new list grouped by ascending
        /// active level.
        /// </summary>
        public List<Quest> GetAllActiveLevelQuest(int level)
        {
            List<Quest> questList = new List<Quest>();

            for (int lv = 1; lv <= level; ++lv)
            {
                int count = this.GetQuestCountByActiveLevel(lv);
                for (int i = 0; i < count; ++i)
                {
                    NormalQuest quest = this.GetQuestByActiveLevel(lv, i) as NormalQuest;
                    if (quest == null)
                    {
                        continue;
                    }

                    // A quest whose InactiveLevel was left at 0 fails this test for every level of
                    // 1 or more, so it is never returned here.
                    if (quest.InactiveLevel > level)
                    {
                        questList.Add(quest);
                    }
                }
            }

            return questList;
        }

        /// <summary>
        /// Mirrors AddQuestActiveLevel for the inactive map, including skipping level 0.
        /// </summary>
        private void AddQuestInactiveLevel(int questID, int level)
        {
            if (level == 0)
            {
                return;
            }

            if (!this.inactiveQuestIDListByLevel.ContainsKey(level))
            {
                this.inactiveQuestIDListByLevel.Add(level, new List<int>());
            }

            this.inactiveQuestIDListByLevel[level].Add(questID);
        }

        public int GetQuestCountByInactiveLevel(int level)
        {
            if (!this.inactiveQuestIDListByLevel.ContainsKey(level))
            {
                return 0;
            }

            return this.inactiveQuestIDListByLevel[level].Count;
        }

        /// <summary>
        /// Returns null for a level with no entry. Within an existing level, idx is not
        /// bounds-checked, so keep it below GetQuestCountByInactiveLevel(level).
        /// </summary>
        public Quest GetQuestByInactiveLevel(int level, int idx)
        {
            if (!this.inactiveQuestIDListByLevel.ContainsKey(level))
            {
                return null;
            }

            return this.GetQuestByID(this.inactiveQuestIDListByLevel[level][idx]);
        }
    }
}
