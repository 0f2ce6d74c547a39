/*
 * Shows the income from a follower's work, the share lost to thieves, and a scrolling list of
 * steal messages. Rows come from a GameObjectPool and are added one per frame by the FillPage
 * coroutine. ClearScrollList must run before each refill so pooled rows are returned and any
 * running fill is stopped. Clicking a row requests that thief's player data.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using ClientServerCommon;
using WeldaNix;
using WeldaNix.ClientClass;

public class UIDlgSlaveReward : UIModule
{
    public SpriteText totalReward;
    public SpriteText stolenText;
    public SpriteText reward;

    public GameObjectPool thiefListPool;
    public UIScrollList scrollList;

    #region Overrided Methods

    public override bool Initialize()
    {
        if (!base.Initialize())
        {
            return false;
        }

        return true;
    }

    #endregion

    /// <summary>
    /// Stops any running FillPage first so it cannot add rows after the clear. Thief rows are
    /// collected before ClearList and released to the pool afterward, and the scroll position is
    /// reset.
    /// </summary>
    private void ClearScrollList()
    {
        this.StopCoroutine("FillPage");
        List<UnityEngine.GameObject> itemList = new List<UnityEngine.GameObject>();
        for (int i = 0; i < scrollList.Count; i++)
        {
            UIListItemContainer item = scrollList.GetItem(i) as UIListItemContainer;
            if (item.Data is UIElemThiefItem)
            {
                itemList.Add(item.gameObject);
            }
        }
        scrollList.ClearList();
        foreach (UnityEngine.GameObject item in itemList)
        {
            thiefListPool.ReleaseItem(item);
        }
        scrollList.ScrollPosition = 0;
    }

    public void OnQueryThiefMsgListResponse(List<StealMessage> thiefMsgList)
    {
        ClearScrollList();
        this.StartCoroutine("FillPage", thiefMsgList);
    }

    #region Button Event Handler

    private void OnClickClose(UIButton btn)
    {
        ClearScrollList();
        Hide();
    }

    #endregion

    public void ShowReward(FollowerWorkInfo followerWork, int income, int stolenIncome)
    {
        Show();
        // The net total subtracts the stolen amount scaled by the config factor and truncates to
        // an integer. For example, income 1000, stolen 200 and factor 0.5 give 900 net and 100
        // stolen. The reward field shows raw income.
        totalReward.Text = ((int)(income - stolenIncome * ConfigDatabase.followerConfig.FollowerWorkFriendGatherRewardFactor)).ToString();
        stolenText.Text = ((int)(stolenIncome * ConfigDatabase.followerConfig.FollowerWorkFriendGatherRewardFactor)).ToString();
        reward.Text = income.ToString();

        ClearScrollList();
        this.StartCoroutine("FillPage", followerWork.StealMessageList);
    }

    /// <summary>
    /// Waits one frame before the first row, then adds one row per frame. i % 2 passes alternating
    /// 0 and 1 to each row. A null list adds nothing.
    /// </summary>
    private IEnumerator FillPage(List<StealMessage> thiefMsgList)
    {
        yield return null;
        if (thiefMsgList != null)
        {
            Debug.Log("thiefMsgList.Count " + thiefMsgList.Count);

            for (int i = 0; i < thiefMsgList.Count; i++)
            {
                StealMessage thiefMsg = thiefMsgList[i];
                UIListItemContainer itemContainer = thiefListPool.AllocateItem().GetComponent<UIListItemContainer>();
                UIElemThiefItem item = itemContainer.GetComponent<UIElemThiefItem>();
                item.SetData(i % 2, thiefMsg, this, "OnClickItem");
                itemContainer.Data = item;
                scrollList.AddItem(itemContainer);
                yield return null;
            }
        }
    }

    private void OnClickItem(UIButton btn)
    {
        UIElemThiefItem eti = btn.Data as UIElemThiefItem;
        // Requests the thief's player data for the profile view and sets the rank panel as the
        // main menu's default.
        RequestMgr.Inst.Request(new QueryPlayerDataRequest(eti.StealMsg.ThiefSocialUnit.GameAccountID,
                                                            _CombatType.COMBAT_FROM_MESSAGE_LIST,
                                                            UIDlgPlayerProfile.Mode.PlayerInfo));
        PlayerCache.Inst.GameContext.SetDefaultMainMenuPanel(_UIType.UIPnlRank);
    }

    private void PlayRewardEffect(int rewardValue, UnityEngine.GameObject rewardObj)
    {
        var sysFx = GameMain.Inst.GetSysModule<SysFx>();
        // Pops the value 5 units above the object, with z reduced by 0.001.
        sysFx.PopPicGold(new UnityEngine.Vector3(rewardObj.transform.position.x, rewardObj.transform.position.y + 5, rewardObj.transform.position.z - 0.001f), rewardValue.ToString());
    }
}
