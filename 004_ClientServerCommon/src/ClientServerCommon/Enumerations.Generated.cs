/*
 * Defines integer code sets shared by client and server, and in every class 0 is Unknown. Twelve
 * classes inherit TypeNameContainer closed over themselves and expose a static Initialize. That
 * method passes each non-zero constant's identifier as a string, together with its value, to
 * RegisterType. Initialize folds every RegisterType result into one flag and returns it, so a
 * caller learns whether the whole set registered. _ChatType and _ClientPlatformType are bare
 * constants with no base class and no registration. None of the Initialize methods registers
 * Unknown.
 */
namespace ClientServerCommon
{
    /// <summary>
    /// Each class passes itself as the type argument of TypeNameContainer. C# keeps static fields
    /// separately per closed generic type, so any static state behind RegisterType exists once per
    /// code set. Equal values such as 1 in different sets therefore live in separate registries.
    /// </summary>
    public class _LostCastleMsgType : TypeNameContainer<_LostCastleMsgType>
    {
        public const int Unknown = 0;
        
        public const int LOST_CASTLE_BY_OTHERS = 1;
        
        public const int LOST_CASTLE_BY_OVER_LEVEL = 2;
        
        /// <summary>
        /// Uses &amp;= on bools, which does not short-circuit, so the second RegisterType call
        /// still runs after the first returns false. The result is true only when both calls
        /// returned true.
        /// </summary>
        public static bool Initialize()
        {
            bool success = true;
            success &= TypeNameContainer<_LostCastleMsgType>.RegisterType("LOST_CASTLE_BY_OTHERS", 1);
            success &= TypeNameContainer<_LostCastleMsgType>.RegisterType("LOST_CASTLE_BY_OVER_LEVEL", 2);
            return success;
        }
    }
    
    public class _CombatResultType : TypeNameContainer<_CombatResultType>
    {
        public const int Unknown = 0;
        
        public const int Win = 1;
        
        public const int Lose = 2;
        
        /// <summary>
        /// Registers Win as 1 and Lose as 2, while a result of 0 stays Unknown with no name entry.
        /// </summary>
        public static bool Initialize()
        {
            bool success = true;
            success &= TypeNameContainer<_CombatResultType>.RegisterType("Win", 1);
            success &= TypeNameContainer<_CombatResultType>.RegisterType("Lose", 2);
            return success;
        }
    }
    
    public class _InviteOutGameFriendType : TypeNameContainer<_InviteOutGameFriendType>
    {
        public const int Unknown = 0;
        
        public const int Facebook = 1;
        
        public const int Email = 2;
        
        public const int SMSMessage = 3;
        
        /// <summary>
        /// Makes three registrations, one per non-zero constant. The string passed to each matches
        /// the constant's identifier, the same convention every Initialize in this file follows.
        /// </summary>
        public static bool Initialize()
        {
            bool success = true;
            success &= TypeNameContainer<_InviteOutGameFriendType>.RegisterType("Facebook", 1);
            success &= TypeNameContainer<_InviteOutGameFriendType>.RegisterType("Email", 2);
            success &= TypeNameContainer<_InviteOutGameFriendType>.RegisterType("SMSMessage", 3);
            return success;
        }
    }
    
    /// <summary>
    /// Screen identifiers fall into two ranges: 1 to 3 for names starting with UIDlg, and 1000 to
    /// 1021 for the home scene and names starting with UIPnl. A new screen needs both a constant
    /// and a RegisterType line in Initialize.
    /// </summary>
    public class _UIType : TypeNameContainer<_UIType>
    {
        public const int Unknown = 0;
        
        public const int UIDlgOppStart = 1;
        
        public const int UIDlgProfile = 2;
        
        public const int UIDlgUnionMonster = 3;
        
        /// <summary>
        /// The second range starts at 1000, leaving 4 to 999 unused between the two blocks.
        /// </summary>
        public const int UIHomeScene = 1000;
        
        public const int UIPnlArenaPageResult = 1001;
        
        public const int UIPnlDungeonMap_Normal = 1002;
        
        public const int UIPnlDungeonMap_Hero = 1003;
        
