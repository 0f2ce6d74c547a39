/*
 * Shows a ranking panel with two choices: the rank type (power, win count, PVE, arena, guild)
 * picked by score tabs, and the page (worldwide or friends) picked by page tabs. Both choices end
 * in SelectPage. SelectPage clears the scroll list, then either shows a list already held in
 * PlayerCache or sends a QueryRankListRequest when the cached worldwide list for the current type
 * is empty. OnQueryLinkListResponse receives the list and starts the FillPage coroutine, which
 * adds pooled rows over several frames. ClearScrollList stops that coroutine and returns the rows
 * to their pools, so it runs before every refill and on Hide and Dispose.
 */
using UnityEngine;
using WeldaNix;
using WeldaNix.ClientClass;
using System.Text;
using System.Collections.Generic;
using ClientServerCommon;
using System.Collections;

public class UIPnlRank : UIModule
{
    /// <summary>
    /// Count comes after the real pages and has no tab of its own.
    /// </summary>
    public enum _Page
    {
        Worldwide,
        FighterList,

        Count,
    }

    public UIRadioBtn btnTab1;
    public UIRadioBtn btnTab2;
    public UIRadioBtn btnTab3;
	public UIRadioBtn btnTab4;
    public UIRadioBtn btnTab5;
    public UIRadioBtn allPlayerButton;
    public UIRadioBtn friendButton;

    public UIBox title;
    public SpriteText scoreText;
    /// <summary>
    /// Starts as Worldwide, the enum's zero value, and survives rank type changes because
    /// SelectRankType re-selects it.
    /// </summary>
    private _Page currPage;
    private List<UIRadioBtn> tabBtnList;

    private Dictionary<_Page, UIRadioBtn> tabButtons = new Dictionary<_Page, UIRadioBtn>();
    /// <summary>
    /// The keys are RankType constants, which also serve as the Data of the matching buttons.
    /// </summary>
    private Dictionary<int, UIRadioBtn> scoreTabButtons = new Dictionary<int, UIRadioBtn>();//<rankType, UIRaidoBtn>
    private int currRankType = 1;   // 1: power, 0: win rate

    public GameObjectPool rankListItemPool = null;
    public GameObjectPool rankSpaceItemPool = null;

    public UIScrollList scrollList;

    /// <summary>
    /// Each tab button's Data holds the key it selects, so the click handlers can read it back. The
    /// two dictionaries map those keys back to buttons so that radio states can be set from code.
    /// </summary>
    public override bool Initialize()
    {
        if (!base.Initialize()) { return false; }

        allPlayerButton.Data = _Page.Worldwide;
        friendButton.Data = _Page.FighterList;
        btnTab1.Data = RankType.RANK_TYPE_POWER;
        btnTab2.Data = RankType.RANK_TYPE_WIN_COUNT;
        btnTab3.Data = RankType.RANK_TYPE_PVE;
        btnTab4.Data = RankType.RANK_TYPE_ARENA;
        btnTab5.Data = RankType.RANK_TYPE_GUILD;
        tabButtons.Add(_Page.Worldwide, allPlayerButton);
        tabButtons.Add(_Page.FighterList, friendButton);

        scoreTabButtons.Add(RankType.RANK_TYPE_POWER, btnTab1);
        scoreTabButtons.Add(RankType.RANK_TYPE_WIN_COUNT, btnTab2);
        scoreTabButtons.Add(RankType.RANK_TYPE_PVE, btnTab3);
        scoreTabButtons.Add(RankType.RANK_TYPE_ARENA, btnTab4);
        scoreTabButtons.Add(RankType.RANK_TYPE_GUILD, btnTab5);

        return true;
    }

    public override void Dispose()
    {
        ClearScrollList();
        tabButtons.Clear();
        base.Dispose();
    }

    public override bool Show()
    {
        if (!base.Show()) { return false; }

        // Each Show resets the page to Worldwide, but currRankType keeps the value chosen on the
        // previous visit.
        SelectPage(_Page.Worldwide);

		// The arena and guild tabs are turned off on every Show, so those two rank types cannot be
		// picked from their tabs while the panel is open.
		btnTab4.gameObject.SetActiveRecursively(false);
        btnTab5.gameObject.SetActiveRecursively(false);

        return true;
    }

    public override void Hide()
    {
        ClearScrollList();
        base.Hide();
    }

