/*
 * Dungeon dialog with an enter mode and a reset mode. ShowEnterDungeonDlg reads today's used
 * entries from stats, the allowance from the player's VIP setting and the next entry's cost from
 * instance config, then shows a free, paid or unavailable entry. OnClickEnterBtn deducts the cost,
 * sends an OPEN request, sets the cached level index to 0, counts the entry and opens the pass
 * map. ShowResetDungeonDlg stores a callback; OnClickResetBtn sends a RESET request, sets the
 * index to -1, calls it and reopens the dungeon map. The fields carry state from the most recent
 * Show call to the button handlers.
 */
using System;
using WeldaNix;
using ClientServerCommon;

public class UIDlgDungeon : UIModule
{
    public SpriteText messageTitle;
    public SpriteText message;
    public SpriteText freeEnterText;
    public SpriteText costMsg;
    public UIBox costIcon;
    public SpriteText enterTimeText;
    public UIButton btnEnter;
    public UIButton btnReset;

    /// <summary>
    /// Called by OnClickResetBtn with the reset dungeon's id.
    /// </summary>
    public delegate void DungeonCb(object data);

    int dungeonID = 0;
    DungeonCb dungeonCb;

    bool isHero = false;
    /// <summary>
    /// Currency code for DeductMoneyCostAndTryToShowDialog. Cost type 3 maps to 1 and type 4 to 2,
    /// and any other type leaves the value set by the previous call.
    /// </summary>
    int enterCostCurrencyType = 0;
    int enterCostCount = 0;

    public override bool Initialize()
    {
        if (!base.Initialize())
        {
            return false;
        }
        return true;
    }

    public void ShowEnterDungeonDlg(int dungeonID)
    {
        Show();

        this.dungeonID = dungeonID;

        DungeonConfig.InstanceSet.Instance InstanceConfig = ConfigDatabase.dungeonConfig.InstanceSetProp.GetInstanceByInstanceID(dungeonID);
        isHero = ConfigDatabase.dungeonConfig.InstanceSetProp.GetInstanceByInstanceID(this.dungeonID).IsHero;

        // Stats HeroDungeonCount_Daily and NormalDungeonCount_Daily hold used entries for hero and
        // normal dungeons; the same stats are incremented on enter.
        int usedNum = GameMain.Inst.GetSysModule<SysStats>().GetStatsValue(isHero ? _StatsType.HeroDungeonCount_Daily : _StatsType.NormalDungeonCount_Daily);
        ExchangeConfig.VIPSetting vipSetting = ConfigDatabase.exchangeConfig.GetVIPSettingByVIPLevel(PlayerCache.Inst.MyPlayer.AvatarData.Vip);
        // A missing VIP setting gives an allowance of 0, which disables entering.
        int totalNum = null == vipSetting ? 0 : (isHero ? vipSetting.HeroDungeonTimes : vipSetting.NomalDungeonTimes);
        // The cost entry is looked up by the count of entries already used today.
        QuestConfig.Cost costConfig = InstanceConfig.GetCostSetting(usedNum);

        if (costConfig.Type == 3)
        {
            enterCostCurrencyType = 1;
        }
        else if(costConfig.Type == 4)
        {
            enterCostCurrencyType = 2;
        }

        enterCostCount = costConfig.Count;

        messageTitle.Text = string.Format(ConfigDatabase.stringsConfig.GetString("Dungeon", "UIPnlDungeonCity_Text_Drop"), ConfigDatabase.stringsConfig.GetString("Dungeon", ConfigDatabase.dungeonConfig.DungeonNameSetProp.GetDungeonNameByID(dungeonID).Name));
        message.Text = ConfigDatabase.stringsConfig.GetString("Dungeon", InstanceConfig.RewardText);
        // Entries left at cost 0 show the free text; entries left with a cost show the amount on
        // the icon; no entries left hides all cost info.
        if (usedNum < totalNum)
        {
            if (enterCostCount == 0)
            {
                freeEnterText.Hide(false);
                costIcon.Hide(true);
                costMsg.Hide(true);
            }
            else
            {
                freeEnterText.Hide(true);
                costIcon.Hide(false);
                costMsg.Hide(false);
                costMsg.Text = ConfigDatabase.stringsConfig.GetString("PVE", "PVE_Enter_CostMoney");
                costIcon.Text = enterCostCount.ToString();
            }
        }
        else
        {
            freeEnterText.Hide(true);
            costIcon.Hide(true);
            costMsg.Hide(true);
        }

        // Shows used against allowed entries, e.g. 2 and 5.
        enterTimeText.Text = string.Format(ConfigDatabase.stringsConfig.GetString("Dungeon", "UIPnlDungeonCity_Text_Number"), usedNum, totalNum);
        btnReset.Hide(true);
        btnEnter.Hide(false);
        btnEnter.controlIsEnabled = usedNum < totalNum;
    }

