/*
 * Keeps the client's cached state for one session as a lazily created singleton. That state covers
 * the local player and other cached players, plus friends, chat, combat messages, rankings,
 * tournaments, dungeons, guild data and shop goods. Server data arrives through the property
 * setters and Add methods, and the setters often sort, trim or count new entries as they store it.
 * PlayerData objects are keyed by avatar ID, and MyPlayer looks up the one whose ID equals the
 * stored account ID. Most instance helpers therefore expect AddPlayer to have run for that ID
 * first. InitializeAvatarData and the CalculateAttributes overloads rebuild facade, weapon and
 * avatar attributes and battle power from configuration through CommonAlgorithm. ClearAllData
 * resets much of the state when the client returns to its first screen.
 */
using System;
using System.Globalization;
using System.Collections;
using System.Collections.Generic;
using WeldaNix;
using WeldaNix.ClientClass;
using WeldaNix.ClientHelper;
using ClientServerCommon;
using QuestEvent = ClientServerCommon.QuestSystem.QuestEvent;
using UnityEngine;

/// <summary>
/// Instance members mostly work on the local player through MyPlayer or Inst.MyPlayer, so they
/// expect that player to be cached already. The static helpers take the avatar or player as a
/// parameter instead.
/// </summary>
public class PlayerCache
{
    /// <summary>
    /// Starts as true and is only changed through CanSkipFight; ClearAllData does not reset it, so
    /// the value carries over between sessions.
    /// </summary>
    private bool canSkipFight = true;
    
    public PlayerCache()
    {
    }

    /// <summary>
    /// The single instance is created on the first read of Inst, and every later read returns that
    /// same object. The public constructor still lets other code build separate instances that do
    /// not share this state.
    /// </summary>
    public static PlayerCache Inst
    {
        get
        {
            if (sInst == null)
            {
                sInst = new PlayerCache();
            }
            return sInst;
        }
    }

    /// <summary>
    /// 进入游戏场景第一个界面时（如Logo或者第一个登陆界面）清理数据
    /// </summary>
    public void ClearAllData()
    {
        // A fresh GameContext drops every flag held by the old one, such as NeedQueryFacadeGoods.
        // The GameContext property returns the new instance from then on.
        gameContext = new GameContext();

        loginTimeSinceStartup = 0;
        loginType = 0;

        myAccountId = 0;
        myAccountName = string.Empty;
        myDisplayName = string.Empty;
        // Emptying plyDct removes the local player too, so MyPlayer returns null until AddPlayer
        // caches that avatar again.
        plyDct.Clear();

        // goodsList is set to null rather than emptied. GetGoodsByItemID and GetGoodsByID check
        // for null, but ReplaceFacadeGoods expects GoodsList to be assigned again before it runs.
        goodsList = null;

        friendList.Clear();
        pendingFriendList.Clear();

        followerList.Clear();

        combatMessageList.Clear();
        // These counters are recomputed the next time CombatMessageList or ChatMessageDict is
        // assigned.
        newBattleMessageCount = 0;

        castleLostMsgType = 0;

        chatMessageDict.Clear();
        worldChatMessageList.Clear();

        newSlaveFleeMessageCount = 0;
        newFailMessageCount = 0;
        newPrivateMessageCount = 0;

        queryTournamentDataTimes = 0;

        announcementList.Clear();

        worldwidePowerRankList.Clear();
        worldwideWinCountRankList.Clear();
        worldwidePVERankList.Clear();

        // Show events already queued, such as the popups AddPlayer enqueues, are discarded along
        // with the cached data.
        GameMain.Inst.GetSysModule<SysUIEnv>().ClearShowEventsList();

        // Not everything is reset here. The dungeon, dungeon master, guild chat, system message,
        // union message and weapon book lists keep their contents, as do unionRankList,
        // worldwideArenaRankList and most scalar tournament fields.
        tournamentEndList.Clear();
        tournamentDic.Clear();
    }

    /// <summary>
    /// Holds the login moment as milliseconds since application start, and TimeSinceLoginTime
    /// subtracts it from the current time. Follower reward timing depends on it through
    /// TimeSinceLoginTime.
    /// </summary>
    public int LoginTimeSinceStartup
    {
        get
        {
            return loginTimeSinceStartup;
        }
        set
        {
            loginTimeSinceStartup = value;
        }
    }

    /// <summary>
    /// 从登录成功开始算起，获取经过的时间，单位为：毫秒
    /// </summary>
    public int TimeSinceLoginTime
    {
        get
        {
            // The current realtime is converted from seconds to milliseconds before the login
            // moment is subtracted. Example: a login at 5000 ms and a realtime of 12.5 s give
            // 12500 - 5000 = 7500 ms.
            return (int)(TimeEx.realtimeSinceStartup * 1000) - loginTimeSinceStartup;
        }
    }

    public bool CanSkipFight
    {
        get
        {
            return canSkipFight;
        }
        set
        {
            canSkipFight = value;
        }
    }

    public int LoginType
    {
        set
        {
            loginType = value;
        }

        get
        {
            return loginType;
        }
    }

    /// <summary>
    /// Returns null for an avatar ID that is not cached, and MyPlayer relies on that to report a
    /// missing local player.
    /// </summary>
    public PlayerData GetPlayerByAvtID(int avtID)
    {
        if (plyDct.ContainsKey(avtID))
            return plyDct[avtID];
        return null;
    }

    public bool AddPlayer(PlayerData playerData)
    {
        // An avatar that is already cached is rejected. The existing PlayerData stays as it is and
        // is not re-initialized.
        if (plyDct.ContainsKey(playerData.AvatarData.AvatarID))
            return false;
        plyDct[playerData.AvatarData.AvatarID] = playerData;

        // Initialization has to follow the insert. The own-avatar checks below read MyPlayer,
        // which finds the player through plyDct, and they read OverdueFacade, which
        // InitializeAvatarData fills.
        InitializeAvatarData(playerData.AvatarData);

        // 自动弹出日冠界面
        if (playerData.AvatarData.AvatarID == MyAvatarId)
        {
            SysUIEnv sysUIEnv = GameMain.Inst.GetSysModule<SysUIEnv>();
            // The daily reward popup is queued only when ContinuedLoginDays is not negative and
            // the SocialUnit level has reached the unlock level of the DailyReward content
            // setting. LocalAvatarGainExp repeats the same test after a level up.
            if (MyPlayer.ContinuedLoginDays >= 0 && MyPlayer.AvatarData.SocialUnit.Level >= ClientServerCommon.ConfigDatabase.questConfig.GetCameContentSettingByType(ClientServerCommon.QuestConfig.GameContentSetting._Type.DailyReward).UnlockLevel)
            {
                sysUIEnv.AddShowEvent(new ShowDailyRewardUIEvent(null));
            }

            // 如果有过期时装则弹出提示框
            if (Inst.MyPlayer.AvatarData.OverdueFacade.Count > 0)
            {
                // The dialog's message includes the number of overdue facades. Its OK button calls
                // GoToBuyFacades, and its second button carries the cancel text. The dialog is
                // queued as a show event and not shown right away.
                UIDlgMessage.ShowData msgData = new UIDlgMessage.ShowData();
                msgData.useButton2 = true;
                msgData.button2Text = ConfigDatabase.stringsConfig.GetString("Code_Facade_reBuy", "UIRebuyDlg_Text_Cancel");   
                msgData.swClsBtn = true;
                msgData.title = ConfigDatabase.stringsConfig.GetString("Code_Facade_reBuy", "UIRebuyDlg_Text_Title_Rebuy");
                msgData.message = string.Format(ConfigDatabase.stringsConfig.GetString("Code_Facade_reBuy", "UIRebuyDlg_Text_Message"),
                                            PlayerCache.Inst.MyPlayer.AvatarData.OverdueFacade.Count);
                msgData.OKCallback = GoToBuyFacades;
                msgData.OKText = ConfigDatabase.stringsConfig.GetString("Code_Facade_reBuy", "UIRebuyDlg_Text_Buy");
                sysUIEnv.AddShowEvent(new ShowDlgMessageUIEvent(msgData));
            }
        }
        return true;
    }

    /// <summary>
    /// Returns false when the avatar was not cached. Only the dictionary entry is removed, and
    /// nothing else refers to the PlayerData here.
    /// </summary>
    public bool DelPlayer(int avtID)
    {
        return plyDct.Remove(avtID);
    }

    /// <summary>
    /// 统一对外发送的玩家名格式
    /// </summary>
    public static string GetPlayerName(SocialUnit player)
    {
        // Robot and tutorial units get the display name from the NPC string table when a string
        // exists under their KodName. Otherwise they fall through to the same rule as real
        // players.
        if (player.AvatarType == SocialUnit.AVATAR_TYPE_ROBOT ||
            player.AvatarType == SocialUnit.AVATAR_TYPE_TUTORIAL)
        {
            //对于最终的npc显示做转换
            if (ConfigDatabase.stringsConfig.HasString("NPC", player.KodName))
            {
                return ConfigDatabase.stringsConfig.GetString("NPC", player.KodName);
            }
        }
        // A non-empty ThirdPartyName is preferred, and KodName is used when ThirdPartyName is
        // empty.
        return (player.ThirdPartyName != string.Empty ? player.ThirdPartyName : player.KodName);
    }

    /// <summary>
    /// 统一对外发送的玩家名格式
    /// </summary>
    public static string GetPlayerName(MiniSocialUnit player)
    {
        // Unlike the SocialUnit overload, there is no NPC table lookup, so robot units shown
        // through a MiniSocialUnit keep their raw names.
        return (player.ThirdPartyName != string.Empty ? player.ThirdPartyName : player.KodName);
    }

    /// <summary>
    /// 统一对外发送的玩家Id格式
    /// </summary>
    public static string GetPlayerNameID(SocialUnit player)
    {
        //当平台为qq时 返回openid
        if (player.AccountType == SocialUnit.ACCOUNT_TYPE_QQ)
        {
            // QQ accounts are identified by their ThirdPartyAccount converted to a string. Every
            // other account type uses KodName.
            return player.ThirdPartyAccount.ToString();
        }
        return player.KodName;
    }

    public List<Weapon> GetEquippedWeapons()
    {
        // EquippedWeapons can also hold other equipment types, so the loop keeps only entries
        // whose configured EquipmentType is Weapon. The result is a new list, and the avatar's own
        // list is left unchanged.
        List<Weapon> weaponList = new List<Weapon>();
        foreach (Weapon weapon in MyPlayer.AvatarData.EquippedWeapons)
        {
            if (ConfigDatabase.equipmentConfig.GetEquipmentByID(weapon.WeaponID).EquipmentType 
                == EquipmentConfig._EquipmentType.Weapon)
                weaponList.Add(weapon);
        }
        return weaponList;
    }

    /// <summary>
    /// Stores the local account's ID, which ClearAllData resets to 0.
    /// </summary>
    public int MyAccountId
    {
        set
        {
            myAccountId = value;
        }

        get
        {
            return myAccountId;
        }
    }

    /// <summary>
    /// Reads and writes the same myAccountId field as MyAccountId, so setting either property
    /// changes both. MyPlayer uses this value as the avatar ID key into plyDct.
    /// </summary>
    public int MyAvatarId
    {
        set
        {
            myAccountId = value;
        }

        get
        {
            return myAccountId;
        }
    }

    public string MyAccountName
    {
        set
        {
            myAccountName = value;
        }

        get
        {
            return myAccountName;
        }
    }

    public string MyDisplayName
    {
        set
        {
            myDisplayName = value;
        }

        get
        {
            return myDisplayName;
        }
    }

    /// <summary>
    /// Looked up on every read, so it is null before AddPlayer caches the matching avatar and again
    /// after DelPlayer or ClearAllData.
    /// </summary>
    public PlayerData MyPlayer
    {
        get
        {
            return GetPlayerByAvtID(MyAvatarId);
        }
    }

    /// <summary>
    /// Runs when a player is cached. It recalculates facade attributes, moves expired facades out,
    /// rebuilds weapon skills and equipped flags, drops consumables unknown to the item config, and
    /// finally recomputes the avatar's own attributes.
    /// </summary>
    public static void InitializeAvatarData(AvatarData avatarData)
    {
        // 根据配置表信息更新时装中装备信息、属性
        foreach (Facade facade in avatarData.Facades)
        {
            CalculateAttributes(facade);
        }
        // Facades whose RemainTime is exactly 0 move from Facades into OverdueFacade, and the
        // index steps back after each RemoveAt so the element shifted into slot i is checked too.
        // Example: RemainTime values [5, 0, 0, 7] leave [5, 7] in Facades and two entries in
        // OverdueFacade.
        avatarData.OverdueFacade.Clear();
        for (int i = 0; i < avatarData.Facades.Count; i++)
        {
            Facade facade = avatarData.Facades[i];
            if (facade.RemainTime == 0)
            {
                avatarData.OverdueFacade.Add(facade);
                avatarData.Facades.RemoveAt(i);
                i--;
            }
        }

        // 根据database里的信息更新weapon类
        foreach (Weapon weapon in avatarData.Weapons)
        {
            // addNewSkill is false here, so skill IDs the avatar lacks still get a level 1 open
            // Skill on the weapon but are not added to the avatar's Skills. Each Equiped flag
            // comes from IsWeaponEquiped on the weapon's Guid.
            InitializeAvatarWeapon(avatarData, weapon, false);
            weapon.Equiped = avatarData.IsWeaponEquiped(weapon.Guid);
        }
        // EquippedWeapons is rebuilt only from the flags set above, in Weapons order. This happens
        // before the sort, so the equipped list keeps the order the weapons arrived in.
        avatarData.EquippedWeapons.Clear();
        foreach (Weapon weapon in avatarData.Weapons)
        {
            if (weapon.Equiped)
            {
                avatarData.EquippedWeapons.Add(weapon);
            }
        }
        // WeaponComparison puts equipped weapons first, then sorts by higher level and then by
        // higher quality.
        avatarData.Weapons.Sort(WeaponComparison);

        // delete unkown consumable
        for (int i = 0; i < avatarData.Consumables.Count; i++)
        {
            int id = avatarData.Consumables[i].ConsumableID;
            // Consumables whose ID is not in the item config are logged and removed, and the index
            // steps back so that the shifted element is still checked.
            if (ConfigDatabase.itemConfig.GetItemByID(avatarData.Consumables[i].ConsumableID) == null)
            {
                Debug.LogError("Invalid consumble ID : " + id);
                avatarData.Consumables.RemoveAt(i);
                i--;
            }
        }

        // This call recalculates facade and weapon attributes again and derives avatar attributes
        // and battle power from the rebuilt EquippedWeapons. That is why it has to come last.
        CalculateAttributes(avatarData);// 走重新计算的流程
    }

