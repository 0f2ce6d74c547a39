/*
 * Runs the world chat channel. It fills a scroll list from the cached world messages, appends live
 * messages through ShowNewMessage, and sends the player's input as world chat. FillPage, started
 * by name from Show, builds the rows, scrolls to the bottom and prepares the input field and send
 * button, and only then asks the server to enter the channel. Hide leaves the channel and empties
 * both the list and the cached messages. Sending spends free counts before item counts and opens
 * the item dialog when both are zero, and UpdateUI toggles the send button, count label and
 * cooldown notice on each poll.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using WeldaNix.ClientClass;
using ClientServerCommon;
/// <summary>
/// 世界聊天界面
/// </summary>
public class UIPnlMessageWorld : UIModule
{
    private const int MaxMessageCountInScrollList = 30;
    public UIScrollList scrollList;                  //ScrollList的显示          
    public GameObjectPool itemPool;                  //每一条item的池    

    public UIButton noticeBg;
    public SpriteText noticeMsg;                     //通知相关信息，防止用户连续发送聊天消息
    public SpriteText ChatTimesMsg;                  //小喇叭剩余次数

    public UITextField txMsgField;                   //输入消息的文本框
    public UIButton btnSend;                         //发送消息的按钮
    /// <summary>
    /// Loaded from the strings config in Initialize and used as the input placeholder in FillPage.
    /// </summary>
    private string dafaultMsg = string.Empty;	     //输入框中未输入时的默认提示消息

    /// <summary>
    /// Seconds the cooldown notice stays up; UpdateUI counts it down while noticeMsgShowing is set.
    /// </summary>
    private float timeNoticeMsgShow;
    private bool noticeMsgShowing;
    /// <summary>
    /// Stays true until the first accepted send, so that first send skips the ChatTimeBetween
    /// check.
    /// </summary>
    private bool firstPressSendBtn = true;

    public override bool Initialize()
    {
        if (!base.Initialize())
            return false;

        dafaultMsg = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIPnlMessageWorld", "UIPnlMessageWorld_ClickHereToSendMessage");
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

        StartCoroutine("FillPage");
        return true;
    }

    private void ClearData()
    {
        itemPool.ClearScrollListAndReleaseItemsToPool(scrollList);      
        scrollList.ScrollListTo(0);          			 // 将滚动条置为0,每次初始化滚动条都是置于顶端 
        // Also empties the cached world messages, so a later FillPage only shows what is added to
        // that list after this call.
        PlayerCache.Inst.WorldChatMessageList.Clear();
    }

    public override void Hide()
    {
        // Returns early when the panel is already hidden, so repeated Hide calls send the
        // leave-channel request only once per opening.
        if (pnl.IsShown == false)
            return ;

        ClearScorllList();
        // Leaves the world channel that FillPage entered.
        RequestMgr.Inst.Request(new EnterWorldChatChannelRequest(false));
        base.Hide();
    }

    protected void ClearScorllList()
    {
        StopCoroutine("FillPage");
        ClearData();
    }

    /// <summary>
    /// 动态创建世界通道的聊天记录
    /// </summary>
    /// <returns></returns>
    protected IEnumerator FillPage()
    {
        yield return null;

        foreach (ChatMessage message in PlayerCache.Inst.WorldChatMessageList)
        {
            UnityEngine.GameObject obj = null;          //item的对象（一个由object继承的对象）
            obj = itemPool.AllocateItem();
            UIElemWorldMessageItem script = obj.GetComponent<UIElemWorldMessageItem>();
            script.SetData(message, this, "OnClickMsgItem");           //设置数据
            scrollList.AddItem(obj);                     //往滚动条中添加数据

            if (scrollList.Count % 4 == 0)
                yield return null;
        }
        scrollList.ScrollListTo(1);				// 滚动条跳到最底端
        txMsgField.textPlaceHolderColorTag = UIUtility.GetTextColorTag(GameDefines.textPlaceHolderColor);
        txMsgField.textPlaceHolder = dafaultMsg;
        // Input is cleared on each fill, so any text typed before hiding is lost.
        txMsgField.Text = string.Empty;
        // The input limit comes from the publisher config; any publisher other than Tencent_CN
        // uses the GalviTra_EN limit.
        if (ClientServerCommon.ConfigDatabase.clientConfig.Publisher == _ProductPublisher.Tencent)
        {
            // Sets the input length limit from the game constants config.
            txMsgField.maxLength = ClientServerCommon.ConfigDatabase.gameConstantsConfig.MaxWorldCharacterCount_Tencent_CN;       
        }
        else if (ClientServerCommon.ConfigDatabase.clientConfig.Publisher == _ProductPublisher.GalviTra)
        {
            txMsgField.maxLength = ClientServerCommon.ConfigDatabase.gameConstantsConfig.MaxWorldCharacterCount_GalviTra_EN;
        }
        else
        {
            txMsgField.maxLength = ClientServerCommon.ConfigDatabase.gameConstantsConfig.MaxWorldCharacterCount_GalviTra_EN;
        }
        // Free counts take priority in the label, in the same order that OnClickSendButton spends
        // them.
        if (PlayerCache.Inst.WorldChatTimes > 0)
        {
            ChatTimesMsg.Text = string.Format(ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIPnlMessageWorld", "UIPnlMessageWorld_FreeTimesToSpeak"), PlayerCache.Inst.WorldChatTimes);
        }
        else
        {
            ChatTimesMsg.Text = string.Format(string.Format(ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIPnlMessageWorld", "UIPnlMessageWorld_TimesToSpeak"), PlayerCache.Inst.SelfWorldChatTimes), PlayerCache.Inst.SelfWorldChatTimes);
        }
        // Send clicks reach OnClickSendButton only after FillPage has wired the button here.
        btnSend.scriptWithMethodToInvoke = this;                    //调用相应的挂载脚本
        btnSend.methodToInvoke = "OnClickSendButton";               //调用挂载脚本中的对应函数 （前提是要先确定响应单击事件的函数）
        // Entering the channel comes last, after the cached rows are built and the input is set
        // up.
        RequestMgr.Inst.Request(new EnterWorldChatChannelRequest(true));
    }

    /// <summary>
    /// 通过协议收到新的消息时，用本方法在界面上显示新消息(这样可以不用刷新界面就可以显示新消息)
    /// </summary>
    /// <param name="chatMsg"></param>
    public void ShowNewMessage(ChatMessage chatMsg)
    {
        // Appends one row directly, without clearing the list. When the count passes
        // MaxWorldChatMessageCount the oldest row is removed; with a limit of 50, the 51st row
        // removes row 0.
        UnityEngine.GameObject obj = null;
        obj = itemPool.AllocateItem();
        UIElemWorldMessageItem script = obj.GetComponent<UIElemWorldMessageItem>();
        script.SetData(chatMsg, this, "OnClickMsgItem");
        scrollList.AddItem(obj);                     //往滚动条中添加数据           

        // 显示过多时删除第一条,防止占用CPU和流量过大
        if (scrollList.Count > ClientServerCommon.ConfigDatabase.gameConstantsConfig.MaxWorldChatMessageCount)
            scrollList.RemoveItem(0, true);
        // 滚动条跳到最底端
        scrollList.ScrollListTo(1);
    }

    /// <summary>
    /// 轮询
    /// </summary>
    public override void UpdateUI()
    {
        base.UpdateUI();
        // Because of Trim, whitespace-only input also hides the send button, while the count label
        // hides on any character, spaces included.
        btnSend.Hide(txMsgField.Text.Trim() == string.Empty);   //发送按钮在输入框为空时自动隐藏
        ChatTimesMsg.Hide(txMsgField.Text != string.Empty);
        noticeBg.Hide(noticeMsgShowing == false);

        // Counts down by frame time. Once it reaches zero, the next poll clears noticeMsgShowing
        // and hides the notice; 3 seconds at 60 fps is about 180 polls.
        if (noticeMsgShowing == true && timeNoticeMsgShow > 0)
        {
            timeNoticeMsgShow -= UnityEngine.Time.deltaTime;
        }
        else
        {
            noticeMsgShowing = false;
        }
    }





    /// <summary>
    /// 返回按钮（点击后显示主界面）
    /// </summary>
    /// <param name="button"></param>
    protected void OnBack(UIButton button)
    {
        Hide();
        GameMain.Inst.GetSysModule<SysMainMenu>().ShowMainMenu();       //一键回到主界面
    }

    /// <summary>
    /// 防刷屏检测
    /// </summary>
    /// <returns></returns>
    private bool NoticeMessageShow()
    {
        // Every send is blocked while the notice is up.
        if (noticeMsgShowing)
        {
            return true;
        }

        // The times are treated as milliseconds and divided by 1000 to compare with
        // ChatTimeBetween. For example, 4000 after the last accepted send with a limit of 5 gives
        // 4.0 < 5, so the send is blocked and the notice is shown.
        if (!firstPressSendBtn && (((PlayerCache.Inst.TimeSinceLoginTime - PlayerCache.Inst.ChatWaitTime)/1000.0f) < ClientServerCommon.ConfigDatabase.gameConstantsConfig.ChatTimeBetween))
        {
            noticeMsg.Text = string.Format(
                ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIPnlMessageWorld", "UIPnlMessageWorld_Text_WaitAMoment"),
                ClientServerCommon.ConfigDatabase.gameConstantsConfig.ChatTimeBetween);
            noticeMsgShowing = true;
            timeNoticeMsgShow = 3;
            return true;
        }

        // Records the send time only when counts remain, which starts the cooldown for the next
        // attempt.
        if (PlayerCache.Inst.SelfWorldChatTimes > 0 || PlayerCache.Inst.WorldChatTimes > 0)
        {
            PlayerCache.Inst.ChatWaitTime = PlayerCache.Inst.TimeSinceLoginTime;
			firstPressSendBtn = false;
            timeNoticeMsgShow = 3;
        }
        return false;

    }


    /// <summary>
    /// 响应发送按钮的回调消息
    /// </summary>
    /// <param name="btn"></param>
    private void OnClickSendButton(UIButton btn)
    {
        // Checked before the text, so a player with no counts gets the buy dialog even when the
        // input is empty.
        if (PlayerCache.Inst.WorldChatTimes <= 0 && PlayerCache.Inst.SelfWorldChatTimes <= 0)		// 没有剩余次数
        {
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgUseItem>().ShowDialog(243,
                    ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIPnlMessageWorld", "UIPnlMessageWorld_BuyMessaages"), false, UpdateChatTimesMsg, null);
            return;
        }

        if (txMsgField.Text.Trim() == string.Empty)
        {
            return;
        }

        // Must follow the empty-text check, because NoticeMessageShow records the send time as a
        // side effect and would otherwise start a cooldown without sending.
        if (NoticeMessageShow())
        {
            return;
        }

        if (PlayerCache.Inst.WorldChatTimes > 0)
        {
            // 自由的小喇叭剩余数量大于零，免费发送到服务端
            RequestMgr.Inst.Request(new ChatRequest(PlayerCache.Inst.MyPlayer.AvatarData.SocialUnit.GameAccountID, txMsgField.Text, _ChatType.WorldChat));
            // Decremented locally right after the request, without waiting for a server reply.
            PlayerCache.Inst.WorldChatTimes--;		//发送消息后，减少小喇叭数量
            txMsgField.Text = string.Empty;
            ChatTimesMsg.Text = string.Format(ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIPnlMessageWorld", "UIPnlMessageWorld_FreeTimesToSpeak"), PlayerCache.Inst.WorldChatTimes);					//显示剩余小喇叭数量

        }
        else if (PlayerCache.Inst.SelfWorldChatTimes > 0)
        {
            // 道具小喇叭剩余数量大于零，发送到服务端
            RequestMgr.Inst.Request(new ChatRequest(PlayerCache.Inst.MyPlayer.AvatarData.SocialUnit.GameAccountID, txMsgField.Text, _ChatType.WorldChat));
            PlayerCache.Inst.SelfWorldChatTimes--;		//发送消息后，减少小喇叭数量
            txMsgField.Text = string.Empty;
            ChatTimesMsg.Text = string.Format(ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIPnlMessageWorld", "UIPnlMessageWorld_TimesToSpeak"), PlayerCache.Inst.SelfWorldChatTimes);					//显示剩余小喇叭数量
        }
        else
        {
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgUseItem>().ShowDialog(243,
                   ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIPnlMessageWorld", "UIPnlMessageWorld_BuyMessaages"), false, UpdateChatTimesMsg, null);
        }

    }

    /// <summary>
    /// 使用之后，更新使用的小喇叭显示
    /// </summary>
    /// <param name="consumable"></param>
    /// <param name="callbackData"></param>
    /// <returns></returns>
    public bool UpdateChatTimesMsg(Consumable consumable, object callbackData)
    {
        // Uses the chosen item first, then rebuilds the label from the counts as they stand when
        // UseItem returns.
        UIPnlInventory.UseItem(consumable.ConsumableID, null);
        if (PlayerCache.Inst.WorldChatTimes <= 0)
        {
            ChatTimesMsg.Text = string.Format(ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIPnlMessageWorld", "UIPnlMessageWorld_TimesToSpeak"), PlayerCache.Inst.SelfWorldChatTimes);
        }
        else
        {
            // 自由的小喇叭剩余数量
            ChatTimesMsg.Text = string.Format(ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIPnlMessageWorld", "UIPnlMessageWorld_FreeTimesToSpeak"), PlayerCache.Inst.WorldChatTimes);
        }
        return true;
    }

    /// <summary>
    /// 点击头像查看玩家信息(查看别人头像携带ID，并向服务器申请个人信息；查看自己头像不携带ID，直接读取本地信息）
    /// </summary>
    /// <param name="btn"></param>
    private void OnClickMsgItem(UIButton btn)
    {
        // Data is unboxed as an int account ID. A value of 0 or the player's own ID opens the
        // local profile instead of querying the server.
        int gameAccountID = (int)btn.Data;
        if (gameAccountID != 0 && gameAccountID != PlayerCache.Inst.MyPlayer.AvatarData.SocialUnit.GameAccountID)
        {
            //发送消息
            RequestMgr.Inst.Request(
                new QueryPlayerDataRequest(gameAccountID, _CombatType.COMBAT_FROM_RANDOM_LIST, UIDlgPlayerProfile.Mode.PlayerInfo));
        }
        else
        {
            // 执行到这里表示 没有携带数据 或 时自己的数据，那么执行最下面代码就好了
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgPlayerProfile>().ShowDialog(
           PlayerCache.Inst.MyPlayer, UIDlgPlayerProfile.Mode.PlayerInfo);
        }
    }
}