        public const int UIPnlFans = 1004;
        
        public const int UIPnlFriends = 1005;
        
        public const int UIPnlInventory_Equipment = 1006;
        
        public const int UIPnlInventory_Item = 1007;
        
        public const int UIPnlInventory_Other = 1008;
        
        public const int UIPnlMagicMirror = 1009;
        
        public const int UIPnlMessageBattle = 1010;
        
        public const int UIPnlOpponents = 1011;
        
        public const int UIPnlPassMap = 1012;
        
        public const int UIPnlQuestPageGoal = 1013;
        
        public const int UIPnlQuestPageJob = 1014;
        
        public const int UIPnlRank = 1015;
        
        public const int UIPnlShop = 1016;
        
        public const int UIPnlSlave = 1017;
        
        public const int UIPnlUnion = 1018;
        
        public const int UIPnlWpnChangeQuality = 1019;
        
        public const int UIPnlWpnInherit = 1020;
        
        public const int UIPnlWpnStrengthen = 1021;
        
        /// <summary>
        /// Registers the screens using literal values rather than the constant names. Renumbering a
        /// constant above therefore needs the same change made by hand here.
        /// </summary>
        public static bool Initialize()
        {
            bool success = true;
            success &= TypeNameContainer<_UIType>.RegisterType("UIDlgOppStart", 1);
            success &= TypeNameContainer<_UIType>.RegisterType("UIDlgProfile", 2);
            success &= TypeNameContainer<_UIType>.RegisterType("UIDlgUnionMonster", 3);
            success &= TypeNameContainer<_UIType>.RegisterType("UIHomeScene", 1000);
            success &= TypeNameContainer<_UIType>.RegisterType("UIPnlArenaPageResult", 1001);
            success &= TypeNameContainer<_UIType>.RegisterType("UIPnlDungeonMap_Normal", 1002);
            success &= TypeNameContainer<_UIType>.RegisterType("UIPnlDungeonMap_Hero", 1003);
            success &= TypeNameContainer<_UIType>.RegisterType("UIPnlFans", 1004);
            success &= TypeNameContainer<_UIType>.RegisterType("UIPnlFriends", 1005);
            success &= TypeNameContainer<_UIType>.RegisterType("UIPnlInventory_Equipment", 1006);
            success &= TypeNameContainer<_UIType>.RegisterType("UIPnlInventory_Item", 1007);
            success &= TypeNameContainer<_UIType>.RegisterType("UIPnlInventory_Other", 1008);
            success &= TypeNameContainer<_UIType>.RegisterType("UIPnlMagicMirror", 1009);
            success &= TypeNameContainer<_UIType>.RegisterType("UIPnlMessageBattle", 1010);
            success &= TypeNameContainer<_UIType>.RegisterType("UIPnlOpponents", 1011);
            success &= TypeNameContainer<_UIType>.RegisterType("UIPnlPassMap", 1012);
            success &= TypeNameContainer<_UIType>.RegisterType("UIPnlQuestPageGoal", 1013);
            success &= TypeNameContainer<_UIType>.RegisterType("UIPnlQuestPageJob", 1014);
            success &= TypeNameContainer<_UIType>.RegisterType("UIPnlRank", 1015);
            success &= TypeNameContainer<_UIType>.RegisterType("UIPnlShop", 1016);
            success &= TypeNameContainer<_UIType>.RegisterType("UIPnlRank", 1015);
            success &= TypeNameContainer<_UIType>.RegisterType("UIPnlSlave", 1017);
            success &= TypeNameContainer<_UIType>.RegisterType("UIPnlUnion", 1018);
            success &= TypeNameContainer<_UIType>.RegisterType("UIPnlWpnChangeQuality", 1019);
            success &= TypeNameContainer<_UIType>.RegisterType("UIPnlWpnInherit", 1020);
            success &= TypeNameContainer<_UIType>.RegisterType("UIPnlWpnStrengthen", 1021);
            return success;
        }
    }
    
