/*
 * Lets the player buy back battle points or quest points for currency, with a price and a limit
 * that depend on how many times they have bought today. ShowDialog opens the window, and RefreshUI
 * loads the energy setting, reads today's purchase count from SysStats and picks the recover tier
 * for that count. It then fills the icon, the amount, the price and the count against the VIP
 * limit. RefreshUI leaves energyCfg and recoverCfg for OnBuy, which checks the pool is not full,
 * deducts the price, adds the points, bumps the daily count, raises a quest event, tells the
 * server and refreshes.
 */
using System;
using ClientServerCommon;
using UnityEngine;


/// <summary>
/// 用于恢复能量界面
/// </summary>
public class UIDlgRecoverEnergy : UIModule
{
    public SpriteText titleText;
    public UIElemGameIcon itemIcon;
    public SpriteText itemDescText;
    public GameObject priceBorder;
    public SpriteText buyTimesText;
    public UIButton buyButton;

    private ClientServerCommon.EnergyConfig.EnergySetting energyCfg;
    private ClientServerCommon.EnergyConfig.EnergySetting.Recover recoverCfg;
    #region Public Method


    public void ShowDialog(int energyType)
    {
        // Nothing is loaded if Show fails.
        if (!Show())
        {
            return;
        }
        RefreshUI(energyType);
    }
    #endregion

    #region Private Method
    private void RefreshUI(int energyType)
    {
        energyCfg = ConfigDatabase.energyConfig.GetEnergySettingByEnergyType(energyType);
        if (energyCfg == null)
        {
            return;
        }

        int buyTimes = 0;
        // Only battle and quest points are handled; other types return after energyCfg is set but
        // before anything is shown.
        switch (energyType)
        {
            case ClientServerCommon.EnergyConfig._EnergyType.BattlePoint:
                titleText.Text = ConfigDatabase.stringsConfig.GetString("UI", "UIDlgRecoverEnergy_Title_BattlePoint");
                //Get buy times
                buyTimes = GameMain.Inst.GetSysModule<SysStats>().GetStatsValue(_StatsType.BuyBattlePointCount_Daily);
                break;
            case ClientServerCommon.EnergyConfig._EnergyType.QuestPoint:
                titleText.Text = ConfigDatabase.stringsConfig.GetString("UI", "UIDlgRecoverEnergy_Title_QuestPoint");
                buyTimes = GameMain.Inst.GetSysModule<SysStats>().GetStatsValue(_StatsType.BuyQuestPointCount_Daily);
                break;
            default:
                return;
        }

        // The tier depends on today's count, so each purchase can change the price and the amount
        // shown.
        recoverCfg = energyCfg.GetRecoverByBuyTimes(buyTimes);
        if (recoverCfg == null)
        {
            return;
        }

        itemIcon.SetData(energyCfg.DescItemID);
        itemDescText.Text = "+" + recoverCfg.RecoverPoint;

        UIMainMenuTemplate mainMenu = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIMainMenuTemplate>();
        // Builds the price display on priceBorder using the main menu's currency template.
        UIElemCurrencyBorder border = new UIElemCurrencyBorder(priceBorder);
        border.SetCurrency(recoverCfg.CurrencyType, recoverCfg.Count, mainMenu.CurrencyBorderTemplate);

        // BuyTimes
        ClientServerCommon.ExchangeConfig.VIPSetting vipSetting = ConfigDatabase.exchangeConfig.GetVIPSettingByVIPLevel(PlayerCache.Inst.MyPlayer.AvatarData.Vip);
        // With no VIP setting for the player's level, the count text and the button state are left
        // as they were.
        if (vipSetting != null)
        {
            int maxBuyTimes = 0;
            switch (energyType)
            {
                case ClientServerCommon.EnergyConfig._EnergyType.BattlePoint:
                    maxBuyTimes = vipSetting.MaxBuyBattlePointCount;
                    break;
                case ClientServerCommon.EnergyConfig._EnergyType.QuestPoint:
                    maxBuyTimes = vipSetting.MaxBuyQuestPointCount;
                    break;
            }
            buyTimesText.Text = string.Format(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkUI, "UI_Dlg_RecoverEnergy_BuyTimes"), buyTimes, maxBuyTimes);
            // The button stays enabled only below the limit: with a limit of 3, counts 0 to 2
            // allow buying and 3 disables it. The format receives today's count first, then the
            // limit.
            buyButton.controlIsEnabled = (buyTimes < maxBuyTimes);
        }
    }
    #endregion

    #region BEGIN NGUI EVENT CALLBACK
    private void OnBuy(UIButton btn)
    {
        // Both settings come from the last RefreshUI; without them there is nothing to buy.
        if (energyCfg == null || recoverCfg == null)
        {
            return;
        }
        UIPnlMainMenuTop mainMenuTop = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlMainMenuTop>();
        // A full pool stops the purchase before any money is taken, and the message names the
        // energy type.
        if (mainMenuTop.IsEnergyPointFull(energyCfg.EnergyType))
        {
            string tipMsg = string.Format(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkUI, "UI_Dlg_RecoverEnergy_Full"),
                ClientServerCommon.TypeNameContainer<ClientServerCommon.EnergyConfig._EnergyType>.GetDisplayNameByType(energyCfg.EnergyType)
            );
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(tipMsg);
            return;
        }

        // Deducts the cost, or shows a dialog and stops when the player cannot pay.
        if (!GameMain.Inst.GetSysModule<SysUIEnv>().DeductMoneyCostAndTryToShowDialog(recoverCfg.CurrencyType, recoverCfg.Count))
        {
            return;
        }

        mainMenuTop.AddEnergyPoint(energyCfg.EnergyType, recoverCfg.RecoverPoint);

        switch (energyCfg.EnergyType)
        {
            case ClientServerCommon.EnergyConfig._EnergyType.BattlePoint:
                // The daily count rises before RefreshUI runs, so the refresh shows the next tier
                // and the new count against the limit.
                GameMain.Inst.GetSysModule<SysStats>().ChangeStatsValue(_StatsType.BuyBattlePointCount_Daily, 1);
                break;
            case ClientServerCommon.EnergyConfig._EnergyType.QuestPoint:
                GameMain.Inst.GetSysModule<SysStats>().ChangeStatsValue(_StatsType.BuyQuestPointCount_Daily, 1);
                break;
        }

        // Quest progress for buying energy is processed locally, tagged with the energy type,
        // before the server request goes out.
        ClientServerCommon.QuestSystem.QuestEvent buyEnergyEvent = new ClientServerCommon.QuestSystem.QuestEvent(PlayerCache.Inst.MyAccountId, QuestConfig._QuestFinishType.BuyEnergyPoint);
        buyEnergyEvent.AddParam(QuestConfig._ConditionType.EnergyType, (int)energyCfg.EnergyType);
        GameMain.Inst.GetSysModule<SysQuest>().ProcessGoalQuestEvent(buyEnergyEvent);
        RequestMgr.Inst.Request(new BuyPointRequest(energyCfg.EnergyType));
        RefreshUI(energyCfg.EnergyType);
    }

    private void OnClose(UIButton btn)
    {
        Hide();
    }

    #endregion
}
