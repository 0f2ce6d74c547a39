/*
 * Shows the player's pending friend list as pages of ten cards in a five-by-two grid, with left
 * and right page buttons and a page indicator. Show borrows ten card objects from the friend item
 * pool of the UIPnlSociation module, sorts PlayerCache.Inst.PendingFriendList in place and renders
 * page 0. Hide and Dispose give the cards back to that pool. SetFriendListPage is the single
 * render path, used on show, on paging and when an add-friend response arrives.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using WeldaNix;
using ClientServerCommon;
using WeldaNix.ClientClass;

/// <summary>
/// 粉丝界面
/// </summary>
public class UIPnlFans : UIModule
{
    public GameObject                       friendListRoot;                             // 好友列表item的root

    public UIButton                         scrollLeftBtn;                              // 好友翻页向左按钮
    public UIButton                         scrollRightBtn;                             // 好友翻页向右按钮
    public UIElemListPageIcon               scrollPageIcon;                            // 好友翻页的页面切换UI

    /// <summary>
    /// Kept within 0 to pageNumber - 1, or 0 when there are no entries.
    /// </summary>
    private int                             currentPageIdx;                             // 当前显示的页面
    private int                             pageNumber;                                 // 好友的总页数
    public GameObject                       downPoint;                                  // 翻页点的父对象
    public GameObject                       pointTemplate;                              // 翻页点的模板
    
    /// <summary>
    /// Holds exactly ten cards while shown and none while hidden; its count is the page size.
    /// </summary>
    private List<UIElemFriendListItem>      friendListItemList = new List<UIElemFriendListItem>();       // 好友列表

    public override bool Initialize()
    {
        if (!base.Initialize())
        {
            return false;
        }

        scrollPageIcon.SetIconSpace(10.0f);
        return true;
    }
    public override void Dispose()
    {
        ClearFirendItemList();
        base.Dispose();
    }
    public override bool Show()
    {
        if (!base.Show())
        {
            return false;
        }
        UIPnlSociation uiPnlFriends = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlSociation>();
        // Two rows of five: x = (j - 2) * 80 and y = (0.5 - i) * 114. Slot (0,0) sits at (-160,
        // 57) and slot (1,4) at (160, -57), centred on friendListRoot.
        for (int i = 0; i < 2; i++)
        {
            for (int j = 0; j < 5; j++)
            {
                GameObject frienditem = uiPnlFriends.friendItemPool.AllocateItem();
                ObjectUtility.AttachToParentAndResetLocalTrans(friendListRoot, frienditem);
                UIElemFriendListItem bornerCtrl = frienditem.GetComponent<UIElemFriendListItem>();
                bornerCtrl.Initialize(this, "OnBoarderClick");

                bornerCtrl.transform.localPosition = new UnityEngine.Vector3((j - 2) * 80, (-i + 0.5f) * 114 , -0.001f);

                friendListItemList.Add(bornerCtrl);
            }
        }

        // The sort works in place on the shared cache list, so other readers of PendingFriendList
        // see the new order too.
        PlayerCache.Inst.PendingFriendList.Sort(SortFriendList);
        SetFriendListPage(0);

        return true;
    }
    public override void Hide()
    {
        ClearFirendItemList();
        base.Hide();
    }

    /// <summary>
    /// Cards are released and the list cleared only while the UIPnlSociation module can be found,
    /// since its pool owns them.
    /// </summary>
    private void ClearFirendItemList()
    {
        UIPnlSociation uIPnlFriends = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlSociation>();
        if (uIPnlFriends != null)
        {
            foreach (UIElemFriendListItem bornerCtrl in friendListItemList)
            {
                uIPnlFriends.friendItemPool.ReleaseItem(bornerCtrl.gameObject);
            }
            friendListItemList.Clear();
        }
    }

    // 朋友排序
    private static int SortFriendList(Friend friend1, Friend friend2)
    {
        // Non-null friends sort before null ones, and higher SocialUnit.Level before lower. Equal
        // levels compare as 0, so List.Sort leaves their relative order unspecified.
        if ((friend1 == null) && (friend2 == null))
        {
            return 0;
        }
        if ((friend1 != null) && (friend2 == null))
        {
            return -1;
        }
        if ((friend1 == null) && (friend2 != null))
        {
            return 1;
        }

        if (friend1.SocialUnit.Level > friend2.SocialUnit.Level)
        {
            return -1;
        }
        if (friend1.SocialUnit.Level < friend2.SocialUnit.Level)
        {
            return 1;
        }
        return 0;
    }

    /// <summary>
    /// 根据页面索引，设置好友显示页面
    /// </summary>
    /// <param name="pageIndex">页面索引</param>
    private void SetFriendListPage(int pageIndex)
    {
        // 计算总页数并刷新翻页按钮的显示
        pageNumber          = (int) Math.Ceiling((float) (PlayerCache.Inst.PendingFriendList.Count) / friendListItemList.Count);
        // The page count rounds up, so 23 entries over 10 cards give 3 pages. The clamp turns an
        // empty list into 0 pages with index 0, and moves an out-of-range request to the last
        // page.
        currentPageIdx      =  UnityEngine.Mathf.Max(0, UnityEngine.Mathf.Min(pageNumber - 1, pageIndex));
        RefreshPageButtonState();

        // Page 2 of 23 entries starts at index 20, fills three cards and hides the other seven.
        int startItemIdx    =  currentPageIdx * friendListItemList.Count;
        foreach (UIElemFriendListItem borderCtrl in friendListItemList)
        {
            if (startItemIdx < PlayerCache.Inst.PendingFriendList.Count)
            {
                borderCtrl.SetData(PlayerCache.Inst.PendingFriendList[startItemIdx], PlayerCache.Inst.PendingFriendList[startItemIdx].FriendType == Friend.FRIEND_TYPE_QQ);
            } 
            else 
            {
                borderCtrl.Hide(true);
            }
            startItemIdx++;
        }
    }

    //翻页
    void OnClickPageNext(UIButton btn)
    {
        // Bounds are checked here too, so a click on an edge page changes nothing.
        if (btn == scrollRightBtn)                                                 //向右翻
        {
            if (currentPageIdx + 1 < pageNumber)
            {
                SetFriendListPage(currentPageIdx + 1);
            }
        }
        else if (btn == scrollLeftBtn && currentPageIdx > 0)                            //向左翻
        {
            SetFriendListPage(currentPageIdx - 1);
        }
    }

    /// <summary>
    /// 刷新翻页按钮的显示
    /// </summary>
    private void RefreshPageButtonState()
    {
        // Zero or one page hides both arrows and the indicator. Otherwise each arrow hides at its
        // own end; on page 0 of 3, only the right arrow shows.
        if (pageNumber <= 1)                                                                //只有一页时，隐藏按钮
        {
            scrollLeftBtn.Hide(true);
            scrollRightBtn.Hide(true);
            scrollPageIcon.Hide(true);
        }
        else
        {
            scrollLeftBtn.Hide(currentPageIdx <= 0);
            scrollRightBtn.Hide(currentPageIdx + 1 >= pageNumber);
            scrollPageIcon.Hide(false);
            if (scrollPageIcon != null)
            {
                scrollPageIcon.SetPageNumber(pageNumber);
                scrollPageIcon.SetActivePage(currentPageIdx);
            }
        }

    }
    /// <summary>
    /// Re-renders the current page from the cache list without sorting it again. The friends
    /// argument is not read.
    /// </summary>
    public void OnAddFriendResponse(List<Friend> friends)
    {
        SetFriendListPage(currentPageIdx);
    }


    /// <summary>
    ///  察看好友信息
    /// </summary>
    void OnBoarderClick(UIButton btn)
    {
        // The clicked card travels in the button's Data. After the profile request is sent, the
        // main menu's default panel is set to this fans panel.
        UIElemFriendListItem borderCtrl = btn.Data as UIElemFriendListItem;
        RequestMgr.Inst.Request(new QueryPlayerDataRequest(borderCtrl.FriendData.SocialUnit.GameAccountID, 2, UIDlgPlayerProfile.Mode.PlayerInfo));
        PlayerCache.Inst.GameContext.SetDefaultMainMenuPanel(_UIType.UIPnlFans);
    }

}