    /// <summary>
    /// Statistic counters, where each _Daily code equals its base counter plus DailyFlag. That
    /// keeps the base id in the low 16 bits and sets bit 16 as the daily marker.
    /// </summary>
    public class _StatsType : TypeNameContainer<_StatsType>
    {
        /// <summary>
        /// 65536 is 1 &lt;&lt; 16. It is not registered itself and serves only as the offset added
        /// to form the _Daily codes.
        /// </summary>
        public const int DailyFlag = 65536;
        
        public const int Unknown = 0;
        
        public const int JobQuestDoCount = 1;
        
        public const int GoalQuestFinishedCount = 2;
        
        public const int AddFriendCount_InGame = 4;
        
        public const int PickupGoldCount = 5;
        
        public const int CatchingFollowerCount = 6;
        
        public const int WeaponBookCount = 7;
        
        public const int CombatWinCount = 8;
        
        public const int CombatLoseCount = 9;
        
        public const int MaxGoldCount = 10;
        
        public const int MaxCoinCount = 11;
        
        public const int MaxWeaponCount = 12;
        
        public const int CombatCount = 13;
        
        public const int MaxPlatformFriendCount = 14;
        
        public const int TotalStealingIncome = 15;
        
        public const int AchievementCount = 16;
        
        public const int CompletedPVELevelCount = 17;
        
        public const int GetDungeonMasterCount = 18;
        
        public const int DefeatDungeonChallengerCount = 19;
        
        public const int ArenaScoreCount = 20;
        
        public const int GoldWashCount = 21;
        
        /// <summary>
        /// Worked example: GoldWashCount 21 plus DailyFlag 65536 gives 65557, and 65557 &amp;
        /// 0xFFFF yields 21 again. The same holds for the other daily pairs, such as 22 and 65558,
        /// or 28 and 65564.
        /// </summary>
        public const int GoldWashCount_Daily = 65557;
        
        public const int BuyBattlePointCount = 22;
        
        public const int BuyBattlePointCount_Daily = 65558;
        
        public const int BuyQuestPointCount = 23;
        
        public const int BuyQuestPointCount_Daily = 65559;
        
        public const int NormalDungeonCount = 24;
        
        public const int NormalDungeonCount_Daily = 65560;
        
        public const int HeroDungeonCount = 25;
        
        public const int HeroDungeonCount_Daily = 65561;
        
        /// <summary>
        /// BuyCoinCount has no _Daily partner, so 65562 (26 plus the flag) is not defined.
        /// </summary>
        public const int BuyCoinCount = 26;
        
        public const int ResetSkillCount = 27;
        
        public const int ResetSkillCount_Daily = 65563;
        
        public const int GatherOtherFollowerWork = 28;
        
        public const int GatherOtherFollowerWork_Daily = 65564;
        
