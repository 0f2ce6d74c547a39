/*
 * Manages the follower page. Below the FollowerWork unlock level it shows only a lock message.
 * Otherwise it fills one slot row per frame and sets the protect button. UpdateUI refreshes every
 * slot row and the protect countdown. The gather and removal handlers update PlayerCache and the
 * matching row in place. Buying a slot finds the VIP tier config for the next slot, asks for
 * confirmation in a message dialog, deducts the cost, raises the local slot count, unlocks that
 * row, and then sends AddFollowerSlotRequest.
 */
using UnityEngine;
using System.Collections;
using ClientServerCommon;
using WeldaNix;
using ClientClass = WeldaNix.ClientClass;
using System;

public class UIPnlSlave : UIModule
{
    public GameObject followerRootCtrl;
    public UIButton followerCountCtrl;
    public UIScrollList scrollListCtrl;
    public GameObjectPool itemObjectPool = null;
	public SpriteText lockText;
    public UIButton protectFollowerButton;

    public override bool Show()
    {
        if (!base.Show()) { return false; }

        // The unlock level is read from the FollowerWork content setting. The same value is
        // formatted into the lock message.
        if (PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level < ConfigDatabase.questConfig.GetCameContentSettingByType(ClientServerCommon.QuestConfig.GameContentSetting._Type.FollowerWork).UnlockLevel)
        {
            lockText.Hide(false);
            lockText.Text = string.Format(ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIPnlSlavePage", "UIPnlSlagePage_Unlock_Message"),ConfigDatabase.questConfig.GetCameContentSettingByType(ClientServerCommon.QuestConfig.GameContentSetting._Type.FollowerWork).UnlockLevel);
            followerRootCtrl.SetActiveRecursively(false);
        }
        else
        {
            lockText.Hide(true);
            followerRootCtrl.SetActiveRecursively(true);
            followerCountCtrl.Text = PlayerCache.Inst.FollowerList.Count.ToString();
            scrollListCtrl.ScrollPosition = 0.0f;
            StartCoroutine("FillList");
            UpdateProtectFollowerButton();
        }
        return true;
    }
    
    /// <summary>
    /// The remaining protection is ProtectTime minus TimeSinceLoginTime. For example, 600 minus 450
    /// leaves 150, which is shown as a countdown with the button disabled. Zero or less shows the
    /// title text and enables the button.
    /// </summary>
    void UpdateProtectFollowerButton()
    {
        long protectTime = PlayerCache.Inst.MyPlayer.AvatarData.MasterFollowerUnit.ProtectTime;
        if (protectTime - PlayerCache.Inst.TimeSinceLoginTime > 0)
        {
            string restTime = GameDefines.Time2String(protectTime - PlayerCache.Inst.TimeSinceLoginTime);
            protectFollowerButton.Text = restTime;
            protectFollowerButton.controlIsEnabled = false;
        }
        else
        {
            protectFollowerButton.Text = ConfigDatabase.stringsConfig.GetString("UI", "UIDlgSlaveprotect_Title");
            protectFollowerButton.controlIsEnabled = true;
        }
    }

    public override void Hide()
    {
        ClearList();
        base.Hide();
    }

    public override void UpdateUI()
    {
        base.UpdateUI();
        // Hidden panels skip the per-slot refresh.
        if (!IsShown)
        {
            return;
        }

        for (int i = 0; i < scrollListCtrl.Count; ++i)
        {
            UIElemFollowerSlot followerUI = scrollListCtrl.GetItem(i).Data as UIElemFollowerSlot;
            followerUI.Update();
        }

        UpdateProtectFollowerButton();
    }

    /// <summary>
    /// Finds the first slot whose follower has this account ID and turns it into an empty unlocked
    /// slot, the same state FillList gives to bought but unused slots. The count label is refreshed
    /// from PlayerCache even when no slot matched.
    /// </summary>
    public void OnFollowerRemoved(int accountID)
    {
        for (int i = 0; i < scrollListCtrl.Count; ++i)
        {
            UIElemFollowerSlot followerUI = scrollListCtrl.GetItem(i).Data as UIElemFollowerSlot;
            if (followerUI.Follower != null && followerUI.Follower.MasterFollowerUnit.SocialUnit.GameAccountID == accountID)
            {
                followerUI.SetData(true, false, 0);
                break;
            }
        }

        followerCountCtrl.Text = PlayerCache.Inst.FollowerList.Count.ToString();
    }

    public void OnFollowerWorkGathered(int followerID, int income,int stolenIncome)
    {
        // SearchFollower returns -1 when the follower is not in PlayerCache, and then nothing is
        // shown.
        int idx = PlayerCache.Inst.SearchFollower(followerID);
        if (idx == -1)
        {
            return;
        }
        ClientClass.FollowerWorkInfo follower = PlayerCache.Inst.FollowerList[idx];
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgSlaveReward>().ShowReward(follower, income, stolenIncome);

        // A nonzero EndWorkTime removes the follower from PlayerCache and clears its row after the
        // reward is shown.
        if (follower.EndWorkTime != 0)
        {
            PlayerCache.Inst.RemoveFollower(followerID);
            OnFollowerRemoved(followerID);
        }
    }

    void ClearList()
    {
        // Stops FillList first, so no rows are added after the list has been cleared.
        StopCoroutine("FillList");

        scrollListCtrl.ClearList(false);
        
    }

    /// <summary>
    /// The number of rows comes from the VIP level. Each row is a follower, a bought but empty
    /// slot, or an unlocked slot that can be bought. For example, with 5 slots at this VIP level,
    /// FollowerSlotCount 3 and one follower, row 0 shows the follower, rows 1 and 2 are empty, and
    /// rows 3 and 4 offer a purchase. Followers beyond the row count are not shown.
    /// </summary>
    IEnumerator FillList()
    {
        yield return null;

        int playerLevelVIP = PlayerCache.Inst.MyPlayer.AvatarData.Vip;
        int unlockedFollowerSlotCountByLevel = ClientServerCommon.ConfigDatabase.followerConfig.GetTotalUnlockedFollowerSlotByVIPLevel(playerLevelVIP);

        int totalFollowerSlotCount = unlockedFollowerSlotCountByLevel;
        for (int i = 0; i < totalFollowerSlotCount; ++i)
        {
            GameObject itemObj = itemObjectPool.AllocateItem();
            UIElemFollowerSlot followerUI = itemObj.GetComponent<UIElemFollowerSlot>();

            // Passes the names of the three click handlers on this panel as the row's callbacks.
            followerUI.Initialize(true, this, "OnClickFollowerIcon", "OnClickCatchFollower", "OnClickPurchaseFollowerSlot");

            if (i < PlayerCache.Inst.FollowerList.Count)
            {
                followerUI.SetData(PlayerCache.Inst.FollowerList[i]);
            }
            else if (i < PlayerCache.Inst.MyPlayer.AvatarData.FollowerSlotCount)
            {
                followerUI.SetData(true, false, 0);
            }
            else if (i < unlockedFollowerSlotCountByLevel)
            {
                followerUI.SetData(true, true, 0);
            }

            scrollListCtrl.AddItem(itemObj);
            yield return null;
        }
    }

    void OnClickFollowerIcon(UIButton btn)
    {
        Debug.Log("OnClickFollowerIcon");

        // Data must be the slot element. A nonzero EndWorkTime gathers that follower's work, and
        // any other value opens the follower's profile.
        UIElemFollowerSlot followerElem = (UIElemFollowerSlot)btn.Data;

        // 查看收获
        if (followerElem.Follower.EndWorkTime != 0) 
        {
            RequestMgr.Inst.Request(new GatherFollowerWorkRequest(followerElem.Follower.MasterFollowerUnit.SocialUnit.GameAccountID));
        }
        // 查看资料
        else
        {
            RequestMgr.Inst.Request(new QueryPlayerDataRequest(followerElem.Follower.MasterFollowerUnit.SocialUnit.GameAccountID, ClientServerCommon._CombatType.COMBAT_FROM_FOLLOWER_LIST, UIDlgPlayerProfile.Mode.SlaveInfo));
            // Records this follower panel as the default main menu panel before the profile
            // request goes out.
            PlayerCache.Inst.GameContext.SetDefaultMainMenuPanel(ClientServerCommon._UIType.UIPnlSlave);
        }
    }

    void OnClickCatchFollower(UIButton btn)
    {
        Debug.Log("OnClickCatchFollower");
        GameMain.Inst.GetSysModule<SysMainMenu>().ShowBattle(null);
    }

    void OnClickProtectFollower(UIButton btn)
    {
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessageFollowerProtect>().Show();
    }

    void OnClickPurchaseFollowerSlot(UIButton btn)
    {
        int playerVIPLevel = PlayerCache.Inst.MyPlayer.AvatarData.Vip;

        // Bought slots are the player's slot count minus the normal slots that this VIP level
        // grants for free.
        int playerPurchasedFollowerSlotCount = (PlayerCache.Inst.MyPlayer.AvatarData.FollowerSlotCount - ClientServerCommon.ConfigDatabase.followerConfig.GetTotalUnlockedNormalFollowerSlotByVIPLevel(playerVIPLevel));
        
        FollowerConfig.FollowerSlot followerSlot = null;

        int accumulatePurchaseCount = 0;
        // Walks the tiers in order and stops at the first tier that needs a higher VIP level. The
        // first tier whose running total of purchasable slots exceeds the bought count prices the
        // next slot. For example, with tiers VIP0 with 2 slots and VIP3 with 3 slots, VIP 4 and 2
        // slots bought, the total reaches 2 and then 5, so the VIP3 tier is chosen.
        for (int i = 0; i < ConfigDatabase.followerConfig.GetFollowerSlotCount(); ++i)
        {
            FollowerConfig.FollowerSlot followerSlotByVIP = ConfigDatabase.followerConfig.GetFollowerSlotByIndex(i);
            if (playerVIPLevel < followerSlotByVIP.VIPLevel)
            {
                break;
            }

            accumulatePurchaseCount += followerSlotByVIP.PurchasableSlotCount;
            if (accumulatePurchaseCount > playerPurchasedFollowerSlotCount)
            {
                followerSlot = followerSlotByVIP;
                break;
            }
        }

        // If no tier is left, or the slot costs nothing, the click does nothing.
        if (followerSlot == null || followerSlot.PurchaseCost == 0)
        {
            return;
        }

        ShowPurchaseNoticeDialog(followerSlot);
    }

    /// <summary>
    /// Takes object so that it can be handed, with the slot, to DeductMoneyCostAndTryToShowDialog
    /// as the callback for showing this dialog again.
    /// </summary>
    void ShowPurchaseNoticeDialog(System.Object data)
    {
        FollowerConfig.FollowerSlot followerSlot = data as FollowerConfig.FollowerSlot;

        UIDlgMessage.ShowData showData = new UIDlgMessage.ShowData();
        showData.title = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIPnlSlavePage", "UIPnlSlavePage_Unlock");
        showData.message = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIPnlSlavePage", "UIPnlSlavePage_Unlock_Q");
        showData.costCurrentType = followerSlot.PurchaseCurrentType;
        showData.cost = followerSlot.PurchaseCost;
        showData.OKCallback = OnPurchaseFollowerSlotCallback;
        showData.OKCallbackData = followerSlot;
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(showData);
    }

    void OnPurchaseFollowerSlotCallback(System.Object data)
    {
        FollowerConfig.FollowerSlot followerSlot = data as FollowerConfig.FollowerSlot;

        // When the deduction fails, the purchase stops here and nothing local changes.
        if (!GameMain.Inst.GetSysModule<SysUIEnv>().DeductMoneyCostAndTryToShowDialog(followerSlot.PurchaseCurrentType, followerSlot.PurchaseCost, ShowPurchaseNoticeDialog, followerSlot))
        {
            return;
        }

        // The count is raised locally before the request is sent. Row FollowerSlotCount - 1 is
        // then the slot just bought: for example, a count going from 3 to 4 turns row 3 into an
        // empty unlocked slot.
        PlayerCache.Inst.MyPlayer.AvatarData.FollowerSlotCount++;

        UIElemFollowerSlot followerUI = scrollListCtrl.GetItem(PlayerCache.Inst.MyPlayer.AvatarData.FollowerSlotCount - 1).Data as UIElemFollowerSlot;
        followerUI.SetData(true, false, 0);
        
        RequestMgr.Inst.Request(new AddFollowerSlotRequest());
    }
}
