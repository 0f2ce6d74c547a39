/*
 * Shows the guild boss's level, name, health and reset countdown, and lets the player fight it or
 * collect the boss reward. Show passes BossRewardID == 0 to RefreshData, so the fight button
 * appears when no reward is waiting and the reward button appears otherwise. OnClickFight first
 * checks CanFightWithMonster, which spends a free attempt or one challenge item and raises
 * ChallengeBossTimes. It then sends a CombatRequest and posts a quest event. All figures come from
 * the cached AvatarGuild and the guild config.
 */
using System;
using ClientServerCommon;
using UnityEngine;

public class UIDlgUnionMonster : UIModule
{
    public SpriteText txFightMessage;
    public UIButton btnFight;
    public UIButton btnGetReward;
    public SpriteText txMonsterName;
    public UIElemAvatarIcon monsterIcon;
    public UIProgressBar bloodBar;
    public SpriteText bloodValue;

    public SpriteText monsterNoticeTitle; 
    public SpriteText monsterNoticeMsg; 
    public SpriteText monsterResetTime;

    public override bool Initialize()
    {
        if (!base.Initialize())
            return false;

        return true;
    }

    public override bool Show()
    {
        if (!base.Show())
            return false;

        RefreshData(PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.BossRewardID == 0);
        return true;
    }

    /// <summary>
    /// When beGotReward is true, the fight button shows and the reward button hides; when it is
    /// false, the reverse.
    /// </summary>
    public void RefreshData(bool beGotReward)
    {
        ClientServerCommon.NpcConfig.Npc npc = ClientServerCommon.ConfigDatabase.npcConfig.GetNpcByID(PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.Guild.BossID);

        txMonsterName.Text = string.Format("Lv {0} {1}", npc.Level, ClientServerCommon.ConfigDatabase.stringsConfig.GetString("NPC", npc.Name));
        monsterIcon.SetData(npc.AvatarIconID);
        // Health fraction for the bar; for example, BossHP 500 of MaxHP 2000 gives 0.25.
        // Multiplying by 1.0f avoids integer division.
        bloodBar.Value = PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.Guild.BossHP * 1.0f / npc.MaxHP;
        bloodValue.Text = string.Format("{0}/{1}", PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.Guild.BossHP, npc.MaxHP);
        // Remaining time is BossResumeHPTime minus the time elapsed since BossBornTime, both on
        // the DateTimeToInt64 scale. For example, 3600 with 1000 elapsed shows 2600.
        monsterResetTime.Text = GameDefines.TimeFacadeString(ConfigDatabase.guildConfig.BossResumeHPTime - (GameDefines.DateTimeToInt64(System.DateTime.Now) - PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.Guild.BossBornTime));

        btnFight.scriptWithMethodToInvoke = this;
        btnFight.methodToInvoke = "OnClickFight";
        btnFight.Data = PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.Guild.BossID;

        // Once the free attempts are used up, the notice shows how many challenge items the player
        // holds (0 if none). Before that, it shows attempts used over the free limit.
        if (PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.ChallengeBossTimes >= ClientServerCommon.ConfigDatabase.guildConfig.MaxFreeChallengeBossTimes)
        {
            monsterNoticeTitle.Text = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Guild", "Guild_Text_YouHaveKings");
            int consumableItemCount = 0;
            int itemAty = PlayerCache.Inst.MyPlayer.AvatarData.SearchConsumableItem(ClientServerCommon.ConfigDatabase.guildConfig.ChallengeBossItemID);
            if (itemAty == -1)
            {
                consumableItemCount = 0;
            }
            else
            {
                WeldaNix.ClientClass.Consumable consumable = PlayerCache.Inst.MyPlayer.AvatarData.Consumables[itemAty];
                consumableItemCount = consumable.Amount;
            }
            monsterNoticeMsg.Text = string.Format("{0}", consumableItemCount);
        }
        else
        {
            monsterNoticeTitle.Text = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Guild", "Guild_Text_YouHaveFreeTimes");
            monsterNoticeMsg.Text = string.Format("{0}/{1}", PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.ChallengeBossTimes, ClientServerCommon.ConfigDatabase.guildConfig.MaxFreeChallengeBossTimes);
        }

        btnGetReward.scriptWithMethodToInvoke = this;
        btnGetReward.methodToInvoke = "OnClickGetReward";
        btnFight.Hide(!beGotReward);
        btnGetReward.Hide(beGotReward);

        // A stored combat message takes priority over the default prompt.
        if (PlayerCache.Inst.CombatWithBossString != string.Empty)
        {
            txFightMessage.Text = PlayerCache.Inst.CombatWithBossString;
        }
        else
        {
            txFightMessage.Text = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Guild", "Guild_Text_GoToFightWithBoss");
        }
    }