        /// <summary>
        /// Registers every counter except Unknown and DailyFlag, with each daily variant under its
        /// own name.
        /// </summary>
        public static bool Initialize()
        {
            bool success = true;
            // The first eight registrations pass literal values, so a change to any constant from
            // JobQuestDoCount to CombatLoseCount must be copied here by hand. From MaxGoldCount
            // on, the constant itself is passed and stays in step automatically.
            success &= TypeNameContainer<_StatsType>.RegisterType("JobQuestDoCount", 1);
            success &= TypeNameContainer<_StatsType>.RegisterType("GoalQuestFinishedCount", 2);
            success &= TypeNameContainer<_StatsType>.RegisterType("AddFriendCount_InGame", 4);
            success &= TypeNameContainer<_StatsType>.RegisterType("PickupGoldCount", 5);
            success &= TypeNameContainer<_StatsType>.RegisterType("CatchingFollowerCount", 6);
            success &= TypeNameContainer<_StatsType>.RegisterType("WeaponBookCount", 7);
            success &= TypeNameContainer<_StatsType>.RegisterType("CombatWinCount", 8);
            success &= TypeNameContainer<_StatsType>.RegisterType("CombatLoseCount", 9);
            success &= TypeNameContainer<_StatsType>.RegisterType("MaxGoldCount", MaxGoldCount);
            success &= TypeNameContainer<_StatsType>.RegisterType("MaxCoinCount", MaxCoinCount);
            success &= TypeNameContainer<_StatsType>.RegisterType("MaxWeaponCount", MaxWeaponCount);
            success &= TypeNameContainer<_StatsType>.RegisterType("CombatCount", CombatCount);
            success &= TypeNameContainer<_StatsType>.RegisterType("MaxPlatformFriendCount", MaxPlatformFriendCount);
            success &= TypeNameContainer<_StatsType>.RegisterType("TotalStealingIncome", TotalStealingIncome);
            success &= TypeNameContainer<_StatsType>.RegisterType("AchievementCount", AchievementCount);
            success &= TypeNameContainer<_StatsType>.RegisterType("CompletedPVELevelCount", CompletedPVELevelCount);
            success &= TypeNameContainer<_StatsType>.RegisterType("GetDungeonMasterCount", GetDungeonMasterCount);
            success &= TypeNameContainer<_StatsType>.RegisterType("DefeatDungeonChallengerCount", DefeatDungeonChallengerCount);
            success &= TypeNameContainer<_StatsType>.RegisterType("ArenaScoreCount", ArenaScoreCount);
            success &= TypeNameContainer<_StatsType>.RegisterType("GoldWashCount", GoldWashCount);
            success &= TypeNameContainer<_StatsType>.RegisterType("GoldWashCount_Daily", GoldWashCount_Daily);
            success &= TypeNameContainer<_StatsType>.RegisterType("BuyBattlePointCount", BuyBattlePointCount);
            success &= TypeNameContainer<_StatsType>.RegisterType("BuyBattlePointCount_Daily", BuyBattlePointCount_Daily);
            success &= TypeNameContainer<_StatsType>.RegisterType("BuyQuestPointCount", BuyQuestPointCount);
            success &= TypeNameContainer<_StatsType>.RegisterType("BuyQuestPointCount_Daily", BuyQuestPointCount_Daily);
            success &= TypeNameContainer<_StatsType>.RegisterType("NormalDungeonCount", NormalDungeonCount);
            success &= TypeNameContainer<_StatsType>.RegisterType("NormalDungeonCount_Daily", NormalDungeonCount_Daily);
            success &= TypeNameContainer<_StatsType>.RegisterType("HeroDungeonCount", HeroDungeonCount);
            success &= TypeNameContainer<_StatsType>.RegisterType("HeroDungeonCount_Daily", HeroDungeonCount_Daily);
            success &= TypeNameContainer<_StatsType>.RegisterType("BuyCoinCount", BuyCoinCount);
            success &= TypeNameContainer<_StatsType>.RegisterType("ResetSkillCount", ResetSkillCount);
            success &= TypeNameContainer<_StatsType>.RegisterType("ResetSkillCount_Daily", ResetSkillCount_Daily);
            success &= TypeNameContainer<_StatsType>.RegisterType("GatherOtherFollowerWork", GatherOtherFollowerWork);
            success &= TypeNameContainer<_StatsType>.RegisterType("GatherOtherFollowerWork_Daily", GatherOtherFollowerWork_Daily);
            return success;
        }
    }
    
    /// <summary>
    /// Context keys run from 1 to 12, and Initialize registers all twelve in ascending order under
    /// their constant names.
    /// </summary>
    public class _GameContextType : TypeNameContainer<_GameContextType>
    {
        public const int Unknown = 0;
        
        public const int RandomRivalList = 1;
        
        public const int UseCombatRecord = 2;
        
        public const int DefaultMainUIPage = 3;
        
        public const int ShowFunctionBarAsDefault = 4;
        
        public const int RaffleSpecificWeapon = 5;
        
        public const int SlaveWorkPage = 6;
        
        public const int NPCDataBattleID = 7;
        
        public const int NPCDataRobSlaveID = 8;
        
        public const int NpcDataIDRobGuildID = 9;
        
        public const int NpcBattleResult = 10;
        
        public const int DungeonID = 11;
        
        public const int IsDailyTaskAll = 12;
        
