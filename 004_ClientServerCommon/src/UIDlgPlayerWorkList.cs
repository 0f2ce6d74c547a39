/*
 * Lists the followers of another player (the master) whose work reward can be stolen now or later,
 * and runs the steal flow for them. ShowDialog first checks the cached follower list through
 * HasFollower; if none qualify it shows a message and the dialog stays closed. Otherwise it shows
 * itself and a coroutine adds one row per frame, then writes today's steal count against the VIP
 * cap. A steal click passes reward, level gap and daily limit checks before opening
 * UIDlgStealResult, whose callback RefreshUI updates or removes the row and rewrites the count.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using WeldaNix;

using WeldaNix.ClientClass;
using ClientServerCommon;


public class UIDlgPlayerWorkList : UIModule
{
	public UIScrollList scrollListCtrl;
	public SpriteText limitText;
	
	private SocialUnit master;
	
	public UIDlgPlayerWorkList ()
	{
	}

    /// <summary>
    /// While shown, every row's UIElemFollowerSlot is updated each frame; each item's Data is
    /// expected to be that slot.
    /// </summary>
    public override void UpdateUI()
    {
        base.UpdateUI();
        if (false == IsShown)
            return;

        for (int i = 0; i < scrollListCtrl.Count; ++i)
        {
            var ui = scrollListCtrl.GetItem(i).Data as UIElemFollowerSlot;
            ui.Update();
        }
    }

    /// <summary>
    /// 如果某个伙伴可以偷窃，就返回true.
    /// </summary>
    private bool HasFollower()
    {
        // A list that is not in the player cache counts as having no followers. A follower
        // qualifies if either its stealable reward now or its next stealable reward is non-zero.
        List<WeldaNix.ClientClass.FollowerWorkInfo> followerList = PlayerCache.Inst.GameContext.GetCachedPlayerFollowerList(master.GameAccountID);
        if (followerList == null)
        {
            return false;
        }

        for (int i = 0; i < followerList.Count; ++i)
        {
            if (PlayerCache.GetFollowerWorkStealableRewardInPool(followerList[i]) != 0 || PlayerCache.GetFollowerWorkNextStealableInPool(followerList[i]) != 0)
            {
                return true;
            }
        }
        return false;
    }
    
    public void ShowDialog(SocialUnit master)
    {
    	// The master is stored first because HasFollower and FillPage both read it.
    	this.master = master;

    	if (false == HasFollower())
    	{
            UIDlgMessage.ShowData data = new UIDlgMessage.ShowData();
            data.useButton2 = false;
            data.message = ConfigDatabase.stringsConfig
                .GetString("Code_UIDlgPlayerInfor", "UIDlgPlayerInfor_Text_Poor");
            data.swClsBtn = false;
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(data);
            return;
        }

	    Show();

	    // Clearing before starting the fill also stops any earlier fill still running, so two
	    // coroutines never add rows to the same list.
	    ClearList();

	    StartCoroutine("FillPage");
    }
    
    private void ClearList()
    {
    	// The coroutine is started by name, so it must be stopped by the same name string.
    	StopCoroutine("FillPage");
    	
    	scrollListCtrl.ClearList(false);
    }
    
    private IEnumerator FillPage()
    {
    	UIPnlSlave slaveUI = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlSlave>();
    	
        List<WeldaNix.ClientClass.FollowerWorkInfo> followerList = PlayerCache.Inst.GameContext.GetCachedPlayerFollowerList(master.GameAccountID);
        if (followerList != null)
        {
            foreach (var follower in followerList)
            {
                if (PlayerCache.GetFollowerWorkStealableRewardInPool(follower) != 0 ||
                    PlayerCache.GetFollowerWorkNextStealableInPool(follower) != 0)
                {
                    GameObject itemObj = slaveUI.itemObjectPool.AllocateItem();
                    UIElemFollowerSlot followerUI = itemObj.GetComponent<UIElemFollowerSlot>();
			        followerUI.Initialize(false, this, "OnClickSteal",string.Empty,string.Empty);
                    followerUI.SetData(follower);
                    scrollListCtrl.AddItem(itemObj);
                    // Yielding after each row spreads the list building over frames, one row per
                    // frame.
                    yield return null;
                }
            }

            // The limit text takes today's steal count and the VIP cap; a VIP level with no
            // setting gives a cap of 0. It is only written when the follower list exists.
            ExchangeConfig.VIPSetting vipSetting = ConfigDatabase.exchangeConfig.GetVIPSettingByVIPLevel(PlayerCache.Inst.MyPlayer.AvatarData.Vip);
            limitText.Text = string.Format(
                ConfigDatabase.stringsConfig.GetString("UI", "UIDlgStealResult_TotalReward_Times"),
                GameMain.Inst.GetSysModule<SysStats>().GetStatsValue(_StatsType.GatherOtherFollowerWork_Daily),
                (null != vipSetting ? vipSetting.GatherFriendFollowerWorkTimes : 0));
        }
    }
    
    private void OnClickClose(UIButton btn)
    {
    	Hide();
    }

    private void OnClickSteal(UIButton btn)
    {
        UIElemFollowerSlot ui = btn.Data as UIElemFollowerSlot;
        
        // Rows can be listed for a later reward only; clicking one with nothing stealable now does
        // nothing.
        if (PlayerCache.GetFollowerWorkStealableRewardInPool(ui.Follower) == 0)
        {
            return;
        }

        // Example: owner level 40, local level 30, configured max 5; the gap of 10 exceeds 5, so
        // the message is shown and no steal starts.
        if (ui.Follower.MasterFollowerUnit.SocialUnit.Level - PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level >
          ConfigDatabase.followerConfig.FollowerWorkFriendGatherRewardMaxLevel)
        {
            UIDlgMessage.ShowData data = new UIDlgMessage.ShowData();
            data.message =
                    string.Format(ConfigDatabase.stringsConfig.GetString("Code_UIDlgPlayerWorkList"
                    ,"UIDlgPlayerWorkList_ReachMaxLevel"),ConfigDatabase.followerConfig.FollowerWorkFriendGatherRewardMaxLevel);
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(data);
            return;
        }

        ExchangeConfig.VIPSetting vipSetting = ConfigDatabase.exchangeConfig.GetVIPSettingByVIPLevel(PlayerCache.Inst.MyPlayer.AvatarData.Vip);
        // The check uses >=, so once today's count reaches the cap no further steal opens; with no
        // VIP setting the cap is 0 and every attempt is refused.
        if (GameMain.Inst.GetSysModule<SysStats>().GetStatsValue(_StatsType.GatherOtherFollowerWork_Daily) >=
            (null != vipSetting ? vipSetting.GatherFriendFollowerWorkTimes : 0))
        {
            UIDlgMessage.ShowData data = new UIDlgMessage.ShowData();
            data.message =
                string.Format(ConfigDatabase.stringsConfig.GetString("Code_UIDlgPlayerWorkList"
                ,"UIDlgPlayerWorkList_ReachMaxTimes"),(null != vipSetting ? vipSetting.GatherFriendFollowerWorkTimes : 0));
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(data);
            return;
        }
        
        // RefreshUI is passed so the list reflects the follower's state after the steal dialog
        // finishes.
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgStealResult>().ShowDialog(master,ui.Follower,RefreshUI);
    }
    
    public void OnStealFollowerResult(StealFollowerWorkResponse.Result result, SocialUnit master, WeldaNix.ClientClass.FollowerWorkInfo newFollower, int income)
    {
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgStealResult>().OnStealResult(result, income, master, newFollower);
    }

    /// <summary>
    /// Matches the row by the follower's master account ID and handles only the first match. A row
    /// that still has a reward now or later is refreshed in place; otherwise it is removed. The
    /// limit text is rewritten in every case.
    /// </summary>
    private void RefreshUI(WeldaNix.ClientClass.FollowerWorkInfo follower)
    {
        for (int i = 0; i < scrollListCtrl.Count; ++i)
        {
            var ui = scrollListCtrl.GetItem(i).Data as UIElemFollowerSlot;
            if (ui.Follower.MasterFollowerUnit.SocialUnit.GameAccountID ==
                follower.MasterFollowerUnit.SocialUnit.GameAccountID)
            {
                if (PlayerCache.GetFollowerWorkStealableRewardInPool(follower) != 0 ||
                    PlayerCache.GetFollowerWorkNextStealableInPool(follower) != 0)
                {
                    
                    ui.RefreshFollowerWorkState();
                }
                else
                {
                    scrollListCtrl.RemoveItem(i, false);
                }
                break;
            }
        }

        ExchangeConfig.VIPSetting vipSetting = ConfigDatabase.exchangeConfig.GetVIPSettingByVIPLevel(PlayerCache.Inst.MyPlayer.AvatarData.Vip);
        limitText.Text = string.Format(
            ConfigDatabase.stringsConfig.GetString("UI",
                "UIDlgStealResult_TotalReward_Times"),
            GameMain.Inst.GetSysModule<SysStats>().GetStatsValue(_StatsType.GatherOtherFollowerWork_Daily),
            (null != vipSetting ? vipSetting.GatherFriendFollowerWorkTimes : 0));
    }
}