    void OnClickFight(UIButton btn)
    {
        int bossID = (int)btn.Data;
        if (CanFightWithMonster(PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild))
        {
            PlayerCache.Inst.GameContext.CurrentCombatType = _CombatType.COMBAT_WITH_GUILD_MONSTER;
            // The combat type is set first because the request is built from it. Only the low 24
            // bits of the boss ID are sent.
            CombatRequest request = new CombatRequest(bossID & 0x00FFFFFF, PlayerCache.Inst.GameContext.CurrentCombatType);
            RequestMgr.Inst.Request(request);
            PlayerCache.Inst.GameContext.SetDefaultMainMenuPanel(_UIType.UIDlgUnionMonster, 3);
            ClientServerCommon.QuestSystem.QuestEvent e = new ClientServerCommon.QuestSystem.QuestEvent(PlayerCache.Inst.MyPlayer.AvatarData.AvatarID, QuestConfig._QuestFinishType.FightWithGuildMonster);
            GameMain.Inst.GetSysModule<SysQuest>().ProcessGoalQuestEvent(e);
        }
    }

    /// <summary>
    /// Works in three tiers by ChallengeBossTimes. Below MaxFreeChallengeBossTimes the attempt is
    /// free; at or above MaxChallengeBossTimes it is refused; in between it costs one challenge
    /// item. For example, with free 3 and max 5, a count of 2 becomes 3 for free, 3 becomes 4 by
    /// spending an item, and 5 is refused. Each allowed attempt raises the cached count before the
    /// request is made.
    /// </summary>
    bool CanFightWithMonster(WeldaNix.ClientClass.AvatarGuild avaterGuild)
    {
        if (avaterGuild.ChallengeBossTimes < ConfigDatabase.guildConfig.MaxFreeChallengeBossTimes)
        {
            avaterGuild.ChallengeBossTimes += 1;
            return true;
        }
        else if (avaterGuild.ChallengeBossTimes >= ConfigDatabase.guildConfig.MaxChallengeBossTimes)
        {
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(ConfigDatabase.stringsConfig.GetString("Guild", "Guild_Text_MaxBossTime"));
            return false;
        }
        else
        {
            int itemIndex = PlayerCache.Inst.MyPlayer.AvatarData.SearchConsumableItem(ClientServerCommon.ConfigDatabase.guildConfig.ChallengeBossItemID);
            if (itemIndex != -1)
            {
                WeldaNix.ClientClass.Consumable consumable = PlayerCache.Inst.MyPlayer.AvatarData.Consumables[itemIndex];
                if (consumable.Amount > 0)
                {
                    consumable.Amount -= 1;
                    avaterGuild.ChallengeBossTimes += 1;
                    return true;
                }
            }
            // Reached when the challenge item is missing or its Amount is 0.
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Guild", "Guild_Text_NoEnoughKings"));
            return false;
        }
    }

    void OnClickGetReward(UIButton btn)
    {
        Debug.Log("OnClickGetReward");
        // The pending reward is cleared in the cache as the request is made, so a later Show
        // passes true and shows the fight button.
        PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.BossRewardID = 0;
        GetGuildMonsterRewardRequest request = new GetGuildMonsterRewardRequest();
        RequestMgr.Inst.Request(request);
    }

    public override void Hide()
    {
        base.Hide();
    }

    void OnClose(UIButton btn)
    {
        Hide();
    }
}