    /// <summary>
    /// Recomputes every facade and weapon on the avatar, then feeds the proficiencies, equipped
    /// items and equipped facade IDs into CommonAlgorithm. The results replace the avatar's
    /// attribute list and battle power.
    /// </summary>
    public static void CalculateAttributes(AvatarData avatarData)
    {
        foreach (Facade facade in avatarData.Facades)
        {
            CalculateAttributes(facade);
        }

        foreach (Weapon weapon in avatarData.Weapons)
        {
            CalculateAttributes(weapon);
        }

        List<CommonAlgorithm.Proficient> proficientList = new List<CommonAlgorithm.Proficient>();
        // Each proficiency is the base value plus the bonus value: remote feeds Piercing, light
        // feeds Slashing and heavy feeds Bludgeoning. Example: a base remote value of 10 with a
        // bonus of 5 gives Piercing 15.
        proficientList.Add(new CommonAlgorithm.Proficient(_EquipmentProficientType.Piercing, avatarData.AvatarProperty.BaseRemoteWeaponProficient + avatarData.AvatarProperty.RemoteWeaponProficient));
        proficientList.Add(new CommonAlgorithm.Proficient(_EquipmentProficientType.Slashing, avatarData.AvatarProperty.BaseLightWeaponProficient + avatarData.AvatarProperty.LightWeaponProficient));
        proficientList.Add(new CommonAlgorithm.Proficient(_EquipmentProficientType.Bludgeoning, avatarData.AvatarProperty.BaseHeavyWeaponProficient + avatarData.AvatarProperty.HeavyWeaponProficient));

        List<CommonAlgorithm.Equipment> equipmentList = new List<CommonAlgorithm.Equipment>();
        // Every entry in EquippedWeapons is passed with its ID, level and quality, whatever its
        // equipment type.
        foreach (Weapon equippedWeapon in avatarData.EquippedWeapons)
        {
            equipmentList.Add(new CommonAlgorithm.Equipment(equippedWeapon.WeaponID, equippedWeapon.Level, equippedWeapon.QualityLevel));
        }

        List<int> facadeIdList = new List<int>();
        foreach (Facade facade in avatarData.Facades)
        {
            // Only facades marked IsEquipped contribute, so owning a facade does not change the
            // attributes.
            if (facade.IsEquipped)
            {
                facadeIdList.Add(facade.FacadeID);
            }
        }

        // The computed list fully replaces AvatarAttrib.Attributes. Value and DisplayValue both
        // hold the raw computed number.
        List<ClientServerCommon.CommonAlgorithm.Attribute> attributeList = CommonAlgorithm.CalculateAvatarAttribute(avatarData.AvatarAttrib.Level, proficientList, equipmentList, facadeIdList, false, false);
        avatarData.AvatarAttrib.Attributes.Clear();
        foreach (ClientServerCommon.CommonAlgorithm.Attribute attrib in attributeList)
        {
            WeaponAttribute avatarAttribute = new WeaponAttribute();
            avatarAttribute.Type = attrib.type;
            avatarAttribute.Value = attrib.value;
            avatarAttribute.DisplayValue = attrib.value;
            avatarData.AvatarAttrib.Attributes.Add(avatarAttribute);
        }


        // Battle power is computed from the same inputs as the attributes. The cast drops the
        // fractional part before the value is stored, so 1234.9 becomes 1234, while
        // GetDisplayBattlePower rounds instead.
        double battlePower = CommonAlgorithm.CalculateBattlePower(avatarData.AvatarAttrib.Level, proficientList, equipmentList, facadeIdList);
        avatarData.SocialUnit.BattlePower = (long)((int)battlePower);
    }

    /// <summary>
    /// Adds experience to the local avatar and applies every level up that the total covers.
    /// Returns true only when the level changed, after running the level-up side effects.
    /// </summary>
    public bool LocalAvatarGainExp(int exp)
    {
        AvatarData avatarData = MyPlayer.AvatarData;
        int originalLv = avatarData.AvatarAttrib.Level;
        avatarData.AvatarAttrib.Experience += exp;
        // Each pass compares the experience against the next level's ExpRequired and carries the
        // remainder over. Example: level 3 with 50 experience, needing 40 for level 4 and 100 for
        // level 5, ends at level 4 with 10 experience.
        while (true)
        {
            // Experience is zeroed whenever the avatar is at the configured maximum level,
            // including when it reaches that level inside this loop.
            if (avatarData.AvatarAttrib.Level == ConfigDatabase.levelConfig.GetMaxLevel())
            {
                avatarData.AvatarAttrib.Experience = 0;
                break;
            }
            LevelConfig.LevelData levelData = ConfigDatabase.levelConfig.GetLevelData(avatarData.AvatarAttrib.Level + 1);
            if (avatarData.AvatarAttrib.Experience >= levelData.ExpRequired)
            {
                avatarData.AvatarAttrib.Level = levelData.Level;
                // SocialUnit.Level is kept equal to AvatarAttrib.Level, because the daily reward
                // checks and the ranking code read the SocialUnit copy.
                avatarData.SocialUnit.Level = levelData.Level;
                avatarData.AvatarAttrib.Experience -= levelData.ExpRequired;
            }
            else
            {
                break;
            }
        }

        // level up
        if (avatarData.AvatarAttrib.Level != originalLv)
        {
            LevelConfig.LevelData avatarLevel = ConfigDatabase.levelConfig.GetLevelData(avatarData.AvatarAttrib.Level);
            // Attributes are recomputed because the level is an input to CalculateAvatarAttribute
            // and CalculateBattlePower. The quest system and the dungeon owner status are updated
            // next, because a higher level can go past a dungeon's MasterLevelMax.
            CalculateAttributes(avatarData);
            GameMain.Inst.GetSysModule<SysQuest>().UpdateLocalPlayerLevel(avatarData.AvatarAttrib.Level);

            // 同时更新自己的地城主状态
            PlayerCache.Inst.UpdateSelfDungeonOwner();
            // 玩家等级升级时，如果达到了技能解锁条件则解锁技能
            List<CombatTurn> skillList = ClientServerCommon.ConfigDatabase.actionConfig.GetAllPlayerSkills();
            // Skills are unlocked only when the final level is a multiple of 10. Only skill
            // definitions whose SkillType is 2 are considered. At most one of the avatar's closed
            // skills is opened per call, and it is recorded in PreSkillUnLocked. Example: reaching
            // level 30 opens the first closed matching skill.
            for (int i = 0; i < skillList.Count; i++)
            {
                CombatTurn combatTurn = skillList[i];
                if (combatTurn.SkillType != 2)
                {
                    continue;
                }
                Skill skill = Inst.MyPlayer.AvatarData.GetSkillByID(combatTurn.ID);
                if (skill != null && (skill.IsOpen == false) && (avatarData.AvatarAttrib.Level % 10 == 0))
                {
                    skill.IsOpen = true;
                    PreSkillUnLocked = skill;
                    break;
                }
            }

            // The facade goods are flagged for a new query, which is also done after a new facade
            // is gained in AddFacadeToPlayer.
            GameContext.NeedQueryFacadeGoods = true;

            // 如果满足等级则弹出日冠
            if (MyPlayer.ContinuedLoginDays >= 0 && MyPlayer.AvatarData.SocialUnit.Level >= ConfigDatabase.questConfig.GetCameContentSettingByType(ClientServerCommon.QuestConfig.GameContentSetting._Type.DailyReward).UnlockLevel)
            {
                SysUIEnv sysUIEnv = GameMain.Inst.GetSysModule<SysUIEnv>();
                sysUIEnv.AddShowEvent(new ShowDailyRewardUIEvent(null));
            }
            return true;
        }
        return false;
    }

    public void DecreaseAllAvatarStateTimes()
    {
        // Calls updateAvatarStateTimes with -1 and the Battle state type for each of the local
        // avatar's states. How each state reacts is left to AvatarData.
        AvatarData avatarData = MyPlayer.AvatarData;
        foreach (AvatarState state in avatarData.AvatarStates)
        {
            avatarData.updateAvatarStateTimes(state.StateID, -1,
                AvatarState._StateType.Battle);
        }
    }

    /// <summary>
    /// Rounds to the nearest whole number and never returns less than 1. Math.Round uses
    /// round-half-to-even by default, so 2.5 gives 2, 152.6 gives 153 and 0.4 gives 1.
    /// </summary>
    public static long GetDisplayBattlePower(double battlePower)
    {
        return (long)(Math.Max(Math.Round(battlePower), 1));
    }

    public static string GetBattlePowerString(double battlePower)
    {
        return GetDisplayBattlePower(battlePower).ToString();
    }

    // 通过WeaponID更新weapon里的Attribute相关数值
    public static void InitializeAvatarWeapon(AvatarData avatarData, Weapon weapon, bool addNewSkill)
    {
        // Null arguments leave the weapon unchanged. Otherwise weapon.Skills is rebuilt from
        // SkillIDs each time, so calling this again does not add the same skills twice.
        if (avatarData == null || weapon == null)
            return;
        weapon.Skills.Clear();
        foreach (int skillID in weapon.SkillIDs)
        {
            // The avatar's own Skill object is reused when it exists. The weapon then shares level
            // and open-state changes with the avatar's skill list.
            Skill skill = avatarData.GetSkillByID(skillID);
            if (skill == null)
            {
                skill = new Skill();
                skill.SkillID = skillID;
                skill.Level = 1;
                skill.IsOpen = true;

                // A newly created Skill joins the avatar's Skills only when addNewSkill is true.
                // AddRewardItemToInventory passes true, and InitializeAvatarData passes false.
                if (addNewSkill)
                    avatarData.Skills.Add(skill);
            }

            weapon.Skills.Add(skill);
        }

        CalculateAttributes(weapon);

    }

    /// <summary>
    /// Builds the weapon's attributes from its ID, level and quality through CommonAlgorithm and
    /// replaces the previous list. DisplayValue is set equal to Value.
    /// </summary>
    public static void CalculateAttributes(Weapon equipment)
    {
        CommonAlgorithm.Equipment eq = new CommonAlgorithm.Equipment(equipment.WeaponID, equipment.Level, equipment.QualityLevel);
        List<ClientServerCommon.CommonAlgorithm.Attribute> attributeList = CommonAlgorithm.CalculateEquipmentAttribute(eq);
        equipment.Attributes.Clear();
        foreach (ClientServerCommon.CommonAlgorithm.Attribute attrib in attributeList)
        {
            WeaponAttribute weaponAttribute = new WeaponAttribute();
            weaponAttribute.Type = attrib.type;
            weaponAttribute.Value = attrib.value;
            weaponAttribute.DisplayValue = attrib.value;
            equipment.Attributes.Add(weaponAttribute);
        }
    }

    /// <summary>
    /// Looks up each equipped item's configured EquipmentType and returns true on the first match.
    /// Returns false when nothing equipped has that type.
    /// </summary>
    public bool HasEquippedEquipmentType(int equipmentType)
    {
        foreach (Weapon weapon in PlayerCache.Inst.MyPlayer.AvatarData.EquippedWeapons)
        {
            int type = ConfigDatabase.equipmentConfig.GetEquipmentByID(weapon.WeaponID).EquipmentType;
            if (type ==  equipmentType)
                return true;
        }
        return false;
    }

    /// <summary>
    /// 装备物品 会判断武器装备上线
    /// </summary>
    public bool EquipWeapon(Weapon weapon, bool tf)
    {
        // When equipping, Weapon-type items share a limit of MaxWeaponSlotCount slots, and every
        // other equipment type allows only one equipped item of that type. When unequipping, the
        // item must be in EquippedWeapons.
        AvatarData avatarData = PlayerCache.Inst.MyPlayer.AvatarData;
        List<Weapon> equippedWeapons = avatarData.EquippedWeapons;
        bool result = false;

        int equipmentType = ConfigDatabase.equipmentConfig.GetEquipmentByID(weapon.WeaponID).EquipmentType;

        if (tf == true)
        {
            bool weaponSlotAvaiable = true;
            int weaponCount = 0;
            //检查是否可以装备
            foreach (Weapon equippedWeapon in equippedWeapons)
            {
                // The count only blocks the request when the incoming item is itself a Weapon.
                // Example: with MaxWeaponSlotCount 2 and two Weapons equipped, the count reaches 2
                // and a third Weapon is refused, while an item of another type not yet equipped is
                // still accepted.
                int type = ConfigDatabase.equipmentConfig.GetEquipmentByID(equippedWeapon.WeaponID).EquipmentType;

                if (type == EquipmentConfig._EquipmentType.Weapon)
                {
                    ++weaponCount;
                    if (weaponCount >= ConfigDatabase.equipmentConfig.MaxWeaponSlotCount
                        && equipmentType == EquipmentConfig._EquipmentType.Weapon)
                    {
                        weaponSlotAvaiable = false;
                    }
                }
                else if (type == equipmentType)
                {
                    weaponSlotAvaiable = false;
                }
            }

            // On success the flag is set and the item is appended. The item goes at the end of
            // EquippedWeapons, and Weapons is not re-sorted.
            if (weaponSlotAvaiable == true)
            {
                //执行装备
                weapon.Equiped = true;
                equippedWeapons.Add(weapon);
                result = true;
            }
        }
        else
        {
            // The flag is cleared only when the item was actually in EquippedWeapons, so
            // unequipping an item that was not equipped returns false.
            if (equippedWeapons.Remove(weapon) == true)
            {
                weapon.Equiped = false;
                result = true;
            }
        }

        // Attributes and battle power are recomputed even when the request failed or changed
        // nothing.
        CalculateAttributes(avatarData);
        return result;
    }

