/*
 * Dialog that trades a currency cost for in-game money, priced by how many times the daily
 * gold-wash stat has been used. Show and each successful wash call RefreshBaseData.
 * RefreshBaseData reads the first in-game exchange setting, the daily count and the VIP daily
 * limit, then fills the cost, reward and notice texts and disables the button once no uses remain.
 * A wash deducts and credits locally, bumps the stat, fires a quest event and plays an effect
 * before it sends the exchange request.
 */
using ClientServerCommon;
using WeldaNix;
using UnityEngine;

public class UIDlgGoldWash : UIModule
{
    public UIButton Bg;
    public UIButton btnWash;

    public SpriteText    txNotice;
    public SpriteText    costValueText;
    public SpriteText    rewardValueText;

    public UIDlgGoldWash()
	{
	}

	public override bool Initialize()
	{
		if(!base.Initialize())
			return false;
		// The click is bound by method name, so renaming OnClickWash would silently break the
		// button.
		btnWash.methodToInvoke = "OnClickWash";
		btnWash.scriptWithMethodToInvoke = this;
		
		return true;
	}

	private void OnClose(UIButton btn)
	{
		Hide();
    }

	public override bool Show()
	{
		if( !base.Show() )
        {
			return false;
		}
		
		RefreshBaseData();
		
		return true;
	}
	
	private void OnClickWash(UIButton btn)
	{
		SysUIEnv uiEnv = GameMain.Inst.GetSysModule<SysUIEnv>();
		
		ExchangeConfig.InGameExchangeSetting setting = ConfigDatabase.exchangeConfig.GetInGameExchangeSettingsByIdx(0);
		if (setting == null) 
		    return; 
		
		SysStats statsModule = GameMain.Inst.GetSysModule<SysStats>();
		int times            = statsModule.GetStatsValue(_StatsType.GoldWashCount_Daily);
		int costCount        = setting.GetCostCountByDailyTimes(times);
		// Stops here when the deduction call reports failure, leaving money, stats and quests
		// untouched.
		if (!uiEnv.DeductMoneyCostAndTryToShowDialog((int)setting.FromCurrencyType, costCount))
		{
			return;
		}
		
		// The level's exchange reward is added to the cached money right away, before the request
		// at the end of this method is sent.
		PlayerCache.Inst.MyPlayer.GameMoney += ConfigDatabase.levelConfig.GetLevelData((int)PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level).ExchangeGoldReward;

		SysStats sysStats = GameMain.Inst.GetSysModule<SysStats>();
		// Incrementing the daily count before RefreshBaseData makes the next cost and the
		// remaining count reflect this wash.
		sysStats.ChangeStatsValue(_StatsType.GoldWashCount_Daily, 1);
        
        ClientServerCommon.QuestSystem.QuestEvent logEvent = new ClientServerCommon.QuestSystem.QuestEvent(PlayerCache.Inst.MyAccountId, QuestConfig._QuestFinishType.GoldWash);
		GameMain.Inst.GetSysModule<SysQuest>().ProcessGoalQuestEvent(logEvent);	

		PlayRewardEffect(ConfigDatabase.levelConfig.GetLevelData((int)PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level).ExchangeGoldReward, rewardValueText.gameObject);
		
		RefreshBaseData();
		
		RequestMgr.Inst.Request(new ExchangeGameMoneyRequest());
		
	}
	
	public void RefreshBaseData()
	{
		ExchangeConfig.InGameExchangeSetting setting = ConfigDatabase.exchangeConfig.GetInGameExchangeSettingsByIdx(0);
		if (setting == null) 
		    return; 

		
		SysStats statsModule = GameMain.Inst.GetSysModule<SysStats>();
		int times            = statsModule.GetStatsValue(_StatsType.GoldWashCount_Daily);
		int costCount        = setting.GetCostCountByDailyTimes(times);

		PlayerCache playerCache = PlayerCache.Inst;
		ExchangeConfig.VIPSetting VIPSetting = ConfigDatabase.exchangeConfig.GetVIPSettingByVIPLevel(playerCache.MyPlayer.AvatarData.Vip);
		// Remaining uses are the VIP daily limit minus uses so far, e.g. limit 5 and 3 uses gives
		// 2; with no VIP setting the limit counts as 0, so the result is zero or negative and the
		// button is disabled.
		int Count = (VIPSetting != null ? VIPSetting.InGameExchangeTimesPerDay : 0) - times;

		costValueText.Text = costCount.ToString();		
		rewardValueText.Text = ConfigDatabase.levelConfig.GetLevelData(
			(int)PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level).ExchangeGoldReward.ToString();
		
		if (Count > 0)
			txNotice.Text = string.Format(ConfigDatabase.stringsConfig.GetString("UI", "UIDlgGetMoney_Tips3"), Count);
		else
			txNotice.Text = ConfigDatabase.stringsConfig.GetString("UI", "UIDlgGetMoney_Tips4");
	
		btnWash.controlIsEnabled = Count > 0;
	}
	
	private void PlayRewardEffect(int rewardValue, GameObject rewardObj)
	{
	    SysFx sysFx = GameMain.Inst.GetSysModule<SysFx>();
	    // The popup is placed 30 units left of and 5 up from the reward text, with a slightly
	    // smaller z.
	    sysFx.PopPicGold(new Vector3(rewardObj.transform.position.x - 30.0f,
	                                 rewardObj.transform.position.y + 5.0f,
	                                 rewardObj.transform.position.z - 0.001f), rewardValue.ToString());
	}
}
