/*
 * Shows pending requests from the cached private status list, one pooled row each with agree and
 * refuse buttons. Show clears the list and starts FillPage by name, and FillPage clears again
 * after one frame before adding rows, yielding every fourth row. Agree and refuse both remove the
 * message from the cache and send a ConfirmInviteJoinGuildRequest carrying true or false. They
 * then disable both buttons on that row, and the row itself stays in the list until the next fill.
 */
using System.Collections;
using System.Collections.Generic;
using WeldaNix.ClientClass;

/// <summary>
/// 状态请求界面
/// </summary>
public class UIPnlMessageStatues : UIModule
{
    public UIScrollList scrollList;                                 //ScrollList的显示          
    public GameObjectPool itemPool;                                 //每一条item的池    
    public GameObjectPool itemPoolWithNote;							//每一条item的池 
  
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

        // Clearing before the start also stops any fill still running from an earlier Show, since
        // ClearScorllList stops FillPage by name.
        ClearScorllList();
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

        scrollList.ScrollPosition = 0;              // 将滚动条置为0,每次初始化滚动条都是置于顶端 
        scrollList.ClearList(false);               
    }
    
    /// <summary>
    /// 动态创建状态列表
    /// </summary>
    /// <returns></returns>
    protected IEnumerator FillPage()
    {
        yield return null;

        // Cleared again after the one-frame wait so each run starts from an empty list, whoever
        // started it.
        scrollList.ScrollPosition = 0;
        scrollList.ClearList(false);

        //全部的状态请求
        foreach (DefaultMessage statues in PlayerCache.Inst.PrivateStatuesList)
        {
            // Each cached status message gets one row; an empty list leaves the scroll list empty.
            UnityEngine.GameObject obj = null;

            obj= itemPool.AllocateItem();
            UIElemPrivateStatuesListItem script = obj.GetComponent<UIElemPrivateStatuesListItem>();
            // OnClickAgree and OnClickRefuse are passed as string names, so renaming either method
            // needs these literals changed.
            script.SetDate(statues, this, "OnClickAgree", "OnClickRefuse");	//this可为任意对象，只要确保OnClickAgree/OnClickRefuse在本类中即可	
            scrollList.AddItem(obj);			//往滚动条中添加数据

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
    /// 点击同意按钮时收到回调
    /// </summary>
    /// <param name="btn"></param>
    protected void OnClickAgree(UIButton btn)
    {
        UnityEngine.Debug.Log("OnClickAgree");
        // Data must hold the row's UIElemPrivateStatuesListItem; the message is taken from that
        // row, not from the button.
        UIElemPrivateStatuesListItem  listItem = btn.Data as UIElemPrivateStatuesListItem;
        DefaultMessage statues = listItem.Message;
        // Removed from the cache before the request is sent, so a later FillPage will not rebuild
        // this row whatever the server replies.
        PlayerCache.Inst.PrivateStatuesList.Remove(statues);    

        //发送消息
        RequestMgr.Inst.Request(new ConfirmInviteJoinGuildRequest(statues, true));  
        // Disabling both buttons stops the player from giving a second answer to the same message
        // from this row.
        listItem.btnAgree.controlIsEnabled = false;             //点过后点击按钮无效
		listItem.btnRefuse.controlIsEnabled = false;            //点过后点击按钮无效
    }

    /// <summary>
    /// 点击拒绝按钮时收到回调
    /// </summary>
    /// <param name="btn"></param>
    protected void OnClickRefuse(UIButton btn)
    {
        UnityEngine.Debug.Log("OnClickRefuse");
        UIElemPrivateStatuesListItem listItem = btn.Data as UIElemPrivateStatuesListItem;
        DefaultMessage statues = listItem.Message;
        // Same steps as OnClickAgree, with false sent as the answer.
        PlayerCache.Inst.PrivateStatuesList.Remove(statues);    

        //发送消息
        RequestMgr.Inst.Request(new ConfirmInviteJoinGuildRequest(statues, false));   
        listItem.btnAgree.controlIsEnabled = false;             //点过后点击按钮无效
		listItem.btnRefuse.controlIsEnabled = false;            //点过后点击按钮无效
    }
}