        /// <summary>
        /// The combined flag is false if any one of the twelve registrations returns false, and
        /// every call still runs regardless.
        /// </summary>
        public static bool Initialize()
        {
            bool success = true;
            success &= TypeNameContainer<_GameContextType>.RegisterType("RandomRivalList", 1);
            success &= TypeNameContainer<_GameContextType>.RegisterType("UseCombatRecord", 2);
            success &= TypeNameContainer<_GameContextType>.RegisterType("DefaultMainUIPage", 3);
            success &= TypeNameContainer<_GameContextType>.RegisterType("ShowFunctionBarAsDefault", 4);
            success &= TypeNameContainer<_GameContextType>.RegisterType("RaffleSpecificWeapon", 5);
            success &= TypeNameContainer<_GameContextType>.RegisterType("SlaveWorkPage", 6);
            success &= TypeNameContainer<_GameContextType>.RegisterType("NPCDataBattleID", 7);
            success &= TypeNameContainer<_GameContextType>.RegisterType("NPCDataRobSlaveID", 8);
            success &= TypeNameContainer<_GameContextType>.RegisterType("NpcDataIDRobGuildID", 9);
            success &= TypeNameContainer<_GameContextType>.RegisterType("NpcBattleResult", 10);
            success &= TypeNameContainer<_GameContextType>.RegisterType("DungeonID", 11);
            success &= TypeNameContainer<_GameContextType>.RegisterType("IsDailyTaskAll", 12);
            return success;
        }
    }
    
    /// <summary>
    /// Avatar kinds 1 to 4, with 0 left as Unknown.
    /// </summary>
    public class _AvatarType : TypeNameContainer<_AvatarType>
    {
        public const int Unknown = 0;
        
        public const int Player = 1;
        
        public const int Pet = 2;
        
        public const int NpcPlayer = 3;
        
        public const int Npc = 4;
        
        /// <summary>
        /// Registers all four non-zero kinds, returning false if any single call returns false.
        /// </summary>
        public static bool Initialize()
        {
            bool success = true;
            success &= TypeNameContainer<_AvatarType>.RegisterType("Player", 1);
            success &= TypeNameContainer<_AvatarType>.RegisterType("Pet", 2);
            success &= TypeNameContainer<_AvatarType>.RegisterType("NpcPlayer", 3);
            success &= TypeNameContainer<_AvatarType>.RegisterType("Npc", 4);
            return success;
        }
    }
    
    public class _TencentUserIdentityType : TypeNameContainer<_TencentUserIdentityType>
    {
        public const int Unknown = 0;
        
        public const int MemberLevel = 1;
        
        public const int SuperQQLevel = 2;
        
        public const int RedDiamondLevel = 3;
        
        public const int YellowDiamondLevel = 4;
        
        public const int BlueDiamondLevel = 5;
        
        /// <summary>
        /// Registers the five level kinds, 1 to 5, under names identical to their constants.
        /// </summary>
        public static bool Initialize()
        {
            bool success = true;
            success &= TypeNameContainer<_TencentUserIdentityType>.RegisterType("MemberLevel", 1);
            success &= TypeNameContainer<_TencentUserIdentityType>.RegisterType("SuperQQLevel", 2);
            success &= TypeNameContainer<_TencentUserIdentityType>.RegisterType("RedDiamondLevel", 3);
            success &= TypeNameContainer<_TencentUserIdentityType>.RegisterType("YellowDiamondLevel", 4);
            success &= TypeNameContainer<_TencentUserIdentityType>.RegisterType("BlueDiamondLevel", 5);
            return success;
        }
    }
    
    public class _CatchFollowerType : TypeNameContainer<_CatchFollowerType>
    {
        public const int Unknown = 0;
        
        public const int FromOtherPlayer = 1;
        
        public const int CatchFreePlayer = 2;
        
        public const int CatchImprisonedPlayer = 3;
        
        /// <summary>
        /// Registers the three catch codes, leaving 0 as Unknown with no entry.
        /// </summary>
        public static bool Initialize()
        {
            bool success = true;
            success &= TypeNameContainer<_CatchFollowerType>.RegisterType("FromOtherPlayer", 1);
            success &= TypeNameContainer<_CatchFollowerType>.RegisterType("CatchFreePlayer", 2);
            success &= TypeNameContainer<_CatchFollowerType>.RegisterType("CatchImprisonedPlayer", 3);
            return success;
        }
    }
    