    /// <summary>
    /// Each weapon is added at most once, because the inner loop stops at the first matching skill
    /// ID.
    /// </summary>
    public List<Weapon> GetWeaponBySkillID(int skillID, PlayerData playerData)
    {
        List<Weapon> result = new List<Weapon>();
        foreach (Weapon weapon in playerData.AvatarData.Weapons)
        {
            foreach (int ID in weapon.SkillIDs)
            {
                if (ID == skillID)
                {
                    result.Add(weapon);
                    break;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Equipped weapons sort before unequipped ones. Within each group a higher Level comes first,
    /// then a higher QualityLevel. Example: unequipped level 5 quality 3 comes before unequipped
    /// level 5 quality 1.
    /// </summary>
    private static int WeaponComparison(Weapon wpn1, Weapon wpn2)
    {
        if (wpn1.Equiped == wpn2.Equiped)
        {
            if (wpn2.Level == wpn1.Level)
            {
                return (wpn2.QualityLevel - wpn1.QualityLevel);
            }
            return (wpn2.Level - wpn1.Level);
        }
        else
        {
            return wpn1.Equiped ? -1 : 1;
        }
    }

    /// <summary>
    /// Does nothing when the local player is missing or the weapon is null. The weapon's skills are
    /// initialized before it is added, the list is re-sorted with WeaponComparison, and the
    /// max-weapon stat is checked.
    /// </summary>
    public void AddWeaponToPlayer(Weapon weapon, bool addNewSkill)
    {
        PlayerData playerData = MyPlayer;
        if (playerData == null || weapon == null)
            return;
        InitializeAvatarWeapon(playerData.AvatarData, weapon, addNewSkill);
        playerData.AvatarData.Weapons.Add(weapon);

        playerData.AvatarData.Weapons.Sort(WeaponComparison);
        UpdatePlayerMaxWeaponCount(playerData);
    }

    /// <summary>
    /// Counts only items whose configured type is Weapon. When that count exceeds the stored
    /// MaxWeaponCount stat, the stat is set to the full Weapons count.
    /// </summary>
    private static void UpdatePlayerMaxWeaponCount(PlayerData player)
    {
        int maxWeaponCount = GameMain.Inst.GetSysModule<SysStats>().GetStatsValue(_StatsType.MaxWeaponCount);
        int weaponCount = 0;
        foreach (Weapon weapon in player.AvatarData.Weapons)
        {
            EquipmentConfig.Equipment equip = ConfigDatabase.equipmentConfig.GetEquipmentByID(weapon.WeaponID);
            if (equip != null && equip.EquipmentType == EquipmentConfig._EquipmentType.Weapon)
                ++weaponCount;
        }
        if (weaponCount > maxWeaponCount)
        {
            GameMain.Inst.GetSysModule<SysStats>().SetStatsValue(_StatsType.MaxWeaponCount, player.AvatarData.Weapons.Count);
        }
    }

    /// <summary>
    /// Puts equipped weapons first and then the rest, and sorts each group by ComparePlayerWeapons.
    /// That comparer ranks quality before level, the opposite priority to WeaponComparison.
    /// </summary>
    public void SortPlayerWeapons()
    {
        List<Weapon> equippedWeapons = new List<Weapon>();
        List<Weapon> otherWeapons = new List<Weapon>();
        foreach (Weapon weapon in MyPlayer.AvatarData.Weapons)
        {
            if (weapon.Equiped)
            {
                equippedWeapons.Add(weapon);
            }
            else
            {
                otherWeapons.Add(weapon);
            }
        }
        equippedWeapons.Sort(ComparePlayerWeapons);
        otherWeapons.Sort(ComparePlayerWeapons);

        MyPlayer.AvatarData.Weapons.Clear();
        MyPlayer.AvatarData.Weapons.AddRange(equippedWeapons);
        MyPlayer.AvatarData.Weapons.AddRange(otherWeapons);
    }

    /// <summary>
    /// Sorts a higher QualityLevel first and, for equal quality, a higher Level first.
    /// </summary>
    private static int ComparePlayerWeapons(
    Weapon w1, Weapon w2)
    {
        if (w2.QualityLevel == w1.QualityLevel)
        {
            return w2.Level - w1.Level;
        }
        else
        {
            return w2.QualityLevel - w1.QualityLevel;
        }
    }

    public void AddPlayerSkill(List<Skill> skillList)
    {
        foreach (Skill skill in skillList)
        {
            AddPlayerSkill(skill);
        }
    }

    /// <summary>
    /// A skill whose SkillID the avatar already has is skipped, so the list never gains two skills
    /// with the same ID through this method.
    /// </summary>
    public void AddPlayerSkill(Skill skill)
    {
        PlayerData playerData = MyPlayer;
        if (playerData.AvatarData.GetSkillByID(skill.SkillID) != null)
            return;
        playerData.AvatarData.Skills.Add(skill);
    }

    /// <summary>
    /// Does nothing when no skill with that ID exists. Otherwise List.Remove removes the passed
    /// object itself from the avatar's skills.
    /// </summary>
    public void RemovePlayerSkill(Skill skill)
    {
        PlayerData playerData = MyPlayer;
        if (playerData.AvatarData.GetSkillByID(skill.SkillID) == null)
            return;
        playerData.AvatarData.Skills.Remove(skill);
    }

    /// <summary>
    /// Removes the instance that the avatar actually holds for that ID, so no reference to the
    /// original object is needed.
    /// </summary>
    public void RemovePlayerSkillByID(int skillID)
    {
        PlayerData playerData = MyPlayer;
        Skill skill = playerData.AvatarData.GetSkillByID(skillID);

        if (skill == null)
        {
            return;
        }
        playerData.AvatarData.Skills.Remove(skill);
    }

    /// <summary>
    /// Set by LocalAvatarGainExp to the skill most recently opened by a level up. Nothing here
    /// clears it.
    /// </summary>
    public Skill PreSkillUnLocked
    {
        get
        {
            return preSkillUnLocked;
        }
        set
        {
            preSkillUnLocked = value;
        }
    }

    /// <summary>
    /// Facades whose ID is missing from the facade config are left unchanged. Otherwise the level
    /// and unlock level are copied from config, and the attributes are rebuilt from the level data
    /// of the configured level.
    /// </summary>
    public static void CalculateAttributes(Facade facade)
    {
        FacadeConfig.Facade cfgFacade = ConfigDatabase.facadeConfig.GetFacadeByID(facade.FacadeID);
        if (cfgFacade == null)
            return;
        LevelConfig.LevelData levelData = ConfigDatabase.levelConfig.GetLevelData(cfgFacade.Level);
        facade.Level = cfgFacade.Level;
        facade.Unlocklevel = cfgFacade.UnlockLevel;
        facade.Attributes.Clear();
        for (int i = 0; i < cfgFacade.GetAttributeCount(); i++)
        {
            FacadeConfig.Attribute attribute = cfgFacade.GetAttribute(i);
            WeaponAttribute weaponAttribute = new WeaponAttribute();
            weaponAttribute.Type = attribute.Type;
            // Each attribute is the configured level's base value for that type multiplied by the
            // facade's weight. Example: a base of 200 with a weight of 2 gives 400, and
            // DisplayValue gets the same number.
            weaponAttribute.Value = levelData.BaseAttribute.GetAttrib(attribute.Type) * attribute.Weigth;
            weaponAttribute.DisplayValue = weaponAttribute.Value;
            facade.Attributes.Add(weaponAttribute);
        }
    }

    /// <summary>
    /// The data argument is not used; the method only opens the magic mirror menu.
    /// </summary>
    public void GoToBuyFacades(object data)
    {
        GameMain.Inst.GetSysModule<SysMainMenu>().ShowMagicMirror();
    }

    // 返回是否有时装的装备状态发生变化
    public bool EquipFacades(List<int> facadeIdList)
    {
        // Toggles every facade whose equipped state differs from whether its ID is in the list.
        // Returns true when at least one facade changed.
        bool result = false;
        AvatarData avatarData = MyPlayer.AvatarData;
        foreach (Facade facade in avatarData.Facades)
        {
            if (facade.IsEquipped != facadeIdList.Contains(facade.FacadeID))
            {
                // 统计换时装的次数用作任务系统使用
                QuestEvent event0 = new QuestEvent(PlayerCache.Inst.MyPlayer.AvatarData.AvatarID, QuestConfig._QuestFinishType.ChangeAvatarPart);
                // A quest event is raised for each changed facade, whether it was equipped or
                // unequipped.
                GameMain.Inst.GetSysModule<SysQuest>().ProcessGoalQuestEvent(event0);

                facade.IsEquipped = facadeIdList.Contains(facade.FacadeID);
                result = true;
                if (facade.IsEquipped)
                {
                    // 检查时装有效性
                    if (!facade.HasEquipped)
                    {
                        // On a facade's first equip, RemainTime is converted from a duration to an
                        // end time by adding the current UTC time in milliseconds. The value -1 is
                        // left as it is, and GetFacadeTimeString shows negative times as the
                        // unlimited text.
                        facade.HasEquipped = true;
                        if (facade.RemainTime != -1)
                            facade.RemainTime += GameDefines.DateTimeToInt64(System.DateTime.UtcNow);
                    }

                    // 如果该时装是头像则更新头像
                    FacadeConfig.Facade ff = ConfigDatabase.facadeConfig.GetFacadeByID(facade.FacadeID);
                    if (ff != null)
                    {
                        // Head and Hair facades also become the player's icon through KodIconID.
                        // The main menu top panel is refreshed only when it is loaded.
                        if (ff.AvatrPartType == _AvatarPartType.Head ||
                            ff.AvatrPartType == _AvatarPartType.Hair)
                        {
                            avatarData.SocialUnit.KodIconID = facade.FacadeID;
                            // 如果主界面存在则刷新头像
                            SysUIEnv sysUIEnv = GameMain.Inst.GetSysModule<SysUIEnv>();
                            if (sysUIEnv.IsUIModuleLoaded(typeof(UIPnlMainMenuTop)))
                            {
                                sysUIEnv.GetUIModule<UIPnlMainMenuTop>().UpdateAvatarIcon();
                            }
                        }
                    }
                }
            }
        }
        // Attributes are recomputed once after all toggles, so only facades marked IsEquipped
        // count.
        CalculateAttributes(avatarData);
        return result;
    }

    /// <summary>
    /// A facade the player lacks is created with RemainTime 0 and added through the other overload,
    /// and the shop goods are flagged for a new query. AddRemainTime then applies the duration to
    /// either the new or the existing facade.
    /// </summary>
    public static void AddFacadeToPlayer(PlayerData player, int facadeID, long timeDuration)
    {
        Facade facade = player.AvatarData.getFacade(facadeID);
        if (facade == null)
        {
            facade = new Facade();
            facade.FacadeID = facadeID;
            facade.IsDefault = false;
            facade.IsEquipped = false;
            facade.HasEquipped = false;
            facade.RemainTime = 0;
            AddFacadeToPlayer(player, facade);

            // 拥有新的时装后把时装商店里的时装删掉
            Inst.GameContext.NeedQueryFacadeGoods = true;
        }

        facade.AddRemainTime(timeDuration);
    }

    /// <summary>
    /// A null player and FacadeID 0 are rejected, and a duplicate ID only logs the ID in
    /// hexadecimal. A new facade gets its attributes calculated before it is appended.
    /// </summary>
    public static void AddFacadeToPlayer(PlayerData player, Facade newFacade)
    {
        if (player == null || newFacade.FacadeID == 0)
            return;
        if (player.AvatarData.getFacade(newFacade.FacadeID) != null)
        {
            Debug.Log(string.Format("Facade already exist{0}.", newFacade.FacadeID.ToString("X")));
            return;
        }
        CalculateAttributes(newFacade);
        player.AvatarData.Facades.Add(newFacade);
    }
    public static void DeleteFacadeFromPlayer(PlayerData player, int facadeID)
    {
        if (player == null || facadeID == 0)
            return;
        if (player.AvatarData.getFacade(facadeID) != null)
        {
            Debug.Log(string.Format("Facade already exist{0}.", facadeID.ToString("X")));
            return;
        }
    }

    #region Tournament
    /// <summary>
    /// 当前赛事ID
    /// </summary>
    public int CurrenTournamentID
    {
        get
        {
            return currentTournamentID;
        }
        set
        {
            currentTournamentID = value;
        }
    }
    /// <summary>
    /// 赛季开始时间
    /// </summary>
    public long TournamentStartTime
    {
        get
        {
            return tournamentStartTime;
        }
        set
        {
            tournamentStartTime = value;
        }
    }
    /// <summary>
    /// 赛季结束时间
    /// </summary>
    public long TournamentEndTime
    {
        get
        {
            return tournamentEndTime;
        }
        set
        {
            tournamentEndTime = value;
        }
    }

    /// <summary>
    /// 赛季状态
    /// </summary>
    public int TournamentStatus
    {
        get
        {
            return tournamentStatus;
        }
        set
        {
            tournamentStatus = value;
        }
    }
    /// <summary>
    /// 赛季信息
    /// </summary>
    public Tournament TournamentInst
    {
        get
        {
            return tournamentInst;
        }
        set
        {
            tournamentInst = value;
        }
    }
    /// <summary>
    /// 排序方式
    /// </summary>
    /// <param name="group1"></param>
    /// <param name="group2"></param>
    /// <returns></returns>
    public int TournamentGroupSort(TournamentGroup group1, TournamentGroup group2)
    {
        // Orders groups by ascending LevelID.
        if (group1.LevelID > group2.LevelID)
        {
            return 1;
        }
        else if (group1.LevelID < group2.LevelID)
        {
            return -1;
        }
        else
            return 0;
    }
    /// <summary>
    /// Orders by ascending GroupID but always puts GroupID 0 last. Example: IDs [0, 3, 1] sort to
    /// [1, 3, 0].
    /// </summary>
    public int TournamentGroupSort(TournamentGroupConfig group1, TournamentGroupConfig group2)
    {
        if (group1.GroupID == 0)
        {
            return 1;
        }
        else if (group2.GroupID == 0)
        {
            return -1;
        }
        else if (group1.GroupID > group2.GroupID)
        {
            return 1;
        }
        else if (group1.GroupID < group2.GroupID)
        {
            return -1;
        }
        else
            return 0;
    }
    /// <summary>
    /// Applies the same rule as the config overload to bare IDs, with 0 placed after every non-zero
    /// ID.
    /// </summary>
    public int TournamentGroupSort(int group1, int group2)
    {
        if (group1 == 0)
        {
            return 1;
        }
        else if (group2 == 0)
        {
            return -1;
        }
        else if (group1 > group2)
        {
            return 1;
        }
        else if (group1 < group2)
        {
            return -1;
        }
        else
            return 0;
    }
    /// <summary>
    /// 赛事信息
    /// </summary>
    public Dictionary<int, Tournament> TournamentDic
    {
        // Returns the live dictionary, so callers add and remove entries directly. ClearAllData
        // clears it.
        get
        {
            return tournamentDic;
        }
    }

    /// <summary>
    /// 已结束的赛事信息
    /// 从大到小排 0位置是最近结束的赛事ID
    /// </summary>
    public List<int> TournamentEndList
    {
        get
        {
            return tournamentEndList;
        }
        set
        {
            // The assigned list is stored and sorted in place, largest ID first. Lists changed
            // through the getter are not re-sorted.
            tournamentEndList = value;
            tournamentEndList.Sort(FromBigToSmallSort);
        }
    }
    /// <summary>
    /// Used only by the TournamentEndList setter to order IDs from largest to smallest.
    /// </summary>
    private int FromBigToSmallSort(int id1, int id2)
    {
        return (id1 > id2) ? -1 : 1;
    }

    /// <summary>
    /// Walks the descending list from its end, so it returns the smallest ended ID greater than
    /// sourceID, or 0 when there is none. Example: [9, 7, 4] with sourceID 5 returns 7.
    /// </summary>
    public int GetTournamentIDLargherThanID(int sourceID)
    {
        for (int i = tournamentEndList.Count - 1; i > -1; i--)
        {
            if (tournamentEndList[i] > sourceID)
            {
                return tournamentEndList[i];
            }
        }
        return 0;
    }

    /// <summary>
    /// Walks from the front of the descending list, so it returns the largest ended ID smaller than
    /// sourceID, or 0 when there is none. Example: [9, 7, 4] with sourceID 8 returns 7.
    /// </summary>
    public int GetTournamentIDSmallerThanID(int sourceID)
    {
        for (int i = 0; i < tournamentEndList.Count; i++)
        {
            if (tournamentEndList[i] < sourceID)
            {
                return tournamentEndList[i];
            }
        }
        return 0;
    }

    /// <summary>
    /// 设置组节点
    /// </summary>
    /// <param name="groupList"></param>
    /// <returns></returns>
    public bool SetTournamentGroup(List<TournamentGroup> groupList)
    {
        // A null or empty list returns false. Otherwise the caller's list is changed in place, and
        // true is returned even when every group gets removed.
        if (groupList == null || groupList.Count == 0)
            return false;
        for (int i = 0; i < groupList.Count; i++)
        {
            //筛选分组状态 如果不是配对中则舍弃
            if (groupList[i].Status != 5)
            {
                // Groups whose Status is not 5 are removed, with the index stepped back. Each kept
                // group's node list is reordered from its root node with SetTournamentNodeInOrder.
                groupList.RemoveAt(i);
                i--;
            }
            //按适合的方式排序有赛事分组节点
            else
                SetTournamentNodeInOrder
                    (GetTournamentNodeByID(groupList[i].RootNodeID, groupList[i].TournamentNodeList),
                    groupList[i].TournamentNodeList);
        }
        return true;
    }
    /// <summary>
    /// 传入多个赛事里获得最新的赛事
    /// </summary>
    /// <param name="dic"></param>
    /// <returns></returns>
    public Tournament GetLatestTournament(Dictionary<int, Tournament> dic)
    {
        // Picks the largest key above zero, starting from 0, and returns its tournament. A null
        // dictionary returns null.
        if (dic == null)
        {
            return null;
        }
        int latestTournamentID = new int();
        foreach (int id in dic.Keys)
        {
            if (id > latestTournamentID)
            {
                latestTournamentID = id;
            }
        }
        return dic[latestTournamentID];
    }

    /// <summary>
    /// 获得赛事节点
    /// </summary>
    /// <param name="nodeID"></param>
    /// <param name="nodeList"></param>
    /// <returns></returns>
    TournamentNode GetTournamentNodeByID(int nodeID, List<TournamentNode> nodeList)
    {
        // A linear search that returns null when no node has the ID. SetTournamentNodeInOrder uses
        // that null to detect a missing child.
        foreach (TournamentNode node in nodeList)
        {
            if (nodeID == node.NodeID)
            {
                return node;
            }
        }
        return null;
    }

    /// <summary>
    /// 判断是否结束或关闭
    /// </summary>
    /// <param name="tournamentSt"></param>
    /// <returns></returns>
    public int GetTournamentState(Tournament tournamentSt)
    {
        // Returns Over when every group has status End. It returns Close when every group is
        // either End or Pairing. Any other mix returns 0, and so does a null tournament or one
        // with no groups. Example: two End groups and one Pairing group give Close.
        if (tournamentSt == null || tournamentSt.TournamentGroupList.Count == 0)
        {
            return 0;
        }

        int endGroupNum = 0;
        int pairingGroupNum = 0;
        foreach (TournamentGroup group in tournamentSt.TournamentGroupList)
        {
            if (group.Status == TournamentGroup._Status.Pairing)
            {
                pairingGroupNum++;
            }
            else if(group.Status == TournamentGroup._Status.End)
            {
                endGroupNum++;
            }
            else
            {
            }
        }
        //如果全部结束则表示赛事结束
        if (endGroupNum == tournamentSt.TournamentGroupList.Count)
        {
            return (int)Tournament._status.Over;
        }
        else if (endGroupNum + pairingGroupNum == tournamentSt.TournamentGroupList.Count)
        {
            return  (int)Tournament._status.Close;
        }
        return 0;
    }

     /// <summary>
    /// 判断当前组是否结束
    /// </summary>
    /// <param name="tournamentSt"></param>
    /// <returns></returns>
    public int GetTournamentGroupState(Tournament tournamentSt,int levelID)
    {
        // Returns End when any group at that LevelID has ended, and 0 otherwise.
        foreach (TournamentGroup group in tournamentSt.TournamentGroupList)
        {
            if (group.LevelID == levelID && group.Status == TournamentGroup._Status.End)
            {
                return TournamentGroup._Status.End;
            }
        }
        return 0;
    }
    /// <summary>
    /// Returns the tournament with the smallest key, starting the search from int.MaxValue.
    /// </summary>
    public Tournament GetOldestTournament(Dictionary<int, Tournament> dic)
    {
        int oldestTounamentID = int.MaxValue;
        foreach (int id in dic.Keys)
        {
            if (id < oldestTounamentID)
            {
                oldestTounamentID = id;
            }
        }
        return dic[oldestTounamentID];
    }

    /// <summary>
    /// 以广度优先方式排 使用队列存储
    /// </summary>
    /// <param name="rootNode"></param>
    /// <param name="sourceNodeList"></param>
    public void SetTournamentNodeInOrder(TournamentNode rootNode, List<TournamentNode> sourceNodeList)
    {
        // Breadth-first walk from the root using a queue. The root's Right and Left are read right
        // away, so a non-null root is expected.
        List<TournamentNode> targetNodeList = new List<TournamentNode>();
        Queue<TournamentNode> nodeQueue = new Queue<TournamentNode>();
        nodeQueue.Enqueue(rootNode);
        while (true)
        {
            TournamentNode dequeneNode = nodeQueue.Dequeue();
            if (dequeneNode != null)
            {
                targetNodeList.Add(dequeneNode);
            }
            // Right children are queued before left ones, so each tree level comes out right to
            // left. Example: root 1 with right 3 and left 2 yields [1, 3, 2].
            if (GetTournamentNodeByID(dequeneNode.Right, sourceNodeList) != null)
            {
                nodeQueue.Enqueue(GetTournamentNodeByID(dequeneNode.Right, sourceNodeList));
            }
            if (GetTournamentNodeByID(dequeneNode.Left, sourceNodeList) != null)
            {
                nodeQueue.Enqueue(GetTournamentNodeByID(dequeneNode.Left, sourceNodeList)); 
            }
            if (nodeQueue.Count == 0)
            {
                break;
            }
        }
        // The caller's list is rewritten in place in visit order. Nodes that cannot be reached
        // from the root are dropped.
        sourceNodeList.Clear();
        foreach (TournamentNode node in targetNodeList)
        {
            sourceNodeList.Add(node);
        }
    }


    /// <summary>
    /// 报名状态
    /// </summary>
    public TournamentApplyingInfo TournamentApplyInfoInst
    {
        get
        {
            return tournamentApplyInfoInst;
        }
        set
        {
            tournamentApplyInfoInst = value;
        }
    }
    /// <summary>
    /// 获得赛事结果
    /// </summary>
    public TournamentResult TournamentResultInst
    {
        get { return tournamentResultInst; }
        set { tournamentResultInst = value; }
    }
    /// <summary>
    /// 查询赛事信息的次数 已保证当次不会在收到后重复查询
    /// </summary>
    public int QueryTournamentDataTimes
    {
        get
        {
            return queryTournamentDataTimes;
        }
        set
        {
            queryTournamentDataTimes = value;
        }
    }
    /// <summary>
    /// 申请竞赛的联盟等级
    /// </summary>
    public int ApplyTournamentLv
    {
        get
        {
            return applyTournamentLv;
        }
        set
        {
            applyTournamentLv = value;
        }
    }
    # endregion

    /// <summary>
    /// A null player, item ID 0 or count 0 returns false. A positive count adds to the stack and a
    /// negative count consumes from it. The left-top item button is refreshed after a change.
    /// </summary>
    public static bool AddConsumbleToPlayer(PlayerData player, int itemID, int itemCount)
    {
        if (player == null || itemID == 0 || itemCount == 0)
            return false;
        // The matching shop goods, found by their first item's ID, supply duration settings for a
        // new stack.
        Goods goods = Inst.GetGoodsByItemID(itemID);

        int consumableIndex = player.AvatarData.SearchConsumableItem(itemID);
        if (consumableIndex == -1)
        {
            // A new stack cannot start with a negative amount, so false is returned and nothing
            // changes.
            if (itemCount < 0)
                return false; // error happened
            
            Consumable consumable = new Consumable();
            consumable.ConsumableID = itemID;
            consumable.Amount = itemCount;

            // Duration type and time are copied from the first goods item only when the goods and
            // that item exist. Otherwise the consumable keeps its default values.
            if (goods != null && goods.GoodsItem != null && goods.GoodsItem[0] != null)
            {
                consumable.DurationType = goods.GoodsItem[0].DurationType;
                consumable.DurationTime = goods.GoodsItem[0].DurationTime;
            }

            player.AvatarData.Consumables.Add(consumable);
        }
        else
        {
            // The amount may reach zero but never go below it. Example: 3 in stock with itemCount
            // -5 returns false and leaves 3, while itemCount -3 leaves 0.
            if (player.AvatarData.Consumables[consumableIndex].Amount + itemCount < 0)
            {
                return false;
            }
            player.AvatarData.Consumables[consumableIndex].Amount += itemCount;
        }

        // 道具数量发生变化后通知左上角道具按钮刷新
        UIPnlMainMenuLeftTop itemUI = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlMainMenuLeftTop>();
        if (itemUI != null && itemUI.IsShown)
            itemUI.RefreshButtonState();

        return true;
    }

    /// <summary>
    /// Sums the amounts of consumables whose configured Type matches and whose UseMinLevel is no
    /// higher than the avatar's level. IDs missing from the item config are skipped.
    /// </summary>
    public int GetConsumableCountByType(PlayerData player, int consumableType)
    {
        int result = 0;
        foreach (Consumable consumable in player.AvatarData.Consumables)
        {
            ItemConfig.Item item = ConfigDatabase.itemConfig.GetItemByID(consumable.ConsumableID);
            if (item == null)
            {
            }
            else if (item.Type != consumableType)
            {
            }
            else if (item.UseMinLevel > player.AvatarData.AvatarAttrib.Level)
            {
            }
            else
            {
                result += consumable.Amount;
            }
        }
        return result;
    }

    /// <summary>
    /// IDs missing from the item config are ignored. Gold and coin bag types add Value × count to
    /// GameMoney or RealMoney, and any other type is stored as a consumable. Example: a gold bag
    /// worth 100 with count 3 adds 300 GameMoney.
    /// </summary>
    public void AddRewardItemToInventory(int itemID, int count)
    {
        ClientServerCommon.ItemConfig.Item item = ConfigDatabase.itemConfig.GetItemByID(itemID);
        if (item == null)
        {
            return;
        }

        bool isProp = false;
        switch (item.Type)
        {
            case ClientServerCommon.ItemConfig.Item._Type.AddGold:
                Inst.MyPlayer.GameMoney += item.Value * count;
                break;
            case ClientServerCommon.ItemConfig.Item._Type.AddCoin:
                Inst.MyPlayer.RealMoney += item.Value * count;
                break;
            case ClientServerCommon.ItemConfig.Item._Type.AddGoldAuto:
                Inst.MyPlayer.GameMoney += item.Value * count;
                break;
            case ClientServerCommon.ItemConfig.Item._Type.AddCoinAuto:
                Inst.MyPlayer.RealMoney += item.Value * count;
                break;
            default:
                isProp = true;
                break;
        }
        // Consumable items go through AddConsumbleToPlayer, which also refreshes the item button.
        // The refresh below runs again for the money cases.
        if (isProp)
        {
            AddConsumbleToPlayer(Inst.MyPlayer, itemID, count);
        }

        // 获得道具后通知左上角道具按钮刷新
        UIPnlMainMenuLeftTop itemUI = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlMainMenuLeftTop>();
        if (itemUI != null && itemUI.IsShown)
            itemUI.RefreshButtonState();
    }

    /// <summary>
    /// The type check uses exact GetType equality, so derived types do not match. A Weapon is added
    /// with its skills and recorded in the weapon book, and the method returns right away.
    /// </summary>
    public void AddRewardItemToInventory(object item, int count)
    {
        DungeonRewardItem rwItem = null;
        Weapon weapon = null;

        if (item.GetType() == typeof(Weapon))
        {
            weapon = item as Weapon;
            Inst.AddWeaponToPlayer(weapon, true);
            Inst.AddWeaponToWeaponBook(weapon.WeaponID);
            return;
        }
        else if (item.GetType() == typeof(DungeonRewardItem))
        {
            rwItem = (DungeonRewardItem)item;
        }

        // 如果是时装，添加到时装列表中
        if (IDSeg.ToAssetType(rwItem.ItemID) == IDSeg._AssetType.Facade)
        {
            // Facade reward IDs become facades with the item's duration and do not go through the
            // item config.
            AddFacadeToPlayer(Inst.MyPlayer, rwItem.ItemID, rwItem.ItemDurationTime);
            return;
        }

        // The remaining reward is handled like the int overload, but unlike that overload no
        // item-button refresh follows money rewards.
        ItemConfig.Item cfgItem = ConfigDatabase.itemConfig.GetItemByID(rwItem.ItemID);
        if (cfgItem == null)
        {
            return;
        }

        bool isProp = false;
        switch (cfgItem.Type)
        {
            case ItemConfig.Item._Type.AddGold:
                Inst.MyPlayer.GameMoney += cfgItem.Value * count;
                break;
            case ItemConfig.Item._Type.AddCoin:
                Inst.MyPlayer.RealMoney += cfgItem.Value * count;
                break;
            case ItemConfig.Item._Type.AddGoldAuto:
                Inst.MyPlayer.GameMoney += cfgItem.Value * count;
                break;
            case ItemConfig.Item._Type.AddCoinAuto:
                Inst.MyPlayer.RealMoney += cfgItem.Value * count;
                break;
            default:
                isProp = true;
                break;
        }
        if (isProp)
        {
            AddConsumbleToPlayer(Inst.MyPlayer, rwItem.ItemID, count);
        }


    }

    /// <summary>
    /// Builds a text such as a gold or coin bag line or a "name xN" line. Returns an empty string
    /// for IDs missing from the item config. The default case takes the name from the item
    /// description config.
    /// </summary>
    public string GetItemString(int itemID, int count)
    {
        ClientServerCommon.ItemConfig.Item item = ConfigDatabase.itemConfig.GetItemByID(itemID);
        if (item == null)
        {
            return string.Empty;
        }

        ItemDescConfig.Item itemDesc = ConfigDatabase.itemDescConfig.GetItemByID(itemID);
        string name = string.Empty;
        switch (item.Type)
        {
            case ItemConfig.Item._Type.AddGold:
                name = string.Format(" x {0} Gold bag  x {1}, ", item.Value, count);
                break;
            case ItemConfig.Item._Type.AddCoin:
                name = string.Format(" x {0} Coin bag  x {1}, ", item.Value, count);
                break;
            case ItemConfig.Item._Type.AddGoldAuto:
                name = string.Format(ConfigDatabase.stringsConfig.GetString("UI", "Reward_Text_GoldBag"),
                    item.Value, count);
                break;
            case ItemConfig.Item._Type.AddCoinAuto:
                name = string.Format(ConfigDatabase.stringsConfig.GetString("UI", "Reward_Text_CoinBag"),
                    item.Value, count);
                break;
            default:
                name = string.Format("{0} x{1}, ",
                ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkItemDesc, itemDesc.Name),
                count);
                break;
        }
        return name;
    }

    #region WeaponBook

    /// <summary>
    /// Assigning null leaves the current list in place.
    /// </summary>
    public List<WeaponCategory> WeaponCategoryList
    {
        get
        {
            return weaponCategoryList;
        }

        set
        {
            weaponCategoryList = (value != null) ? value : weaponCategoryList; ;
        }
    }

    /// <summary>
    /// Each weapon ID is recorded only once, and only for equipment configured as Weapon. The first
    /// acquisition is stamped with the current UTC time in milliseconds, and the WeaponBookCount
    /// stat goes up by 1.
    /// </summary>
    public void AddWeaponToWeaponBook(int ID)
    {
        if (GetWeaponInWeaponBook(ID) != null)
            return;/*表示数据库中已存在对应的WeaponCategory*/
        EquipmentConfig.Equipment equipment = ConfigDatabase.equipmentConfig.GetEquipmentByID(ID);
        if (equipment == null || equipment.EquipmentType != EquipmentConfig._EquipmentType.Weapon)
            return;
        /*不存在新建一个WeaponCategory*/
        WeaponCategory weaponCategory = new WeaponCategory();
        weaponCategory.WeaponType = ID;
        weaponCategory.AcquiredTime = GameDefines.DateTimeToInt64(System.DateTime.UtcNow);
        weaponCategoryList.Add(weaponCategory);

        GameMain.Inst.GetSysModule<SysStats>().ChangeStatsValue(_StatsType.WeaponBookCount, 1);
    }

    /// <summary>
    /// A linear search by WeaponType that returns null when the ID is not recorded.
    /// </summary>
    public WeaponCategory GetWeaponInWeaponBook(int ID)
    {
        foreach (WeaponCategory weaponCate in weaponCategoryList)
        {
            if (weaponCate.WeaponType == ID)
            {
                return weaponCate;
            }
        }
        return null;
    }
    #endregion
    /// <summary>
    /// The assigned list itself is sorted and deduplicated in place.
    /// </summary>
    public List<Goods> GoodsList
    {
        get
        {
            return goodsList;
        }
        set
        {
            goodsList = value;
            SortGoodsList(goodsList);
        }
    }

    /// <summary>
    /// 整理商城物品的排序。由小到大 ID从小到大，breakID为相同商品的不同ItemID对应的GoodID
    /// </summary>
    /// <param name="goodsList"></param>
    private void SortGoodsList(List<Goods> goodsList)
    {
        // Sorted by ascending GoodsID, and then each entry that matches the next one's ID is
        // removed, so the last of each run stays. Example: IDs [5, 3, 5] become [3, 5, 5] and then
        // [3, 5].
        goodsList.Sort(CompareGoods);
        for (int i = 0; i < goodsList.Count - 1; i++)
        {
            if (goodsList[i].GoodsID == goodsList[i+1].GoodsID)
            {
                goodsList.RemoveAt(i);
                i -= 1;
            }
        }
    }

    /// <summary>
    /// Subtracting the two IDs gives ascending GoodsID order.
    /// </summary>
    private static int CompareGoods(Goods goods1, Goods goods2)
    { 
        return goods1.GoodsID - goods2.GoodsID;
    }

    /// <summary>
    /// Returns null while goodsList is unassigned. The list is sorted by GoodsID, so the match with
    /// the lowest GoodsID wins.
    /// </summary>
    public Goods GetGoodsByItemID(int itemID)
    {
        if (goodsList == null)
            return null;

        foreach (Goods goods in goodsList)
        {
            // Matches on the first item of each goods only; goods with no items are passed over.
            if (goods.GoodsItem.Count > 0 && goods.GoodsItem[0].ItemID == itemID)
            {
                return goods;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns null while goodsList is unassigned or no goods has that ID.
    /// </summary>
    public Goods GetGoodsByID(int ID)
    {
        if (goodsList == null)
            return null;

        foreach (Goods goods in goodsList)
        {
            if (goods.GoodsID == ID)
            {
                return goods;
            }
        }
        return null;
    }

    /// <summary>
    /// 时装数据的请求是档到期或者获得时触发的，所以由之前的合并数据改为删除原本时装数据再加入数据
    /// </summary>
    private void DeleteAllFacadeGoodsFromGoodsList()
    {
        // Goods count as facades by the asset type of their first item's ID. Goods with no items
        // are kept, and the index steps back after each removal.
        for (int i = 0; i < Inst.GoodsList.Count; i++)
        {
            if (Inst.GoodsList[i].GoodsItem == null
                || Inst.GoodsList[i].GoodsItem.Count == 0)
                continue;
            int itemID = Inst.GoodsList[i].GoodsItem[0].ItemID;
            if (IDSeg.ToAssetType(itemID) == IDSeg._AssetType.Facade)
            {
                Inst.GoodsList.RemoveAt(i);
                --i;
            }
        }
    }

    /// <summary>
    /// 删除旧时装数据 加入最新的时装数据
    /// </summary>
    /// <param name="facadeGoodsList"></param>
    public void ReplaceFacadeGoods(List<Goods> facadeGoodsList)
    {
        // 先删除
        DeleteAllFacadeGoodsFromGoodsList();

        // 再添加
        Inst.GoodsList.AddRange(facadeGoodsList);
        // Re-sorting restores ascending GoodsID order and removes adjacent duplicates among the
        // new facade goods.
        SortGoodsList(goodsList);
    }
    /// <summary>
    /// FriendList .
    /// </summary>
    public List<Friend> FriendList
    {
        get
        {
            return friendList;
        }
        set
        {
            // Assigning null stores a new empty list, so the add and remove methods never see a
            // null list.
            friendList = (value != null) ? value : new List<Friend>();
        }
    }

    public List<Friend> PendingFriendList
    {
        get
        {
            return pendingFriendList;
        }
        set
        {
            pendingFriendList = (value != null) ? value : new List<Friend>();
        }
    }

    /// <summary>
    /// Returns the index of the friend whose SocialUnit has that GameAccountID, or -1.
    /// </summary>
    public int SearchFriend(int gameAccountID)
    {
        for (int i = 0; friendList != null && i < friendList.Count; i++)
        {
            if (friendList[i].SocialUnit.GameAccountID == gameAccountID)
            {
                return i;
            }
        }
        return -1;
    }
    public Friend GetFriend(int gameAccountID)
    {
        for (int i = 0; friendList != null && i < friendList.Count; i++)
        {
            if (friendList[i].SocialUnit.GameAccountID == gameAccountID)
            {
                return friendList[i];
            }
        }
        return null;
    }

    /// <summary>
    /// The friend is appended only if no friend has the same account ID. Any pending request from
    /// that account is removed, and the combat-times lookup creates a zero record when none exists.
    /// </summary>
    public void AddFriend(Friend friend)
    {
        if (SearchFriend(friend.SocialUnit.GameAccountID) == -1)
        {
            friendList.Add(friend);
        }
        int pendingIndex = SearchPendingFriend(friend.SocialUnit.GameAccountID);
        if (pendingIndex != -1)
        {
            pendingFriendList.RemoveAt(pendingIndex);
        }

        //如果没有则添加
        if (Inst.GetFriendCombatTimesByID(friend.SocialUnit.GameAccountID) == null)
        {
            CombatTimes combatTimes = new CombatTimes();
            combatTimes.Times = 0;
            combatTimes.AccountID = friend.SocialUnit.GameAccountID;
            Inst.MyPlayer.AvatarData.FriendCombatTimes.Add(combatTimes);
        }

    }

    /// <summary>
    /// Only the friend entry is removed; the FriendCombatTimes record for that account stays.
    /// </summary>
    public void RemoveFriend(int gameAccountID)
    {
        int index = SearchFriend(gameAccountID);
        if (index != -1)
        {
            friendList.RemoveAt(index);
        }
    }

    /// <summary>
    /// The same search as SearchFriend, run over the pending list.
    /// </summary>
    public int SearchPendingFriend(int gameAccountID)
    {
        for (int i = 0; pendingFriendList != null && i < pendingFriendList.Count; i++)
        {
            if (pendingFriendList[i].SocialUnit.GameAccountID == gameAccountID)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// Duplicates by account ID are ignored.
    /// </summary>
    public void AddPendingFriend(Friend friend)
    {
        if (SearchPendingFriend(friend.SocialUnit.GameAccountID) == -1)
        {
            pendingFriendList.Add(friend);
        }
    }

    public void RemovePendingFriend(int gameAccountID)
    {
        int index = SearchPendingFriend(gameAccountID);
        if (index != -1)
        {
            pendingFriendList.RemoveAt(index);
        }
    }

    /// <summary>
    /// Assigning null keeps the current list. The win-count, PVE and union rank setters below
    /// follow the same rule.
    /// </summary>
    public List<RankUnit> WorldwidePowerRankList
    {
        get
        {
            return worldwidePowerRankList;
        }
        set
        {
            worldwidePowerRankList = (value != null) ? value : worldwidePowerRankList;
        }
    }

    public List<RankUnit> WorldwideWinCountRankList
    {
        get
        {
            return worldwideWinCountRankList;
        }
        set
        {
            worldwideWinCountRankList = (value != null) ? value : worldwideWinCountRankList;
        }
    }

    public List<RankUnit> WorldwidePVERankList
    {
        get
        {
            return worldwidePVERankList;
        }
        set
        {
            worldwidePVERankList = (value != null) ? value : worldwidePVERankList;
        }
    }

    public List<RankUnit> UnionRankList
    {
        get
        {
            return unionRankList;
        }
        set
        {
            unionRankList = (value != null) ? value : unionRankList;
        }
    }
    /// <summary>
    /// Unlike the other rank lists, this setter stores null as given.
    /// </summary>
    public List<RankUnit> WorldwideArenaRankList
    {
        get
        {
            return worldwideArenaRankList;
        }

        set
        {
            worldwideArenaRankList = value;
        }
    }

    /// <summary>
    /// Builds a new list with the local player first and then each real friend. It sorts the list
    /// by the chosen rank type and numbers the entries from 1.
    /// </summary>
    public List<RankUnit> GetRankListInFriendList(SocialUnit myselfSocialUnit, int rankType)
    {
        List<RankUnit> rankList = new List<RankUnit>();

        RankUnit self = new RankUnit();
        self.SocialUnit = myselfSocialUnit;
        // Level and BattlePower are written onto the passed SocialUnit from the local avatar
        // before it is ranked.
        self.SocialUnit.Level = Inst.MyPlayer.AvatarData.AvatarAttrib.Level;
        self.SocialUnit.BattlePower = Inst.MyPlayer.AvatarData.SocialUnit.BattlePower;

        rankList.Add(self);

        foreach (Friend friend in friendList)
        {
            // Robot and tutorial friends are not ranked.
            if (friend.SocialUnit.AvatarType == SocialUnit.AVATAR_TYPE_ROBOT ||
                friend.SocialUnit.AvatarType == SocialUnit.AVATAR_TYPE_TUTORIAL)
            {
                continue;
            }
            RankUnit rankUnit = new RankUnit();
            rankUnit.SocialUnit = friend.SocialUnit;
            rankList.Add(rankUnit);
        }

        // For any other rankType no sort happens, so the local player stays at rank 1 and friends
        // follow in list order.
        if (rankType == RankType.RANK_TYPE_POWER)
        {
            rankList.Sort(RankUnitPowerComparison);
        }
        else if (rankType == RankType.RANK_TYPE_WIN_COUNT)
        {
            rankList.Sort(RankUnitWinCountComparison);
        }
        else if (rankType == RankType.RANK_TYPE_PVE)
        {
            rankList.Sort(RankUnitPVEComparison);
        }

        // Ranks follow list position. Example: after a power sort, powers [900, 1200, 500] become
        // [1200, 900, 500] with ranks 1, 2 and 3.
        for (int i = 0; i < rankList.Count; i++)
        {
            rankList[i].Rank = i + 1;
        }

        return rankList;
    }

    /// <summary>
    /// A higher WinCount sorts first.
    /// </summary>
    private static int RankUnitWinCountComparison(
        RankUnit unit1, RankUnit unit2)
    {
        if (unit1.SocialUnit.WinCount > unit2.SocialUnit.WinCount)
        {
            return -1;
        }
        else if (unit1.SocialUnit.WinCount < unit2.SocialUnit.WinCount)
        {
            return 1;
        }

        return 0;
    }

    /// <summary>
    /// A higher BattlePower sorts first, compared after casting both values to int.
    /// </summary>
    private static int RankUnitPowerComparison(
        RankUnit unit1, RankUnit unit2)
    {
        return (int)unit2.SocialUnit.BattlePower - (int)unit1.SocialUnit.BattlePower;
    }

    /// <summary>
    /// A higher PveLevel sorts first.
    /// </summary>
    private static int RankUnitPVEComparison(
        RankUnit unit1, RankUnit unit2)
    {
        return unit2.SocialUnit.PveLevel - unit1.SocialUnit.PveLevel;
    }

    /// <summary>
    /// 查询好友战斗次数时会只向Server要一次,所以需要这个函数
    /// </summary>
    /// <param name="AccountID"></param>
    /// <returns></returns>
    public int GetFriendCombatCountByID(int AccountID)
    {
        // Returns the stored count for that account. When there is none, it adds a zero record to
        // FriendCombatTimes and returns 0.
        int combatTimes = 0;
        foreach (CombatTimes combatTime in Inst.MyPlayer.AvatarData.FriendCombatTimes)
        {
            if (AccountID == combatTime.AccountID)
            {
                return combatTime.Times;
            }
        }
        //如果没有则添加
        CombatTimes NewTimes = new CombatTimes();
        NewTimes.Times = 0;
        NewTimes.AccountID = AccountID;
        Inst.MyPlayer.AvatarData.FriendCombatTimes.Add(NewTimes);


        return combatTimes;
    }

    /// <summary>
    /// 添加了判断如果没有本次战斗的记录则新建一次
    /// </summary>
    /// <param name="AccountID"></param>
    /// <returns></returns>
    public CombatTimes GetFriendCombatTimesByID(int AccountID)
    {
        // Never returns null. A missing account gets a new zero record, which is appended to
        // FriendCombatTimes and returned.
        foreach (CombatTimes combatTime in Inst.MyPlayer.AvatarData.FriendCombatTimes)
        {
            if (AccountID == combatTime.AccountID)
            {
                return combatTime;
            }
        }
        //如果没有则添加
        CombatTimes NewTimes = new CombatTimes();
        NewTimes.Times = 0;
        NewTimes.AccountID = AccountID;
        Inst.MyPlayer.AvatarData.FriendCombatTimes.Add(NewTimes);


        return NewTimes;
    }

    /// <summary>
    /// 添加了判断如果没有本次战斗的记录则新建一次
    /// </summary>
    /// <param name="AccountID"></param>
    /// <returns></returns>
    public CombatTimes GetCombatTimesByID(int AccountID)
    {
        // Works like GetFriendCombatTimesByID but on the separate CombatTimesProp list, so the two
        // counts are kept apart.
        foreach (CombatTimes combatTime in Inst.MyPlayer.AvatarData.CombatTimesProp)
        {
            if (AccountID == combatTime.AccountID)
            {
                return combatTime;
            }
        }
        //如果没有则添加
        CombatTimes NewTimes = new CombatTimes();
        NewTimes.Times = 0;
        NewTimes.AccountID = AccountID;
        Inst.MyPlayer.AvatarData.CombatTimesProp.Add(NewTimes);
        return NewTimes;
    }
    /// <summary>
    /// Assigning null stores a new empty list.
    /// </summary>
    public List<FollowerWorkInfo> FollowerList
    {
        get
        {
            return followerList;
        }
        set
        {
            followerList = (value != null) ? value : new List<FollowerWorkInfo>();
        }
    }

    /// <summary>
    /// Followers are matched by the GameAccountID of their MasterFollowerUnit's SocialUnit.
    /// </summary>
    public int SearchFollower(int gameAccountID)
    {
        for (int i = 0; followerList != null && i < followerList.Count; i++)
        {
            if (followerList[i].MasterFollowerUnit.SocialUnit.GameAccountID == gameAccountID)
            {
                return i;
            }
        }
        return -1;
    }

    public void AddFollower(FollowerWorkInfo follower)
    {
        if (SearchFollower(follower.MasterFollowerUnit.SocialUnit.GameAccountID) == -1)
        {
            followerList.Add(follower);
        }
    }

    public void RemoveFollower(int gameAccountID)
    {
        int index = SearchFollower(gameAccountID);
        if (index != -1)
        {
            followerList.RemoveAt(index);
        }
    }

    /// <summary>
    /// Counts the follower entries whose EndWorkTime is not 0.
    /// </summary>
    public int GetGatherableFollowerWorkCount()
    {
        int count = 0;
        foreach (FollowerWorkInfo follower in followerList)
        {
            if (follower.EndWorkTime != 0)
                ++count;
        }
        return count;
    }

    /// <summary>
    /// Uses TimeSinceLoginTime as the current time, so the result depends on LoginTimeSinceStartup
    /// being set at login. The four helpers below use the same clock.
    /// </summary>
    public static int GetFollowerWorkRewardInPool(FollowerWorkInfo follower)
    {
        return CommonAlgorithm.GetFollowerWorkRewardInPool(
              follower.TimeDuration, follower.RewardOfTurn, follower.StartWorkTime, follower.GatherMoment,
              follower.EndWorkTime, Inst.TimeSinceLoginTime, 0);
    }

    public static long GetFollowerWorkNextPoolTime(FollowerWorkInfo follower)
    {
        return CommonAlgorithm.GetFollowerWorkNextPoolTime(
            follower.TimeDuration, follower.StartWorkTime, Inst.TimeSinceLoginTime);
    }

    public static int GetFollowerWorkStealableRewardInPool(FollowerWorkInfo follower)
    {
        return CommonAlgorithm.GetFollowerWorkStealableRewardInPool(
            follower.TimeDuration, follower.RewardOfTurn, follower.StartWorkTime, follower.GatherMoment,
            follower.EndWorkTime, Inst.TimeSinceLoginTime, follower.StolenReward);
    }

    public static long GetFollowerWorkNextStealableTime(FollowerWorkInfo follower)
    {
        return CommonAlgorithm.GetFollowerWorkNextStealableTime(
            follower.TimeDuration, follower.StartWorkTime, follower.GatherMoment, follower.EndWorkTime,
            Inst.TimeSinceLoginTime);
    }

    /// <summary>
    /// Evaluates the stealable reward at the next stealable moment instead of now.
    /// </summary>
    public static int GetFollowerWorkNextStealableInPool(FollowerWorkInfo follower)
    {
        long nextStealable = GetFollowerWorkNextStealableTime(follower);
        return CommonAlgorithm.GetFollowerWorkStealableRewardInPool(
            follower.TimeDuration, follower.RewardOfTurn, follower.StartWorkTime, follower.GatherMoment,
            follower.EndWorkTime, nextStealable, follower.StolenReward);
    }

    /// <summary>
    /// A later Time sorts first, so index 0 holds the newest message.
    /// </summary>
    private static int CombatMessageComparison(CombatMessage x, CombatMessage y)
    {
        if (x.Time > y.Time)
        {
            return -1;
        }
        else if (x.Time < y.Time)
        {
            return 1;
        }
        else
        {
            return 0;
        }
    }

    public List<CombatMessage> CombatMessageList
    {
        get
        {
            return combatMessageList;
        }
        set
        {
            // Assigning null stores a new empty list. The list is sorted and trimmed, then all
            // three new-message counters are recounted from zero.
            combatMessageList = (value != null) ? value : new List<CombatMessage>();
            SortCombatMessage();
            // The cutoff is the avatar's LastLoginTime plus the current UTC time in milliseconds,
            // and only messages with a Time above it count as new.
            long lastLoginTime = MyPlayer.AvatarData.LastLoginTime + GameDefines.DateTimeToInt64(System.DateTime.UtcNow);
            newBattleMessageCount = 0;
            newFailMessageCount = 0;
            newSlaveFleeMessageCount = 0;
            foreach (CombatMessage combatMessage in combatMessageList)
            {
                // New messages not started by this account raise the battle count. Those where the
                // sponsor won against this account also raise the fail count. Fail messages of the
                // CANFIGHT or YOU_GRAB_CITY_AND_GRAB_FOLLOWER types also raise the slave-flee
                // count.
                if (combatMessage.SponsorID != MyAccountId
                    && combatMessage.Time > lastLoginTime)
                {
                    ++newBattleMessageCount;
                    if (combatMessage.IsSponsorWinner && combatMessage.OpponentID == Inst.MyAccountId)
                    {
                        ++newFailMessageCount;
                        if (combatMessage.MessageType == CombatMessage._MessageType.CANFIGHT ||
                            combatMessage.MessageType == CombatMessageType.YOU_GRAB_CITY_AND_GRAB_FOLLOWER)
                        {
                            ++newSlaveFleeMessageCount;
                        }
                    }
                    //抢夺粮食消息
                    if (combatMessage.MessageType == CombatMessage._MessageType.SLAVE)
                    {
                        // A SLAVE-type message raises the slave-flee count whoever won.
                        ++newSlaveFleeMessageCount;
                    }
                    //集市被抢
                    if (combatMessage.MessageType == CombatMessageType.YOU_LOST_CITY ||
                        combatMessage.MessageType == CombatMessageType.YOU_LOST_CITY_AND_LOST_FOLLOWER)
                    {
                        // Lost-city messages set castleLostMsgType to 1. This loop never sets it
                        // back to 0.
                        castleLostMsgType = 1;
                    }

                }
            }
        }
    }

    /// <summary>
    /// Stores the dictionary as given. It then recounts newPrivateMessageCount as the number of
    /// conversations whose latest message from that account is past the cutoff and was not sent by
    /// this player.
    /// </summary>
    public Dictionary<int, List<ChatMessage>> ChatMessageDict
    {
        get
        {
            return chatMessageDict;
        }
        set
        {
            chatMessageDict = value;
            long lastLoginTime = MyPlayer.AvatarData.LastLoginTime + GameDefines.DateTimeToInt64(System.DateTime.UtcNow);
            newPrivateMessageCount = 0;
            foreach (int ID in chatMessageDict.Keys)
            {
                ChatMessage message = GetLastPersonalMsgByID(ID);
                if (message != null && message.Time > lastLoginTime && message.SenderAccountID != Inst.MyPlayer.AvatarData.SocialUnit.GameAccountID)
                {
                    ++newPrivateMessageCount;
                }
            }
        }
    }

    /// <summary>
    /// Returns null when there is no conversation for the account. Otherwise it returns a new list
    /// holding only messages that account sent, leaving out this player's replies.
    /// </summary>
    private List<ChatMessage> GetPersonalChatMessages(int gameAccountID)
    {
        if (!chatMessageDict.ContainsKey(gameAccountID))
        {
            return null;
        }

        List<ChatMessage> chatList = new List<ChatMessage>();
        foreach (ChatMessage chatMessage in chatMessageDict[gameAccountID])
        {
            if (chatMessage.SenderAccountID == gameAccountID)
            {
                chatList.Add(chatMessage);
            }
        }
        return chatList;
    }


    /// <summary>
    /// The filtered copy is sorted oldest first, so the last element is the newest message. Returns
    /// null when the conversation is missing or has no messages from that account.
    /// </summary>
    public ChatMessage GetLastPersonalMsgByID(int gameAccountID)
    {
        List<ChatMessage> chatList = GetPersonalChatMessages(gameAccountID);
        if (chatList == null)
        {
            return null;
        }
        if (chatList.Count <= 0)
        {
            return null;
        }
        chatList.Sort(SortMessageByTime);
        return chatList[chatList.Count - 1];
    }

    /// <summary>
    /// Null messages sort before all others, and the rest sort by ascending Time.
    /// </summary>
    private int SortMessageByTime(ChatMessage msg1, ChatMessage msg2)
    {
        if (msg1 == null)
        {
            return -1;
        }
        else if (msg2 == null)
        {
            return 1;
        }
        if (msg1.Time > msg2.Time)
        {
            return 1;
        }
        else if (msg1.Time < msg2.Time)
        {
            return -1;
        }
        else
        {
            return 0;
        }
    }

    public int NewBattleMessageCount
    {
        get
        {
            return newBattleMessageCount;
        }
        set
        {
            newBattleMessageCount = value;
        }
    }

    public int NewSlaveFleeMessageCount
    {
        get
        {
            return newSlaveFleeMessageCount;
        }
        set
        {
            newSlaveFleeMessageCount = value;
        }
    }

    public int NewFailMessageCount
    {
        get
        {
            return newFailMessageCount;
        }
        set
        {
            newFailMessageCount = value;
        }
    }

    public int NewPrivateMessageCount
    {
        get
        {
            return newPrivateMessageCount;
        }
        set
        {
            newPrivateMessageCount = value;
        }
    }

    /// <summary>
    /// Returns the index of the message with that CombatGuid, or -1.
    /// </summary>
    public int SearchCombatMessage(Guid combatGuid)
    {
        for (int i = 0; i < combatMessageList.Count; i++)
        {
            if (combatMessageList[i].CombatGuid == combatGuid)
            {
                return i;
            }
        }
        return -1;
    }

    /// <summary>
    /// A message with a known CombatGuid replaces the stored one, and any other is appended. Both
    /// cases re-sort and trim.
    /// </summary>
    public void AddCombatMessage(CombatMessage combatMessage)
    {
        int index = SearchCombatMessage(combatMessage.CombatGuid);
        if (index != -1)
        {
            combatMessageList[index] = combatMessage;
        }
        else
        {
            combatMessageList.Add(combatMessage);
        }
        SortCombatMessage();
    }
    /// <summary>
    /// Sorted newest first, then everything past MaxBattleMessageCount is cut. Example: with a
    /// limit of 50 and 53 messages, the 3 oldest are removed from index 50.
    /// </summary>
    private void SortCombatMessage()
    {
        combatMessageList.Sort(CombatMessageComparison);
        if (combatMessageList.Count > ConfigDatabase.gameConstantsConfig.MaxBattleMessageCount)
        {
            combatMessageList.RemoveRange(ConfigDatabase.gameConstantsConfig.MaxBattleMessageCount,
                combatMessageList.Count - ConfigDatabase.gameConstantsConfig.MaxBattleMessageCount);
        }
    }

    // 每日话题次数 和等待发送话题时间
    public int WorldChatTimes
    {
        get
        {
            return worldChatTimes;
        }

        set
        {
            worldChatTimes = value;
        }
    }

    public int SelfWorldChatTimes
    {
        get
        {
            return selfWorldChatTimes;
        }

        set
        {
            selfWorldChatTimes = value;
        }
    }

    public float ChatWaitTime
    {
        get
        {
            return chatWaitTime;
        }

        set
        {
            chatWaitTime = value;
        }
    }
     
    /// <summary>
    /// Assigning null stores a new empty list. The list is sorted and trimmed to the world chat
    /// limit.
    /// </summary>
    public List<ChatMessage> WorldChatMessageList
    {
        get
        {
            return worldChatMessageList;
        }
        set
        {
            worldChatMessageList = (value != null ? value : new List<ChatMessage>());
            SortWorldChatMessageList(worldChatMessageList);
        }
    }

    public List<ChatMessage> GuildChatMessageList
    {
        get
        {
            return guildChatMessageList;
        }
        set
        {
            guildChatMessageList = (value != null ? value : new List<ChatMessage>());
            SortGuildChatMessageList(guildChatMessageList);
        }
    }

    // 世界聊天只允许存储固定数量的数据
    private void SortWorldChatMessageList(List<ChatMessage> messageList)
    {
        // Sorted oldest first, and the excess is removed from the front, so the newest messages
        // remain. Example: a limit of 100 with 105 messages removes the first 5. Every caller
        // passes worldChatMessageList itself, so the count used matches the list.
        messageList.Sort(ChatMessageComparison);
        if (messageList.Count > ConfigDatabase.gameConstantsConfig.MaxWorldChatMessageCount)
        {
            messageList.RemoveRange(0, worldChatMessageList.Count- ConfigDatabase.gameConstantsConfig.MaxWorldChatMessageCount);
        }
    }

    /// <summary>
    /// Same rule as world chat, using the guild limit and guildChatMessageList.
    /// </summary>
    private void SortGuildChatMessageList(List<ChatMessage> messageList)
    {
        messageList.Sort(ChatMessageComparison);
        if (messageList.Count > ConfigDatabase.gameConstantsConfig.MaxGuildChatMessageCount)
        {
            messageList.RemoveRange(0, guildChatMessageList.Count - ConfigDatabase.gameConstantsConfig.MaxGuildChatMessageCount);
        }
    }

    /// <summary>
    /// An earlier Time sorts first, the reverse of CombatMessageComparison.
    /// </summary>
    private static int ChatMessageComparison(ChatMessage x, ChatMessage y)
    {
        if (x.Time > y.Time)
        {
            return 1;
        }
        else if (x.Time < y.Time)
        {
            return -1;
        }
        else
        {
            return 0;
        }
    }
    /// <summary>
    /// Appending is followed by sorting and trimming, so one call can drop the oldest stored
    /// message.
    /// </summary>
    public void AddWorldChatMessage(ChatMessage chatMessage)
    {
        worldChatMessageList.Add(chatMessage);
        SortWorldChatMessageList(worldChatMessageList);
    }

    public void AddGuildChatMessage(ChatMessage chatMessage)
    {
        guildChatMessageList.Add(chatMessage);
        SortGuildChatMessageList(guildChatMessageList);
    }

    /// <summary>
    /// Gets the system messages.
    /// </summary>
    public List<SystemMessage> SystemMessageList
    {
        get
        {
            return systemMessageList;
        }
        set
        {
            systemMessageList = (value != null ? value : new List<SystemMessage>());
        }
    }

    /// <summary>
    /// Compares references, so it finds only the same object and never an equal copy.
    /// </summary>
    public int FindSystemMessageList(SystemMessage message)
    {
        for (int i = 0; i < systemMessageList.Count; i++)
        {
            if ((object)systemMessageList[i] == (object)message)
                return i;
        }
        return -1;
    }

    public string AppDownloadUrl
    {
        get
        {
            return appDownloadUrl;
        }
        set
        {
            appDownloadUrl = value;
        }
    }

    public List<Announcement> AnnouncementList
    {
        get
        {
            return announcementList;
        }
        set
        {
            announcementList = value != null ? value : new List<Announcement>();
        }
    }

    public bool ShowAnnouncementTip
    {
        get
        {
            return showAnnouncementTip;
        }
        set
        {
            showAnnouncementTip = value;
        }
    }

    public List<Dungeon> DungeonList
    {
        get
        {
            return dungeonList;
        }
        set
        {
            dungeonList = value != null ? value : new List<Dungeon>();
        }
    }

    public List<SocialUnit> DungeonMasterList
    {
        get
        {
            return dungeonMasterList;
        }
        set
        {
            dungeonMasterList = value != null ? value : new List<SocialUnit>();
        }
    }

    public int MasterDungeonIDCombatWith
    {
        get
        {
            return masterDungeonIDCombatWith;
        }
        set
        {
            masterDungeonIDCombatWith = value;
        }
    }

    /// <summary>
    /// Returns the IsFinish flag of the dungeon being fought for. GetDungeonByID adds a placeholder
    /// that is not finished when none is cached, so an unknown ID returns false.
    /// </summary>
    public bool IsDungeonMasterCanFight()
    {
        Dungeon dungeon = GetDungeonByID(MasterDungeonIDCombatWith);
        if (dungeon.IsFinish)
        {
            return true;
        }
        return false;
    }

    //检查等级是否可以称为该地城主
    public bool IsLevelCanBeOwner()
    {
        // Delegates the level check for MasterDungeonIDCombatWith to that dungeon instance's
        // config.
        ClientServerCommon.DungeonConfig.InstanceSet.Instance instanceSet = ClientServerCommon.ConfigDatabase.dungeonConfig.InstanceSetProp.GetInstanceByInstanceID(MasterDungeonIDCombatWith);
        return instanceSet.isLevelCanBeOwner(MyPlayer.AvatarData.AvatarAttrib.Level);
    }

    /// <summary>
    /// Returns the first master entry for the dungeon, or null when it has none.
    /// </summary>
    public SocialUnit GetDungeonMasterByDungeonID(int dungeonID)
    {
        foreach (SocialUnit master in dungeonMasterList)
        {
            if (master.DungeonID == dungeonID)
            {
                return master;
            }
        }
        return null;
    }

    /// <summary>
    /// Keeps dungeonMasterList at one entry per dungeon and one per account. It updates the local
    /// player's DungeonID and grants the master buff when this player becomes a master.
    /// </summary>
    public void ReplaceDungeonMaster(SocialUnit newMaster, int dungeonID)
    {
        // 无归属的情况、新副本没有地城主
        if (newMaster == null)
        {
            // With no new master, the dungeon's entry is removed. When that entry was this player,
            // DungeonID is set to -1. Each removal is followed by break, so enumeration does not
            // continue over the changed list.
            foreach (SocialUnit master in dungeonMasterList)
            {
                if (master.DungeonID == dungeonID)
                {
                    if (master.GameAccountID == Inst.MyPlayer.AvatarData.SocialUnit.GameAccountID)
                    {
                        // DungeonID小于0表示自己不是城主了，但是服务器还未到心跳重置副本信息
                        Inst.MyPlayer.AvatarData.SocialUnit.DungeonID = -1;
                    }
                    dungeonMasterList.Remove(master);
                    break;
                }
            }
            return;
        }

        // The previous master of the same dungeon is removed.
        foreach (SocialUnit oldMaster in dungeonMasterList)
        {
            if (oldMaster.DungeonID == newMaster.DungeonID)
            {
                dungeonMasterList.Remove(oldMaster);
                break;
            }
        }

        // Any entry for the same account, for another dungeon, is removed too, so a player holds
        // at most one dungeon in the list.
        foreach (SocialUnit m in dungeonMasterList)
        {
            if (m.GameAccountID == newMaster.GameAccountID)
            {
                dungeonMasterList.Remove(m);
                break;
            }
        }

        // When the local player becomes master, DungeonID and isNewMaster are set. A Battle-type
        // state with the instance's reward buff ID is added unless the avatar already has it.
        if (newMaster.GameAccountID == Inst.MyPlayer.AvatarData.SocialUnit.GameAccountID)
        {
            Inst.MyPlayer.AvatarData.SocialUnit.DungeonID = newMaster.DungeonID;

            Inst.isNewMaster = true;
            ClientServerCommon.DungeonConfig.InstanceSet.Instance instance = ClientServerCommon.ConfigDatabase.dungeonConfig.InstanceSetProp.GetInstanceByInstanceID(newMaster.DungeonID);
            int masterBuffID = instance.FinishRewardProp.BuffID;
           
             // 生成地城主Buff
            AvatarState stateMaster = new AvatarState();
            stateMaster.StateID = masterBuffID;
            stateMaster.StateType = AvatarState._StateType.Battle;
            // RemainingEffect is set to int.MaxValue so that the buff stays until
            // UpdateSelfDungeonOwner removes it.
            stateMaster.RemainingEffect = int.MaxValue;
            if (!MyPlayer.AvatarData.HasAvatarState(masterBuffID))
            {
                MyPlayer.AvatarData.AvatarStates.Add(stateMaster);
            }
        }
        dungeonMasterList.Add(newMaster);

    }

    /// <summary>
    /// When the local player's master entry belongs to a dungeon whose MasterLevelMax the current
    /// level exceeds, the entry is dropped. The master buff is removed, looked up through the
    /// avatar's own DungeonID, and DungeonID becomes -1.
    /// </summary>
    public void UpdateSelfDungeonOwner()
    {
        foreach (SocialUnit master in dungeonMasterList)
        {
            ClientServerCommon.DungeonConfig.InstanceSet.Instance instance = ClientServerCommon.ConfigDatabase.dungeonConfig.InstanceSetProp.GetInstanceByInstanceID(master.DungeonID);
            if (master.GameAccountID == Inst.MyPlayer.AvatarData.SocialUnit.GameAccountID
                && Inst.MyPlayer.AvatarData.AvatarAttrib.Level > instance.MasterLevelMax)
            {
                int masterBuffID = ClientServerCommon.ConfigDatabase.dungeonConfig.InstanceSetProp.GetInstanceByInstanceID(Inst.MyPlayer.AvatarData.SocialUnit.DungeonID).FinishRewardProp.BuffID;
                Debug.Log("masterBuffID " + masterBuffID);
                Inst.MyPlayer.AvatarData.RemoveAvatarState(masterBuffID);
                Inst.MyPlayer.AvatarData.SocialUnit.DungeonID = -1;
                dungeonMasterList.Remove(master);
                break;
            }
        }
    }

    /// <summary>
    /// 当服务器发送的副本信息中没有本副本的信息时，可以初始化一个副本来统一处理
    /// </summary>
    /// <param name="dungeonID"></param>
    /// <returns></returns>
    public Dungeon GetDungeonByID(int dungeonID)
    {
        // Never returns null. A dungeon that is not cached is created with CurrLevelIndex -1 and
        // IsFinish false and appended to dungeonList, so a lookup also changes the list.
        foreach (Dungeon dungeon in dungeonList)
        {
            if (dungeon.DungeonID == dungeonID)
            {
                return dungeon;
            }
        }
        // 如果没有则加入
        Dungeon NewDun = new Dungeon();
        NewDun.CurrLevelIndex = -1; /*第一层*/
        NewDun.DungeonID = dungeonID;
        NewDun.IsFinish = false;

        dungeonList.Add(NewDun);

        return NewDun;

    }
    /// <summary>
    /// 返回当前玩家解锁的最大副本 解锁的副本中顺序取最大副本
    /// </summary>
    /// <returns></returns>
    Dungeon GetMaxDungeon()
    {
        if (dungeonList.Count == 0)
        {
            return null;
        }
        // Picks the highest ID among dungeons with CurrLevelIndex above 0, whatever the first
        // entry's ID; when none qualify, the first entry is returned. Null only for an empty list.
        Dungeon dungeons = dungeonList[0];
        foreach (Dungeon dungeon in dungeonList)
        {
            if (dungeon.CurrLevelIndex > 0 && (dungeon.DungeonID >= dungeons.DungeonID || dungeons.CurrLevelIndex <= 0))
            {
                dungeons = dungeon;
            }
        }
        return dungeons;
    }
    /// <summary>
    /// 更新玩家解锁的关卡数
    /// 在获取解锁的最大副本ID的当前层数基础上加副本层数
    /// </summary>
    public void updateMyPlayerLevelIndex()
    {
        // Stores the configured total level count for the furthest unlocked dungeon and its
        // current level index as the avatar's PveLevel, which the PVE ranking sorts on.
        Dungeon dungeon = GetMaxDungeon();
        int level = ConfigDatabase.dungeonConfig.InstanceSetProp.GetTotalLevel(dungeon.DungeonID, dungeon.CurrLevelIndex);
        MyPlayer.AvatarData.SocialUnit.PveLevel = level;
    }

    /// <summary>
    /// Hero instances unlock when the avatar's level reaches the instance's OpenLevel.
    /// </summary>
    public bool IsDungeonLocked(int dungeonID)
    {
        ClientServerCommon.DungeonConfig.InstanceSet.Instance instance = ClientServerCommon.ConfigDatabase.dungeonConfig.InstanceSetProp.GetInstanceByInstanceID(dungeonID);
        //主线副本为老副本
        if (instance.IsHero)
        {
            if (ConfigDatabase.dungeonConfig.InstanceSetProp.GetInstanceByInstanceID(dungeonID).OpenLevel <= MyPlayer.AvatarData.AvatarAttrib.Level)
            {
                return false;
            }
        }
        else
        {
            // Other instances unlock when they have no previous instance (ID 0) or the previous
            // one is finished. That check goes through GetDungeonByID, which may add a placeholder
            // for the previous dungeon.
            if (instance.PrevInstanceID == 0)
            {
                return false;
            }
            else if (GetDungeonByID(instance.PrevInstanceID).IsFinish)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Counts the members whose AuthorityID equals the given one.
    /// </summary>
    public int GetAuthorityCountByID(List<GuildUnit> unionMemberList, int authorityID)
    {
        int num = 0;
        foreach (GuildUnit member in unionMemberList)
        {
            if (member.AuthorityID == authorityID)
            {
                ++num;
            }
        }
        return num;
    }

    /// <summary>
    /// Maps each known authority to its guild title string, and returns an empty string for
    /// anything else.
    /// </summary>
    public string GetAuthorityNameByID(int authorityID)
    {
        switch (authorityID)
        {
            case Guild._Authority.Chairman:
                return ConfigDatabase.stringsConfig.GetString("Guild", "Guild_Titles_Chairman");
            case Guild._Authority.ViceChairman:
                return ConfigDatabase.stringsConfig.GetString("Guild", "Guild_Titles_ViceChairman");
            case Guild._Authority.Elder:
                return ConfigDatabase.stringsConfig.GetString("Guild", "Guild_Titles_Elder");
            case Guild._Authority.Custodian:
                return ConfigDatabase.stringsConfig.GetString("Guild", "Guild_Titles_Custodian");
            case Guild._Authority.Member:
                return ConfigDatabase.stringsConfig.GetString("Guild", "Guild_Titles_Member");
            default:
                return string.Empty;
        }
    }

    /// <summary>
    /// Members are matched by MiniSocialUnit.GameAccountID. The method returns right after removing
    /// one, so the enumeration does not continue over the changed list.
    /// </summary>
    public bool RemoveMemberFromUnion(List<GuildUnit> memberList, int avatarID)
    {
        foreach (GuildUnit data in memberList)
        {
            if (data.MiniSocialUnit.GameAccountID == avatarID)
            {
                memberList.Remove(data);
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Returns the member whose GameAccountID equals avatarID, or null.
    /// </summary>
    public GuildUnit GetMemberDataFromUnionByID(List<GuildUnit> memberList, int avatarID)
    {
        foreach (GuildUnit data in memberList)
        {
            if (data.MiniSocialUnit.GameAccountID == avatarID)
            {
                return data;
            }
        }
        return null;
    }

    /// <summary>
    /// Matches by GameAccountID of both MiniSocialUnits. The null check only logs, and the
    /// comparison below still reads baseUnit.MiniSocialUnit.
    /// </summary>
    public bool ContainsUnionMember(GuildUnit baseUnit, List<GuildUnit> memberList)
    {
        foreach (GuildUnit data in memberList)
        {
            if (baseUnit.MiniSocialUnit == null)
            {
                Debug.Log("Error!");
            }
            if (data.MiniSocialUnit.GameAccountID == baseUnit.MiniSocialUnit.GameAccountID)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// A lower AuthorityID sorts first.
    /// </summary>
    public int UnionMemberSortByAuthority(GuildUnit data1, GuildUnit data2)
    {
        if (data1.AuthorityID < data2.AuthorityID)
        {
            return -1;
        }
        else if (data1.AuthorityID == data2.AuthorityID)
        {
            return 0;
        }
        else
        {
            return 1;
        }
    }

    /// <summary>
    /// Assigning null keeps the current list.
    /// </summary>
    public List<DefaultMessage> UnionMsgList
    {
        get
        {
            return unionMsgList;
        }
        set
        {
            unionMsgList = value != null ? value : unionMsgList;
        }
    }

    /// <summary>
    /// unionMsgList 中存取在 获取联盟信息下的 的文本...可以查看协议文档得知每个类型是来干嘛的...如 申请取消 申请个人信息，联盟公告
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public string GetMessageByType(int type)
    {
        // Returns the text of the first message of that type, or an empty string.
        foreach (DefaultMessage gm in unionMsgList)
        {
            if (gm.Type == type)
            {
                return gm.Message;
            }
        }
        return string.Empty;
    }

    /// <summary>
    /// Gets or sets the private statues list.存储战斗动态的消息
    /// </summary>
    /// <value>The private statues list.</value>
    public List<DefaultMessage> PrivateStatuesList
    {
        get
        {
            return privateStatuesList;
        }
        set
        {
            privateStatuesList = value;
        }
    }

    /// <summary>
    /// Gets or sets a value indicating whether this instance is new joined union.获取数据库有无加入联盟标识
    /// </summary>
    /// <value><c>true</c> if this instance is new joined union; otherwise, <c>false</c>.</value>
    public bool NewJoinedUnion
    {
        get
        {
            return newJoinedUnion;
        }
        set
        {
            newJoinedUnion = value;
        }
    }

    /// <summary>
    /// unionMsgList 中存取在 获取联盟信息下的 的文本...可以查看协议文档得知每个类型是来干嘛的...如 申请取消 申请个人信息，联盟公告
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    public DefaultMessage GetMessageByMessageType(List<DefaultMessage> messageList, int type)
    {
        // Works like GetMessageByType on a given list, but returns the message itself, or null.
        foreach (DefaultMessage gm in messageList)
        {
            if (gm.Type == type)
            {
                return gm;
            }
        }
        return null;
    }

    /// <summary>
    /// Gets or sets the applicant list.用以处理联盟申请列表
    /// </summary>
    /// <value>The applicant list.</value>
    public List<DefaultMessage> ApplicantList
    {
        get
        {
            return applicantList;
        }
        set
        {
            // Every assignment raises newApplicantList, even when the new list has no entries.
            // Readers clear the flag through NewApplicantList.
            applicantList = value;
            newApplicantList = true;
        }
    }

    /// <summary>
    /// Gets or sets a value indicating whether this instance is new applicant List.用以提示有无新的联盟加入申请
    /// </summary>
    /// <value><c>true</c> if this instance is new applicant list; otherwise, <c>false</c>.</value>
    public bool NewApplicantList
    {
        get
        {
            return newApplicantList;
        }
        set
        {
            newApplicantList = value;
        }
    }

    /// <summary>
    /// Gets the miniSocial unit. 从 defaultMessage 的Buffers中获取MiniSocial玩家数据，并反序列化后 加入到 miniSocialUnit.FromProtoBufClass()中
    /// </summary>
    /// <returns>The miniSocial unit.</returns>
    /// <param name="message">Message.</param>
    public MiniSocialUnit GetSocialUnit(DefaultMessage message)
    {
        // The buffer is deserialized as the protocol MiniSocialUnit and copied in. When
        // deserialization gives null, an empty MiniSocialUnit is returned instead of null.
        MiniSocialUnit socialUnit = new MiniSocialUnit();
        Debug.Log(message.Buffer == null);
        com.weldanix.corgi.protocol.MiniSocialUnit socialUnit1 = MySerializer.DeserializeByteBuffer(message.Buffer, typeof(com.weldanix.corgi.protocol.MiniSocialUnit)) as com.weldanix.corgi.protocol.MiniSocialUnit;
        if (socialUnit1 != null)
        {
            socialUnit.FromProtoBufClass(socialUnit1);
        }
        return socialUnit;
    }

    /// <summary>
    /// Gets or sets the combat with boss string.
    /// </summary>
    public string CombatWithBossString
    {
        get
        {
            return combatWithBossString;
        }
        set
        {
            combatWithBossString = value;
        }
    }

    /// <summary>
    /// Turns a guild boss fight into a contribution change and a result message. The contribution
    /// is chosen by where the damage falls in the monster's configured damage range.
    /// </summary>
    public void SetBossString(long maxHp, long originBlood, long leftBlood, int monsterId)
    {
        //originBlood为-1时取maxHp
        if (originBlood == -1)
        {
            // An originBlood of -1 means the fight started at full health, so maxHp is used.
            originBlood = maxHp;
        }
        long damage = originBlood - leftBlood;
        int deltaRegion = 0;
        // Damage below DamageRegionMin earns ContributionLessRegion, damage above DamageRegionMax
        // earns ContributionMoreRegion, and anything in between earns ContributionInRegion.
        // Example: with min 1000 and max 5000, 8000 - 7200 = 800 damage earns the lower amount.
        if (damage < ConfigDatabase.guildConfig.GuildMonsterSetProp.GetGuildMonsterByID(monsterId).DamageRegionMin)
        {
            deltaRegion = ConfigDatabase.guildConfig.GuildMonsterSetProp.GetGuildMonsterByID(monsterId).ContributionLessRegion;
        }
        else if (damage > ConfigDatabase.guildConfig.GuildMonsterSetProp.GetGuildMonsterByID(monsterId).DamageRegionMax)
        {
            deltaRegion = ConfigDatabase.guildConfig.GuildMonsterSetProp.GetGuildMonsterByID(monsterId).ContributionMoreRegion;
        }
        else
        {
            deltaRegion = ConfigDatabase.guildConfig.GuildMonsterSetProp.GetGuildMonsterByID(monsterId).ContributionInRegion;
        }

        // The same amount is added to the avatar's current and total contribution and to the
        // member entry that matches this avatar in the guild's member list.
        Inst.MyPlayer.AvatarData.AvatarGuild.Contribution += deltaRegion;
        Inst.MyPlayer.AvatarData.AvatarGuild.TotalContribution += deltaRegion;
        GuildUnit unitInGuild = Inst.GetMemberDataFromUnionByID(Inst.MyPlayer.AvatarData.AvatarGuild.Guild.Members, Inst.MyPlayer.AvatarData.AvatarID);
        unitInGuild.TotalContribution += deltaRegion;

        // A boss left with health gets the fail message with damage, remaining health and
        // contribution. Otherwise the success message shows the contribution only.
        if (leftBlood > 0) //挑战请求 没有打穿城
        {
            combatWithBossString = string.Format(ConfigDatabase.stringsConfig.GetString("Guild", "Guild_Text_FightWithBossFail"),
            damage, leftBlood, deltaRegion);
        }
        else
        {
            combatWithBossString = string.Format(ConfigDatabase.stringsConfig.GetString("Guild", "Guild_Text_FightWithBosssSuccess"),
            deltaRegion);
        }
    }

    /// <summary>
    /// Queues a task-complete dialog that shows the new guild level and name.
    /// </summary>
    private void ShowUnionLevelUp(string unionName, int unionLv)
    {
        string topMessage = string.Format(ConfigDatabase.stringsConfig.GetString("Guild", "Guild_Level_Up"), unionLv);

        UIDlgTaskComplete.SpecilEventData eventData = new UIDlgTaskComplete.SpecilEventData(topMessage,
                                                                    string.Format(ConfigDatabase.stringsConfig.GetString("Code_Microblog", "Microblog_Text_Guild_Title"), unionLv, unionName), null);

        Debug.Log("Show The Task Dialog,Now!");

        SysUIEnv sysUIEnv = GameMain.Inst.GetSysModule<SysUIEnv>();
        sysUIEnv.AddShowEvent(new ShowTaskCompleteUIEvent(eventData));
    }

    public void FillGuildWithCombatGuild(Guild guild)
    {
        if (guild == null)
            return;
        // The level is compared before the fields are overwritten, so the dialog is shown only
        // when the incoming guild level is higher. The listed fields are then copied onto the
        // avatar's guild, and the rest stay as they were.
        int originLv = Inst.MyPlayer.AvatarData.AvatarGuild.Guild.Level;
        int lv = guild.Level;
        if (lv > originLv)
        {
            ShowUnionLevelUp(guild.Name, guild.Level);
        }

        Inst.MyPlayer.AvatarData.AvatarGuild.Guild.BossID = guild.BossID;
        Inst.MyPlayer.AvatarData.AvatarGuild.Guild.BossHP = guild.BossHP;
        Inst.MyPlayer.AvatarData.AvatarGuild.Guild.Contribution = guild.Contribution;
        Inst.MyPlayer.AvatarData.AvatarGuild.Guild.Level = guild.Level;
        Inst.MyPlayer.AvatarData.AvatarGuild.Guild.TotalContribution = guild.TotalContribution;
        Inst.MyPlayer.AvatarData.AvatarGuild.Guild.GuildItemCount = guild.GuildItemCount;
        Inst.MyPlayer.AvatarData.AvatarGuild.Guild.BossBornTime = guild.BossBornTime;   // 挑战boss界面获取boss出生时间
    }

    /// <summary>
    /// Has no setter; only ClearAllData replaces the instance.
    /// </summary>
    public GameContext GameContext
    {
        get
        {
            return gameContext;
        }
    }

    /// <summary>
    /// Initialized on first access from the local avatar's RandomBuffer, so MyPlayer must be loaded
    /// by then. The generator is not re-created by ClearAllData.
    /// </summary>
    public SyncRandomer SyncRandomer
    {
        get
        {
            if (!syncRandomer.Initialized)
            {
                syncRandomer.Initialize(0, MyPlayer.AvatarData.RandomBuffer, 1000);
            }
            return syncRandomer;
        }
    }

    /// <summary>
    /// Set to 1 by the CombatMessageList setter when a lost-city message is new. It goes back to 0
    /// through this setter or ClearAllData.
    /// </summary>
    public int CastleLostMsgType
    {
        get
        {
            return castleLostMsgType;
        }
        set
        {
            castleLostMsgType = value;
        }
    }

    public bool IsNewMaster
    {
        get
        {
            return isNewMaster;
        }
        set
        {
            isNewMaster = value;
        }
    }

    public bool WinMonsterBoss
    {
        get
        {
            return winMonsterBoss;
        }
        set
        {
            winMonsterBoss = value;
        }
    }

    /// <summary>
    /// Treats time as milliseconds since the Unix epoch in UTC. Example: 1500 gives 1.5 seconds
    /// after the epoch.
    /// </summary>
    public static DateTime ToUTCDateTime(long time)
    {
        DateTime dt0 = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
        DateTime dt = dt0.AddMilliseconds(time);
        return dt;
    }

    /// <summary>
    /// Converts to milliseconds since the Unix epoch, since one tick is 100 ns. Ticks ignore Kind,
    /// so a local DateTime is read as if it were UTC.
    /// </summary>
    public static long DateTimeToInt64(DateTime dateTime)
    {
        DateTime dt1970 = new DateTime(1970, 1, 1, 0, 0, 0, 0, new GregorianCalendar(), DateTimeKind.Utc);
        return (dateTime.Ticks - dt1970.Ticks) / 10000;

    }

    /// <summary>
    /// Negative times show the unlimited text and zero shows "Time Over", but both give an empty
    /// string when showUnLimited is false. Positive times are formatted by
    /// GameDefines.TimeFacadeString.
    /// </summary>
    public static string GetFacadeTimeString(long time, bool showUnLimited)
    {
        string timeString;
        if (time < 0)
        {
            if (!showUnLimited)
            { 
                return string.Empty;
            }

            timeString = ConfigDatabase.stringsConfig.GetString("Code_PlayerCathe", "PlayerCathc_Text_unlimit");
        }
        else if (time == 0)
        {
            if (!showUnLimited)
            { 
                return string.Empty;
            }

            timeString = "Time Over";
        }
        else
        {
            timeString = GameDefines.TimeFacadeString(time);
        }

        return timeString;
    }

    #region attribute

    /// <summary>
    /// Backing field for Inst, null until its first read.
    /// </summary>
    private static PlayerCache sInst;

    private int loginTimeSinceStartup;    // 登录成功时从game启动过了多长时间，单位：毫秒
    
    private int loginType;
    private Skill preSkillUnLocked;

    /// <summary>
    /// Shared by MyAccountId and MyAvatarId, and used as the plyDct key for MyPlayer.
    /// </summary>
    private int myAccountId;
    private string myAccountName;
    private string myDisplayName;

    // 玩家数据
    private Dictionary<int, PlayerData> plyDct = new Dictionary<int, PlayerData>();

    #region Tournament
    //赛事记录的ID
    private int currentTournamentID;
    //赛事开始时间
    private long tournamentStartTime;
    //结束时间
    private long tournamentEndTime;
    //赛事状态如进行中结束中休赛沉睡
    private int tournamentStatus;
    //赛事信息
    private Tournament tournamentInst;
    //赛事信息
    private Dictionary<int, Tournament> tournamentDic = new Dictionary<int, Tournament>();
    //已结束的赛事ID
    private List<int> tournamentEndList = new List<int>();

    //赛事报名信息
    private TournamentApplyingInfo tournamentApplyInfoInst;
    //赛果
    private TournamentResult tournamentResultInst;
    //查询赛事次数
    private int queryTournamentDataTimes = 0;
    //作为申请赛事的时的联盟等级
    
    private int applyTournamentLv=-1;
    #endregion

    // 战力排行榜数据
    private List<RankUnit> worldwidePowerRankList = new List<RankUnit>();

    // 胜率榜数据
    private List<RankUnit> worldwideWinCountRankList = new List<RankUnit>();

    // 天界排行榜数据
    private List<RankUnit> worldwidePVERankList = new List<RankUnit>();

    // 联盟排行榜数据
    private List<RankUnit> unionRankList = new List<RankUnit>();

    // 竞技排行榜数据
    private List<RankUnit> worldwideArenaRankList = new List<RankUnit>();

    // 私聊信息列表
    private Dictionary<int, List<ChatMessage>> chatMessageDict = new Dictionary<int, List<ChatMessage>>();

    // 世界聊天信息
    private List<ChatMessage> worldChatMessageList = new List<ChatMessage>();

    // 公会聊天信息
    private List<ChatMessage> guildChatMessageList = new List<ChatMessage>();

    // 系统公告
    private List<SystemMessage> systemMessageList = new List<SystemMessage>();

    // app下载地址
    private string appDownloadUrl = string.Empty;

    // 公告列表
    private List<Announcement> announcementList = new List<Announcement>();

    // 副本列表
    private List<Dungeon> dungeonList = new List<Dungeon>();

    // 地城主列表
    private List<SocialUnit> dungeonMasterList = new List<SocialUnit>();

    // 公会消息列表
    private List<DefaultMessage> unionMsgList = new List<DefaultMessage>();

    // 私信动态信息
    private List<DefaultMessage> privateStatuesList;

    // 是否是新加入的公会
    private bool newJoinedUnion = false;

    // 申请列表
    private List<DefaultMessage> applicantList;

    // 是否有新的申请
    private bool newApplicantList = false;
    // 挑战地城主的副本ID
    private int masterDungeonIDCombatWith;
    /// <summary>
    /// Filled by SetBossString and read through CombatWithBossString.
    /// </summary>
    private string combatWithBossString = String.Empty;

    // 游戏时各系统状态空间
    private GameContext gameContext = new GameContext();

    // 同步随机数生成器
    private SyncRandomer syncRandomer = new SyncRandomer();

    /// <summary>
    /// 武器图鉴列表
    /// </summary>
    private List<WeaponCategory> weaponCategoryList = new List<WeaponCategory>();

    // 商城物品列表
    private List<Goods> goodsList = null;

    /// <summary>
    /// 好友列表
    /// </summary>
    private List<Friend> friendList = new List<Friend>();

    /// <summary>
    /// 待处理好友列表
    /// </summary>
    private List<Friend> pendingFriendList = new List<Friend>();

    /// <summary>
    /// 护送列表
    /// </summary>
    private List<FollowerWorkInfo> followerList = new List<FollowerWorkInfo>();

    /// <summary>
    /// Kept sorted newest first and trimmed to MaxBattleMessageCount by SortCombatMessage.
    /// </summary>
    private List<CombatMessage> combatMessageList = new List<CombatMessage>();
    private int newBattleMessageCount = 0;
    /// <summary>
    /// Set to 1 when a new lost-city message is found; cleared only by ClearAllData or the property
    /// setter.
    /// </summary>
    private int castleLostMsgType = 0;
    private int worldChatTimes;//玩家已发话题次数
    private int selfWorldChatTimes;
    private float chatWaitTime;
    private bool showAnnouncementTip = false;


    // 是否有新的私信
    private int newPrivateMessageCount = 0;

    // 获取新信息的数量
    private int newSlaveFleeMessageCount = 0;
    /// <summary>
    /// Recounted together with newBattleMessageCount each time CombatMessageList is assigned.
    /// </summary>
    private int newFailMessageCount = 0;

    // 是否成为新的地城主
    private bool isNewMaster;

    // 是否打垮了怪物boss
    private bool winMonsterBoss;

    #endregion
}
