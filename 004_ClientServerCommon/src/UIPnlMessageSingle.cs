/*
 * Lists one row per private chat partner, built from the keys of the cached chat message
 * dictionary. Show clears the unread private count and starts the FillPage coroutine by name,
 * while Hide and Dispose stop it by the same name and return every row to the pool. FillPage skips
 * the player's own account and partners with no last message, and it yields a frame after every
 * fourth row. Row callbacks open a player profile or the detailed conversation dialog.
 */
using System.Collections;
using System.Collections.Generic;
using WeldaNix.ClientClass;
using ClientServerCommon;
/// <summary>
/// 私聊界面
/// </summary>
public class UIPnlMessageSingle : UIModule
{
    public UIScrollList scrollList;                  //ScrollList的显示          
    public GameObjectPool itemPool;                  //每一条item的池    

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

        PlayerCache.Inst.NewPrivateMessageCount = 0;    //查看过私聊后，小红点消失	

        // Started by string name so ClearScorllList can stop it with StopCoroutine("FillPage"),
        // which in Unity only stops coroutines started by name.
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
        ClearData();            
    }

    private void ClearData()
    {
        itemPool.ClearScrollListAndReleaseItemsToPool(scrollList);
        scrollList.ScrollListTo(0);     // 将滚动条置为0,每次初始化滚动条都是置于顶端 
    }

    /// <summary>
    /// 动态创建聊天好友列表
    /// </summary>
    /// <returns></returns>
    protected IEnumerator FillPage()
    {
        // Waits one frame, so the rows are built after Show has returned.
        yield return null;

        // Clears again in case an earlier fill left items behind; only the data is cleared so the
        // running fill is not stopped by name.
        ClearData();

        //来自人物全部好友的消息 
        foreach (int gameAccountID in PlayerCache.Inst.ChatMessageDict.Keys)
        {
            //屏蔽掉自己
            if (gameAccountID == PlayerCache.Inst.MyPlayer.AvatarData.SocialUnit.GameAccountID)
                continue;

            // Accounts in the dictionary with no last personal message get no row.
            if (PlayerCache.Inst.GetLastPersonalMsgByID(gameAccountID) == null)
                continue;


            UnityEngine.GameObject obj = null;          //item的对象（一个由object继承的对象）

            obj = itemPool.AllocateItem();
            UIElemPersonalMesssageItem script = obj.GetComponent<UIElemPersonalMesssageItem>();
            // The callbacks are passed as method names in strings, so renaming OnClickAvatarIcon
            // or OnClickMessageItem needs these literals changed too.
            script.SetData(gameAccountID, this, "OnClickAvatarIcon", "OnClickMessageItem"); //设置数据
            scrollList.AddItem(obj);            //往滚动条中添加数据

            // Yields after the 4th, 8th, 12th row and so on; with 10 partners it pauses after rows
            // 4 and 8, spreading the work over several frames.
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
    /// 点击头像，显示玩家个人资料
    /// </summary>
    /// <param name="button"></param>
    protected void OnClickAvatarIcon(UIButton button)
    {
        // The cast assumes Data is a boxed int. A zero ID or the player's own ID opens the local
        // profile without a server request.
        int gameAccountID = (int)button.Data;
        if (gameAccountID != 0 && gameAccountID != PlayerCache.Inst.MyPlayer.AvatarData.SocialUnit.GameAccountID)
        {
           
            RequestMgr.Inst.Request(new QueryPlayerDataRequest(gameAccountID, _CombatType.COMBAT_FROM_RANDOM_LIST, UIDlgPlayerProfile.Mode.PlayerInfo));
        }
        else
        {
            // 执行到这里表示 没有携带数据 或 时自己的数据，那么执行最下面代码就好了
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgPlayerProfile>().ShowDialog(
           PlayerCache.Inst.MyPlayer, UIDlgPlayerProfile.Mode.PlayerInfo );
        }
    }

    /// <summary>
    /// 点击任意一条聊天记录，都会显示详细的聊天界面
    /// </summary>
    /// <param name="btn"></param>
    protected void OnClickMessageItem(UIButton btn)
    {
        // Here Data is expected to be a SocialUnit, unlike the avatar button, whose Data is an
        // int.
        SocialUnit socialUnit = (SocialUnit)btn.Data;
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessageSingle>().ShowDialog(socialUnit);
    }

}