    /// <summary>
    /// Clearing first stops any FillPage that is still running, so two fills never add rows into
    /// the same list at once.
    /// </summary>
    public void OnQueryLinkListResponse(List<RankUnit> rankList)
    {
        ClearScrollList();
        StartCoroutine("FillPage", rankList);
    }

    /// <summary>
    /// Sets the radio state of the score tabs, restores the page buttons and picks the score column
    /// header. Guild ranking has no friends page, so for guilds the page buttons are hidden and
    /// currPage is forced to Worldwide before the list is reselected. For example, choosing guild
    /// while on FighterList shows the union list, and a later switch to power stays on Worldwide
    /// because currPage was overwritten.
    /// </summary>
    void SelectRankType(int rankType)
    {
        foreach (var item in scoreTabButtons)
        {
            item.Value.Value = rankType == item.Key;
        }

        currRankType = rankType;

        allPlayerButton.Hide(false);
        friendButton.Hide(false);

        if (currRankType == RankType.RANK_TYPE_POWER)
        {
            scoreText.Text = ConfigDatabase.stringsConfig.GetString("UI", "UIPnlRank_Power");
        }
        else if (currRankType == RankType.RANK_TYPE_WIN_COUNT)
        {
            scoreText.Text = ConfigDatabase.stringsConfig.GetString("UI", "UIPnlRank_Score");
        }
        else if (currRankType == RankType.RANK_TYPE_PVE)
        {
            scoreText.Text = ConfigDatabase.stringsConfig.GetString("UI", "UIPnlRank_PVE");
        }
        else if (currRankType == RankType.RANK_TYPE_ARENA)
        {
            scoreText.Text = ConfigDatabase.stringsConfig.GetString("Arena", "Arena_Rank_Score");
        }
        else if (currRankType == RankType.RANK_TYPE_GUILD)
        {
            scoreText.Text = ConfigDatabase.stringsConfig.GetString("Guild", "UIPnlRank_Contribution");
            allPlayerButton.Hide(true);
            friendButton.Hide(true);
            currPage = _Page.Worldwide;
        }

        // Reselects the same page so the list is rebuilt for the new rank type.
        SelectPage(currPage);
    }

    /// <summary>
    /// On the worldwide page, each rank type has its own cache list. An empty cache sends a request
    /// and leaves the list blank until the response arrives. The friends page is built locally from
    /// the player's social data and never sends a request. A rank type matching none of the
    /// branches leaves the list empty.
    /// </summary>
    void SelectPage(_Page page)
    {
        currPage = page;
        ClearScrollList();

        foreach (var item in tabButtons)
        {
            item.Value.Value = page == item.Key;
        }

        switch (page)
        {
            case _Page.Worldwide:
                if (currRankType == RankType.RANK_TYPE_POWER)
                {
                    if (PlayerCache.Inst.WorldwidePowerRankList.Count == 0)
                    {
                        RequestMgr.Inst.Request(new QueryRankListRequest(currRankType));
                    }
                    else
                    {
                        OnQueryLinkListResponse(PlayerCache.Inst.WorldwidePowerRankList);
                    }
                }
                else if (currRankType == RankType.RANK_TYPE_WIN_COUNT)
                {
                    if (PlayerCache.Inst.WorldwideWinCountRankList.Count == 0)
                    {
                        RequestMgr.Inst.Request(new QueryRankListRequest(currRankType));
                    }
                    else
                    {
                        OnQueryLinkListResponse(PlayerCache.Inst.WorldwideWinCountRankList);
                    }
                }
                else if (currRankType == RankType.RANK_TYPE_PVE)
                {
                    if (PlayerCache.Inst.WorldwidePVERankList.Count == 0)
                    {
                        RequestMgr.Inst.Request(new QueryRankListRequest(currRankType));
                    }
                    else
                    {
                        OnQueryLinkListResponse(PlayerCache.Inst.WorldwidePVERankList);
                    }
                }
                else if (currRankType == RankType.RANK_TYPE_ARENA)
                {
                    if (PlayerCache.Inst.WorldwideArenaRankList.Count == 0)
                    {
                        RequestMgr.Inst.Request(new QueryRankListRequest(currRankType));
                    }
                    else
                    {
                        OnQueryLinkListResponse(PlayerCache.Inst.WorldwideArenaRankList);
                    }
                }
                else if (currRankType == RankType.RANK_TYPE_GUILD)
                {
                    if (PlayerCache.Inst.UnionRankList.Count == 0)
                    {
                        RequestMgr.Inst.Request(new QueryRankListRequest(currRankType));
                    }
                    else
                    {
                        OnQueryLinkListResponse(PlayerCache.Inst.UnionRankList);
                    }
                }

                break;

            case _Page.FighterList:
                OnQueryLinkListResponse(PlayerCache.Inst.GetRankListInFriendList(PlayerCache.Inst.MyPlayer.AvatarData.SocialUnit, currRankType));

                break;
        }
    }