    public class _SkillType : TypeNameContainer<_SkillType>
    {
        public const int Unknown = 0;
        
        public const int WeaponSkill = 1;
        
        public const int PlayerSkill = 2;
        
        public const int GuildSkill = 3;
        
        public const int UseItem = 4;
        
        /// <summary>
        /// Registers the four skill codes 1 to 4 in order, with the combined flag working as in the
        /// other sets.
        /// </summary>
        public static bool Initialize()
        {
            bool success = true;
            success &= TypeNameContainer<_SkillType>.RegisterType("WeaponSkill", 1);
            success &= TypeNameContainer<_SkillType>.RegisterType("PlayerSkill", 2);
            success &= TypeNameContainer<_SkillType>.RegisterType("GuildSkill", 3);
            success &= TypeNameContainer<_SkillType>.RegisterType("UseItem", 4);
            return success;
        }
    }
    
    /// <summary>
    /// Unlike the sets above, this class has no base class and no Initialize, so nothing registers
    /// names for its codes.
    /// </summary>
    public class _ChatType
    {
        public const int Unknown = 0;
        
        public const int PrivateChat = 1;
        
        public const int WorldChat = 2;
        
        public const int GuildChat = 3;
    }
    
    /// <summary>
    /// Has the same shape as _ChatType: constants only, with no name registration.
    /// </summary>
    public class _ClientPlatformType
    {
        public const int Unknown = 0;
        
        public const int iPhone = 1;
        
        public const int Andriod = 2;
        
        public const int Web = 3;
    }
    
    public class _ProficientTrainingType : TypeNameContainer<_ProficientTrainingType>
    {
        public const int Unknown = 0;
        
        public const int Type1 = 1;
        
        public const int Type2 = 2;
        
        public const int Type3 = 3;
        
        public const int Type4 = 4;
        
        public const int Type5 = 5;
        
        /// <summary>
        /// Registers Type1 to Type5 as 1 to 5, and each identifier differs from its value only by
        /// the Type prefix.
        /// </summary>
        public static bool Initialize()
        {
            bool success = true;
            success &= TypeNameContainer<_ProficientTrainingType>.RegisterType("Type1", 1);
            success &= TypeNameContainer<_ProficientTrainingType>.RegisterType("Type2", 2);
            success &= TypeNameContainer<_ProficientTrainingType>.RegisterType("Type3", 3);
            success &= TypeNameContainer<_ProficientTrainingType>.RegisterType("Type4", 4);
            success &= TypeNameContainer<_ProficientTrainingType>.RegisterType("Type5", 5);
            return success;
        }
    }
    
    /// <summary>
    /// Proficiency kinds that include a negative catch-all value. This is the only set whose
    /// registrations also carry a text key.
    /// </summary>
    public class _EquipmentProficientType : TypeNameContainer<_EquipmentProficientType>
    {
        public const int Unknown = 0;
        
        public const int Piercing = 1;
        
        public const int Bludgeoning = 2;
        
        public const int Slashing = 3;
        
        /// <summary>
        /// All is -1, which lies below every specific kind and Unknown, so it cannot clash with any
        /// of them.
        /// </summary>
        public const int All = -1;
        
        public static bool Initialize()
        {
            // Called before any RegisterType, so the section name it sets is already in place when
            // the keyed registrations below run.
            TypeNameContainer<_EquipmentProficientType>.SetTextSectionName("UI");
            bool success = true;
            // The third argument is the text key for this kind, formed as UI_Proficient_ followed
            // by the constant's identifier.
            success &= TypeNameContainer<_EquipmentProficientType>.RegisterType("Piercing", 1, "UI_Proficient_Piercing");
            success &= TypeNameContainer<_EquipmentProficientType>.RegisterType("Bludgeoning", 2, "UI_Proficient_Bludgeoning");
            success &= TypeNameContainer<_EquipmentProficientType>.RegisterType("Slashing", 3, "UI_Proficient_Slashing");
            // All is registered with only a name and value, without the text key the three
            // specific kinds receive.
            success &= TypeNameContainer<_EquipmentProficientType>.RegisterType("All", -1);
            return success;
        }
    }
}
