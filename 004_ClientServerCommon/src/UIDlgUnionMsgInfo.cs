/// <summary>
/// Lists the cached guild messages in a scroll list, or shows a notice when there are none. Show
/// clears old rows and fills one pooled row per message, passing i % 2 so rows alternate between 0
/// and 1. Hide clears the list again.
/// </summary>
public class UIDlgUnionMsgInfo : UIModule
{
    public SpriteText txTitle;
    public UIButton btnClose;
    public UIScrollList scrollist;
    public GameObjectPool unionItemPool;
    public SpriteText txNotice;

    public override bool Show()
    {
        if (!base.Show())
            return false;

        // The empty case returns before ClearData, so it relies on Hide having cleared any earlier
        // rows.
        if (PlayerCache.Inst.UnionMsgList == null || PlayerCache.Inst.UnionMsgList.Count == 0)
        {
            txNotice.Text = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Guild", "Guild_Text_NoUnionMsg");
            return true;
        }

        txNotice.Text = string.Empty;
        ClearData();
        for (int i = 0; i < PlayerCache.Inst.UnionMsgList.Count; i++)
        {
            UnityEngine.GameObject go = unionItemPool.AllocateItem();
            UIElemUnionListItem item = go.GetComponent<UIElemUnionListItem>();
            item.SetUnionMsgData(i % 2, PlayerCache.Inst.UnionMsgList[i]);
            scrollist.AddItem(go);
        }

        return true;
    }

    public override void Hide()
    {
        ClearData();
        base.Hide();
    }

    void OnClose(UIButton btn)
    {
        Hide();
    }

    void ClearData()
    {
        scrollist.ClearList(false);
    }
}