    /// <summary>
    /// Rows are gathered while the list can still be indexed by position. They are returned to the
    /// pools only after ClearList has detached them.
    /// </summary>
    void ClearScrollList()
    {
        StopCoroutine("FillPage");

        List<GameObject> releaseRankListItemObjectList = new List<GameObject>();
        List<GameObject> releaseRankSpaceObjectList = new List<GameObject>();
        for (int i = 0; i < scrollList.Count; ++i)
        {
            UIListItemContainer itemContainer = scrollList.GetItem(i) as UIListItemContainer;
            // Any row whose container Data is not a UIElemRankListItem is treated as a spacer and
            // goes back to rankSpaceItemPool.
            if (itemContainer.Data is UIElemRankListItem)
            {
                releaseRankListItemObjectList.Add(itemContainer.gameObject);
            }
            else
            {
                releaseRankSpaceObjectList.Add(itemContainer.gameObject);
            }
        }

        scrollList.ClearList(false);

        foreach (var item in releaseRankListItemObjectList)
        {
            rankListItemPool.ReleaseItem(item);
        }
        foreach (var item in releaseRankSpaceObjectList)
        {
            rankSpaceItemPool.ReleaseItem(item);
        }

        // Puts the view back at the top, so a new list starts at its first entry.
        scrollList.ScrollPosition = 0.0f;
    }

    IEnumerator FillPage(List<RankUnit> rankList)
    {
        // The first row is added no earlier than the next frame. A null list adds nothing.
        yield return null;

        if (rankList != null)
        {
            for (int i = 0; i < rankList.Count; ++i)
            {
                RankUnit rank = rankList[i];

                // Because && binds tighter than ||, this tests "first entry is not rank 1" or
                // "rank does not follow the previous one". For example, ranks 1, 2, 5 get a spacer
                // before 5, and a list starting at rank 3 gets a spacer before its first row.
                if (i == 0 && rank.Rank != 1 ||
                    (i != 0 && (rankList[i - 1].Rank + 1) != rank.Rank))
                {
                    GameObject spaceItemObject = rankSpaceItemPool.AllocateItem();
                    scrollList.AddItem(spaceItemObject);
                }

                UIListItemContainer itemContainer = rankListItemPool.AllocateItem().GetComponent<UIListItemContainer>();
                UIElemRankListItem elemRankListItem = itemContainer.gameObject.GetComponent<UIElemRankListItem>();
                // i % 2 passes 0 or 1 in turn for alternate rows. The method name OnClickItem is
                // passed as the row's click callback on this panel.
                elemRankListItem.SetData(i % 2, currRankType, rank, this, "OnClickItem");
                scrollList.AddItem(itemContainer);

                // Adds one rank row per frame, together with any spacer placed before it.
                yield return null;
            }
        }
    }

    /// <summary>
    /// Hides this panel before showing the main menu.
    /// </summary>
    void OnBack(UIButton button)
    {
        Hide();
        GameMain.Inst.GetSysModule<SysMainMenu>().ShowMainMenu();
    }

    public void OnClickScoreTab(UIRadioBtn btn)
    {
        // Data was set to a RankType int in Initialize.
        int rankType = (int)btn.Data;
        SelectRankType(rankType);
    }

    public void OnClickPageTab(UIRadioBtn btn)
    {
        // Data holds a boxed _Page, and unboxing it to int is allowed because int is the enum's
        // underlying type.
        SelectPage((_Page)(int)btn.data);
    }

    void OnClickItem(UIButton button)
    {
        // The button's Data is expected to be the row element. Its rank entry supplies the account
        // whose profile is requested.
        UIElemRankListItem elem = button.Data as UIElemRankListItem;
        RequestMgr.Inst.Request(
            new QueryPlayerDataRequest(elem.Rank.SocialUnit.GameAccountID,
            _CombatType.COMBAT_FROM_RANK_LIST,
            UIDlgPlayerProfile.Mode.PlayerInfo));

        // Records this rank panel as the default main menu panel in the game context.
        PlayerCache.Inst.GameContext.SetDefaultMainMenuPanel(_UIType.UIPnlRank, null);
    }
}