    public void ShowResetDungeonDlg(int dungeonID, DungeonCb dungeonCb)
    {
        Show();

        this.dungeonID = dungeonID;
        this.dungeonCb = dungeonCb;

        DungeonConfig.InstanceSet.Instance instanceConfig = ConfigDatabase.dungeonConfig.InstanceSetProp.GetInstanceByInstanceID(dungeonID);
        isHero = instanceConfig.IsHero;

        messageTitle.Text = string.Empty;
        message.Text = ConfigDatabase.stringsConfig.GetString("PVE", "PVE_Reset_Notice");
        costMsg.Hide(true);
        costIcon.Hide(true);
        enterTimeText.Text = ConfigDatabase.stringsConfig.GetString("PVE", "PVE_Reset_ConfirmPage");
        btnEnter.Hide(true);
        btnReset.Hide(false);
    }

    void OnClickEnterBtn(UIButton btn)
    {
        // A false result ends the handler before any request is sent or stats changed.
        if (!GameMain.Inst.GetSysModule<SysUIEnv>().DeductMoneyCostAndTryToShowDialog(enterCostCurrencyType, enterCostCount))
        {
            return;
        }

        RequestMgr.Inst.Request(new ResetDungeonRequest(dungeonID, _ResetDungeonType.OPEN));
        WeldaNix.ClientClass.Dungeon dungeonData = PlayerCache.Inst.GetDungeonByID(dungeonID);
        // The cached level index is set right after the OPEN request without waiting for a reply;
        // reset sets -1 instead.
        dungeonData.CurrLevelIndex = 0;

        // Counting the entry here makes the next ShowEnterDungeonDlg read the new used count and
        // its cost.
        GameMain.Inst.GetSysModule<SysStats>().ChangeStatsValue(isHero ? _StatsType.HeroDungeonCount_Daily : _StatsType.NormalDungeonCount_Daily, 1);

        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlPassMap>().ShowPassMap(dungeonID);

        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlDungeonMap>().Hide();
        Hide();
    }

    void OnClickResetBtn(UIButton btn)
    {
        RequestMgr.Inst.Request(new ResetDungeonRequest(dungeonID, _ResetDungeonType.RESET));
        WeldaNix.ClientClass.Dungeon dungeonData = PlayerCache.Inst.GetDungeonByID(dungeonID);
        dungeonData.CurrLevelIndex = -1;
        // dungeonCb is assigned only in ShowResetDungeonDlg, so this handler expects that mode to
        // have been opened first.
        dungeonCb(dungeonID);
        
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlPassMap>().Hide();
        
        DungeonConfig.InstanceSet.Instance instanceConfig = ConfigDatabase.dungeonConfig.InstanceSetProp.GetInstanceByInstanceID(dungeonID);
        UIPnlDungeonMap dungeonMap = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlDungeonMap>();
        
        // Zone and hero flag are set before Show so the map opens on this instance's zone.
        dungeonMap.SetDefaultZoneID(instanceConfig.ZoneID);
        
        dungeonMap.SetIsHero(instanceConfig.IsHero);
        
        dungeonMap.Show();
        Hide();
    }

    void OnClickCancelBtn(UIButton btn)
    {
        Hide();
    }
}
