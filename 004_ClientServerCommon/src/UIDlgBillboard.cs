/*
 * Announcement board. ShowBillboardUIEvent shows it only when it is not already shown. Show clears
 * the announcement tip flag and adds one pooled list item per cached announcement. OnClose returns
 * the items to the pool before hiding.
 */
using System.Collections.Generic;
using WeldaNix;
using ClientServerCommon;
using WeldaNix.ClientClass;
using UnityEngine;
public class ShowBillboardUIEvent : SysUIEnv.UIModleShowEvent
{
    public ShowBillboardUIEvent(object data)
        : base(data)
    {
        return;
    }

    public override bool Execute()
    {
        SysUIEnv sysUIEnv = GameMain.Inst.GetSysModule<SysUIEnv>();
        UIModule module = sysUIEnv.GetUIModule<UIDlgBillboard>();

        if (module.IsShown)
        {
            return false;
        }

        module.Show();
        this.UIModule = module;

        return true;
    }
}

public class UIDlgBillboard : UIModule
{
    public UIScrollList scrollList;
    public GameObjectPool listItemPool;

    public override void Dispose()
    {
        // Clears the scroll list when the dialog is destroyed.
        scrollList.ClearList(true);

        base.Dispose();
    }

    public override bool Show()
    {
        if (false == base.Show()) { return false; }

        PlayerCache.Inst.ShowAnnouncementTip = false;

        MessageShow();
        return true;
    }

    /// <summary>
    /// 公告内容显示
    /// </summary>
    private void MessageShow()
    {
        // An empty list adds no items and leaves the scroll list empty.
        List<Announcement> messageList = PlayerCache.Inst.AnnouncementList;
        if (messageList.Count != 0)
        {
            for (int i = 0; i < messageList.Count; i++)
            {
                GameObject item = listItemPool.AllocateItem();
                UIBox content_box = item.GetComponent<UIElemBillboardMessageTemplate>().bgContents;
                SpriteText content = item.GetComponent<UIElemBillboardMessageTemplate>().contents;
                SpriteText title = item.GetComponent<UIElemBillboardMessageTemplate>().title;
                SpriteText titleTime = item.GetComponent<UIElemBillboardMessageTemplate>().titleTime;
                title.Text = messageList[i].Title;
                // StartTime goes through ToUTCDateTime and only the short date is shown.
                titleTime.Text = GameDefines.ToUTCDateTime(messageList[i].StartTime).ToShortDateString();
                content.Text = messageList[i].Content;
                // The background is sized to the text height plus 10. For example, text from y 40
                // down to -60 gives a box 110 high.
                content_box.SetSize(content_box.width, content.TopLeft.y - content.BottomRight.y + 10);
                scrollList.AddItem(item);
            }
        }
    }

    void OnClose(UIButton btn)
    {
        // Items go back to the pool here so the next Show can reallocate them.
        listItemPool.ClearScrollListAndReleaseItemsToPool(scrollList);
        Hide();
    }
}
