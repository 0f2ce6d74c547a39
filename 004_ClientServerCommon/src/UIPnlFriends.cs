/*
 * Shows the player's friend list as pages in a five-by-two grid of ten card objects, plus a friend
 * count and page controls. On page 0 the add-friend button fills the first slot. Show borrows the
 * ten cards from the UIPnlSociation module's friend item pool, places the add button over slot 0,
 * sorts PlayerCache.Inst.FriendList in place and renders page 0. Hide and Dispose return the cards
 * to that pool. SetFriendListPage is the single render path, used for show, paging and add or
 * remove responses.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using WeldaNix;
using ClientServerCommon;
using WeldaNix.ClientClass;

public class UIPnlFriends : UIModule
{
    public UIButton                         addFriendBtn;                               // 添加好友按钮
    public SpriteText                       friendCountCtrl;                            // 显示好友人数的Ctrl
    public GameObject                       friendListRoot;                             // 好友列表item的root

    public UIButton                         scrollLeftBtn;                              // 好友翻页向左按钮
    public UIButton                         scrollRightBtn;                             // 好友翻页向右按钮
    public UIElemListPageIcon               scrollPageIcon;                            // 好友翻页的页面切换UI

    /// <summary>
    /// Kept within 0 to pageNumber - 1.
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
        for (int i = 0; i < 2; i++)
        {
            for (int j = 0; j < 5; j++)
            {
                GameObject frienditem = uiPnlFriends.friendItemPool.AllocateItem();
                ObjectUtility.AttachToParentAndResetLocalTrans(friendListRoot, frienditem);
                UIElemFriendListItem bornerCtrl = frienditem.GetComponent<UIElemFriendListItem>();
                bornerCtrl.Initialize(this, "OnBoarderClick");

                // Slot (i, j) sits at ((j - 2) * 80, (0.5 - i) * 114), so the grid runs from
                // (-160, 57) to (160, -57).
                bornerCtrl.transform.localPosition = new UnityEngine.Vector3((j - 2) * 80, (-i + 0.5f) * 114 , -0.001f);

                friendListItemList.Add(bornerCtrl);

                //添加好友按钮放在第一个好友item的位置
                if (j == 0 && i == 0)
                {
                    // Copies the first card's position, (-160, 57), so the add button covers slot
                    // 0, which SetFriendListPage keeps hidden on page 0.
                    this.addFriendBtn.gameObject.transform.localPosition = bornerCtrl.transform.localPosition;
                }
            }
        }

        // The sort works in place on the shared cache list, so other readers of FriendList see the
        // new order too.
        PlayerCache.Inst.FriendList.Sort(SortFriendList);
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
        // levels compare as 0, so their relative order after List.Sort is unspecified.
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
    /// Both responses re-render the current page with the index clamped again. With 10 friends on 2
    /// pages, removing one while on page 1 leaves 1 page and drops back to page 0.
    /// </summary>
    public void OnAddFriendResponse(List<Friend> friends)
    {
        SetFriendListPage(currentPageIdx);
    }

    public void OnRemoveFriendResponse(int accountID)
    {
        SetFriendListPage(currentPageIdx);
    }

    /// <summary>
    /// 根据页面索引，设置好友显示页面
    /// </summary>
    /// <param name="pageIndex">页面索引</param>
    private void SetFriendListPage(int pageIndex)
    {
        // 刷新好友人数、总页数和翻页按钮的显示
        friendCountCtrl.Text               =  PlayerCache.Inst.FriendList.Count.ToString() + "/" + ConfigDatabase.gameConstantsConfig.MaxFighterListCapability;
        // The extra 1 reserves a slot for the add button: 9 friends fill exactly one page of 10,
        // while 10 friends need 2 pages.
        pageNumber          =  (int)Math.Ceiling((float)(PlayerCache.Inst.FriendList.Count + 1) / friendListItemList.Count);
        // Because of that extra slot, there is always at least one page while the ten cards exist.
        currentPageIdx      =  UnityEngine.Mathf.Max(0, UnityEngine.Mathf.Min(pageNumber - 1, pageIndex));
        RefreshPageButtonState();

        // The add button is shown only on page 0.
        addFriendBtn.gameObject.SetActiveRecursively(currentPageIdx == 0);

        // The start is offset by one, so page 0 begins at -1. Slot 0 stays hidden under the add
        // button, slots 1 to 9 show friends 0 to 8, and page 1 begins at friend 9.
        int startItemIdx    =  currentPageIdx * friendListItemList.Count - 1;
        foreach (UIElemFriendListItem borderCtrl in friendListItemList)
        {
            if (startItemIdx < 0)
            {
                borderCtrl.Hide(true);
            }
            else if (startItemIdx < PlayerCache.Inst.FriendList.Count)
            {
                borderCtrl.SetData(PlayerCache.Inst.FriendList[startItemIdx], PlayerCache.Inst.FriendList[startItemIdx].FriendType == Friend.FRIEND_TYPE_QQ);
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
        // own end.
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

    // 添加好友
    void OnAddClick(UIButton btn)
    {
        // When clientConfig.Publisher equals 2, the invite view comes from a plugin call. Any
        // other value opens the UIDlgInvite dialog.
        if (ClientServerCommon.ConfigDatabase.clientConfig.Publisher == 2)
        {
            AppleJuicePlugin.LaunchInviteView(3);
        }
        else
        {
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgInvite>().Show();
        }
    }    

    /// <summary>
    ///  察看好友信息
    /// </summary>
    void OnBoarderClick(UIButton btn)
    {
        // The clicked card travels in the button's Data. After the profile request is sent, the
        // main menu's default panel is set to this friends panel.
        UIElemFriendListItem borderCtrl = btn.Data as UIElemFriendListItem;
        RequestMgr.Inst.Request(new QueryPlayerDataRequest(borderCtrl.FriendData.SocialUnit.GameAccountID, 2, UIDlgPlayerProfile.Mode.PlayerInfo));
        PlayerCache.Inst.GameContext.SetDefaultMainMenuPanel(_UIType.UIPnlFriends);
    }

}
