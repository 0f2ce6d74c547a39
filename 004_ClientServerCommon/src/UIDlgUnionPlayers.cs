/*
 * Shows the local player's guild members in a paged scroll list, with up to ten member rows per
 * page and a page-turn row after them. Show fills the first page from the member list and appends
 * the page-turn row. ShowPlayerItemData redraws the list for any index range: it reuses the rows
 * already present, inserts new rows before the page-turn row or removes extra ones. It then stores
 * the range start and row count, which the page-turn and refresh handlers read to work out the
 * next range. Clicking a row requests that member's profile.
 */
using System.Collections.Generic;
using ClientServerCommon;
using WeldaNix.ClientClass;
using UnityEngine;

public class UIDlgUnionPlayers : UIModule
{
    private const int playerCountPerPage = 10;

    public SpriteText txTitle;
    public UIButton btnClose;
    public UIScrollList scrollist;
    public GameObjectPool unionItemPool;
    public GameObjectPool unionItemPageTurnPool;
    public SpriteText txNotice;

    //List
    private int currentPageIdx = 0;
    /// <summary>
    /// Created once per Show and kept so later range changes can update its counts.
    /// </summary>
    private UIElemPageTurnItem pageTurnItem;

    /// <summary>
    /// Number of member rows currently in the list, not counting the page-turn row, which always
    /// sits last.
    /// </summary>
    private int currenCountInPage;

    public override bool Show()
    {
        if (!base.Show()) return false;

        // i lives outside the loop so that afterwards it holds the rows added, min(10, member
        // count), e.g. 7 for a seven-member guild.
        int i = 0;
        for (; i < playerCountPerPage; i++)
        {
            if(i == PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.Guild.Members.Count){
                break;
            }
            GameObject goods = unionItemPool.AllocateItem();
            UIElemUnionPlayerItem item = goods.GetComponent<UIElemUnionPlayerItem>();
            // Rows get i % 2, so neighbouring rows alternate between 0 and 1.
            item.SetData(i%2, PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.Guild.Members[i], this, "OnClickPlayerItem");
            scrollist.AddItem(goods);
        }
        currenCountInPage = i;

        currentPageIdx = 0;
        GameObject pageTurnObj = unionItemPageTurnPool.AllocateItem();
        pageTurnItem = pageTurnObj.GetComponent<UIElemPageTurnItem>();

        pageTurnItem.SetData(i, PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.Guild.Members.Count, playerCountPerPage, this, "OnClickPageTurnLeft", "OnClickPageTurnRight");
        scrollist.AddItem(pageTurnObj);
        return true;
    }

    private void ShowPlayerItemData(int startIdx, int endIdx)
    {
        Debug.Log(startIdx);
        // Both bounds are clamped to [0, member count], so a page past either end yields fewer or
        // no rows instead of an index error.
        if (startIdx >= (PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.Guild.Members.Count))
        {
            startIdx = PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.Guild.Members.Count;
        }
        if (startIdx < 0)
        {
            startIdx = 0;
        }

        if(endIdx > PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.Guild.Members.Count){
            endIdx = PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.Guild.Members.Count;
        }

        // With 23 members and currentPageIdx 10, turning right asks for 20..30, clamped to 20..23;
        // slots 0 to 2 are reused and the seven surplus rows are removed below.
        for (int i = startIdx; i < endIdx; i++)
        {
            // Slot i % 10 has no row yet, so a pooled row is inserted at Count-1, just before the
            // page-turn row.
            if (i % playerCountPerPage >= currenCountInPage)
            {
                GameObject playerItemObj = unionItemPool.AllocateItem();
                UIListItemContainer container = playerItemObj.GetComponent<UIListItemContainer>();
                UIElemUnionPlayerItem item = playerItemObj.GetComponent<UIElemUnionPlayerItem>();

                item.SetData(i % 2, PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.Guild.Members[i], this, "OnClickPlayerItem");

                scrollist.InsertItem(container, scrollist.Count-1, true);
            }
            else
            {
                // Otherwise the row already at this slot is rebound to the new member.
                UIListItemContainer container = scrollist.GetItem(i % playerCountPerPage) as UIListItemContainer;
                UIElemUnionPlayerItem item = container.gameObject.GetComponent<UIElemUnionPlayerItem>();
                item.SetData(i % 2, PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.Guild.Members[i], this, "OnClickPlayerItem");
            }
        }

        int realCount = endIdx - startIdx;
        if (realCount < currenCountInPage)
        {
            // Removing at the same index each time works because every removal shifts the later
            // rows up; the page-turn row stays last.
            int targetIdx = realCount;
            for (; realCount < currenCountInPage; ++realCount)
            {
                scrollist.RemoveItem(targetIdx, true);
            }
        }

        pageTurnItem.RefreshData(startIdx, endIdx, PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.Guild.Members.Count);

        // Holds a member index, not a page number; the handlers step it by playerCountPerPage.
        currentPageIdx = startIdx;
        currenCountInPage = endIdx - startIdx;
        scrollist.ScrollListTo(1f);
    }

    public delegate void DlgCallBack(System.Object data);

    public void OnClickPlayerItem(UIButton btn)
    {
        WeldaNix.ClientClass.GuildUnit guildUnit = btn.Data as WeldaNix.ClientClass.GuildUnit;
        RequestMgr.Inst.Request(
            new QueryPlayerDataRequest(guildUnit.MiniSocialUnit.GameAccountID, (byte)2, UIDlgPlayerProfile.Mode.UnionPlayerInfo));
    }

    /// <summary>
    /// Redraws the current range, e.g. after the member list has changed.
    /// </summary>
    public void RefreshCurrntData()
    {
        ShowPlayerItemData(currentPageIdx, currentPageIdx + playerCountPerPage);
    }

    public void OnClickPageTurnLeft(UIButton btn)
    {
        Debug.Log("OnClickTurnLeft");
        // Asks for the page just before the current start; a negative start is clamped to 0.
        ShowPlayerItemData(currentPageIdx - playerCountPerPage, currentPageIdx);
    }

    public void OnClickPageTurnRight(UIButton btn)
    {
        Debug.Log("OnClickTurnRight");
        ShowPlayerItemData(currentPageIdx + playerCountPerPage, currentPageIdx + playerCountPerPage * 2);
    }

    public override void Hide()
    {
        // The list is cleared on hide because Show appends a fresh page-turn row each time.
        ClearData();
        base.Hide();
    }

    private void OnClose(UIButton btn)
    {
        Hide();
    }

    private void ClearData()
    {
        scrollist.ClearList(false);
    }
}
