using System.Collections;
using ClientServerCommon;
using WeldaNix.ClientClass;

/// <summary>
/// The battle messages page of UIPnlMessageLab: one row a combat message, newest first, a message
/// carrying a note in the row with the note.
/// </summary>
public class UIPnlMessageBattle : UIModule
{
    public UIScrollList scrollList;                                 //ScrollList的显示          
    public GameObjectPool itemPool;                                 //每一条item的池    
    public GameObjectPool itemPoolWithNote;                         //带留言的item的池 

    public override bool Initialize()
    {
        if (!base.Initialize())
            return false;

        return true;
    }

    public override void Dispose()
    {
        ClearScorllList();
        base.Dispose();
    }

    public override bool Show()
    {
        if (!base.Show())
            return false;

        // Opening this page counts as reading the battle messages, as the private page does for
        // its own count.
        PlayerCache.Inst.NewBattleMessageCount = 0;
        PlayerCache.Inst.NewFailMessageCount = 0;
        PlayerCache.Inst.NewSlaveFleeMessageCount = 0;

        StartCoroutine("FillPage");
        return true;
    }

    public override void Hide()
    {
        ClearScorllList();
        base.Hide();
    }

    protected void ClearScorllList()
    {
        StopCoroutine("FillPage");
        itemPool.ClearScrollListAndReleaseItemsToPool(scrollList);
        itemPoolWithNote.ClearScrollListAndReleaseItemsToPool(scrollList);
        scrollList.ScrollListTo(0);     // 将滚动条置为0,每次初始化滚动条都是置于顶端 
    }

    /// <summary>
    /// 动态创建战斗消息列表
    /// </summary>
    /// <returns></returns>
    protected IEnumerator FillPage()
    {
        yield return null;

        itemPool.ClearScrollListAndReleaseItemsToPool(scrollList);
        itemPoolWithNote.ClearScrollListAndReleaseItemsToPool(scrollList);
        scrollList.ScrollListTo(0);

        // The cache keeps the messages sorted newest first.
        foreach (CombatMessage message in PlayerCache.Inst.CombatMessageList)
        {
            UnityEngine.GameObject obj = null;
            UIElemBaseBattleMessageListItem script = null;

            if (message.Content != null && message.Content != string.Empty)
            {
                obj = itemPoolWithNote.AllocateItem();
                script = obj.GetComponent<UIElemBattleMessageWithNoteListItem>();
            }
            else
            {
                obj = itemPool.AllocateItem();
                script = obj.GetComponent<UIElemBattleMessageListItem>();
            }
            script.SetData(message, this, "OnClickView", "OnClickFight", "OnClickGetReward");
            scrollList.AddItem(obj);            //往滚动条中添加数据

            if (scrollList.Count % 4 == 0)
                yield return null;
        }
    }

    /// <summary>
    /// 返回按钮
    /// </summary>
    /// <param name="button"></param>
    protected void OnBack(UIButton button)
    {
        Hide();
        GameMain.Inst.GetSysModule<SysMainMenu>().ShowMainMenu();       //一键回到主界面
    }

    /// <summary>
    /// 查看战斗回放
    /// </summary>
    /// <param name="btn"></param>
    protected void OnClickView(UIButton btn)
    {
        CombatMessage message = (CombatMessage)btn.Data;
        RequestMgr.Inst.Request(new QueryCombatRecordRequest(message.CombatGuid));
    }

    /// <summary>
    /// 反击：the other side of the battle is queried and the opponent dialog opens for it
    /// </summary>
    /// <param name="btn"></param>
    protected void OnClickFight(UIButton btn)
    {
        CombatMessage message = (CombatMessage)btn.Data;
        int otherID = message.SponsorID == PlayerCache.Inst.MyAccountId ? message.OpponentID : message.SponsorID;
        RequestMgr.Inst.Request(new QueryPlayerDataRequest(otherID, _CombatType.COMBAT_FROM_RANDOM_LIST));
    }

    /// <summary>
    /// 领取奖励：a tournament message's reward is the wager
    /// </summary>
    /// <param name="btn"></param>
    protected void OnClickGetReward(UIButton btn)
    {
        RequestMgr.Inst.Request(new GetTournamentWagerRequest());
    }
}
