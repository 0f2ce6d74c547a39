/*
 * Runs a guild chat panel: showing it starts a coroutine that fills a scroll list with pooled
 * items for each cached guild chat message, then sets up the input field and send button and asks
 * to enter the guild channel. Hiding stops that coroutine, empties the list and the cache, and
 * asks to leave the channel. ShowNewMessage appends one item and drops the oldest past a
 * configured cap. Sends are throttled against the time of the last send, and a wait notice stays
 * up for three seconds while UpdateUI counts it down.
 */
using WeldaNix;
using ClientServerCommon;
using WeldaNix.ClientClass;
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// 文字说明：社交聊天类
///	实现步骤：脚本加载
/// </summary>
public class UIPnlMessageGuild : UIModule
{
    private const int MaxMessageCountInScrollList = 30;	// 滚动列表中保存信息的最大数量

    public UIScrollList scrollList;
    public GameObjectPool itemPool;

    public UIButton noticeBg;
    public SpriteText noticeMsg;
    public UITextField txMsgField;
    public UIButton btnSend;
    /// <summary>
    /// Placeholder text for the input field, loaded in Initialize and applied at the end of
    /// FillPage.
    /// </summary>
    private string dafaultMsg = string.Empty;
    /// <summary>
    /// Seconds left before the wait notice hides; UpdateUI subtracts each frame's delta time.
    /// </summary>
    private float timeNoticeMsgShow = 0f;
    private bool noticeMsgShowing = false;
    /// <summary>
    /// While true, the next send skips the cooldown check; NoticeMessageShow clears it on the first
    /// send that gets through.
    /// </summary>
    private bool firstPressSendBtn = true;
    public UIPnlMessageGuild()
        : base()
    {
    }

    public override bool Initialize()
    {
        if (!base.Initialize())
            return false;
        dafaultMsg = ConfigDatabase.stringsConfig.GetString("Code_UIPnlMessageWorld", "UIPnlMessageWorld_ClickHereToSendMessage");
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
        // Started by name so that ClearScorllList can stop it with StopCoroutine("FillPage") if
        // the panel closes mid-fill.
        base.StartCoroutine("FillPage");
        return true;
    }

    private void ClearData()
    {
        itemPool.ClearScrollListAndReleaseItemsToPool(scrollList);
        scrollList.ScrollListTo(0f);
        // Clearing the cache here means the next FillPage only lists messages cached after this
        // point.
        PlayerCache.Inst.GuildChatMessageList.Clear();
    }

    public override void Hide()
    {
        // Returning early keeps a second Hide from sending another leave request.
        if (!pnl.IsShown)
        {
            return;
        }
        ClearScorllList();
        RequestMgr.Inst.Request(new EnterGuildChatChannelRequest(false,PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.Guild.GuildID));
        base.Hide();
    }

    protected void ClearScorllList()
    {
        this.StopCoroutine("FillPage");
        ClearData();
    }

    protected IEnumerator FillPage()
    {
        // Waits one frame before creating any items.
        yield return null;
        foreach (ChatMessage message in PlayerCache.Inst.GuildChatMessageList)
        {
            GameObject target = null;
            target = itemPool.AllocateItem();
            UIElemWorldMessageItem Item = target.GetComponent<UIElemWorldMessageItem>();
            Item.SetUnionData(message, this, "OnClickMsgItem");
            scrollList.AddItem(target);
            // Yields a frame whenever the count reaches a multiple of four; 30 messages give
            // yields after items 4, 8, up to 28, seven in all.
            if (scrollList.Count % 4 == 0)
                yield return null;
        }

        // Scrolls to the far end, opposite the 0 set in ClearData, so the newest messages show.
        scrollList.ScrollListTo(1f);
        //设置消息字段提示
        txMsgField.textPlaceHolderColorTag = UIUtility.GetTextColorTag(GameDefines.textPlaceHolderColor);
        txMsgField.textPlaceHolder = dafaultMsg;
        txMsgField.Text = string.Empty;
        //设置消息最大长度
        if (ConfigDatabase.clientConfig.Publisher == 2)
        {
            txMsgField.maxLength = ConfigDatabase.gameConstantsConfig.MaxWorldCharacterCount_Tencent_CN;
        }
        else if (ConfigDatabase.clientConfig.Publisher == 3)
        {
            txMsgField.maxLength = ConfigDatabase.gameConstantsConfig.MaxWorldCharacterCount_GalviTra_EN;
        }
        else
        {
            txMsgField.maxLength = ConfigDatabase.gameConstantsConfig.MaxWorldCharacterCount_GalviTra_EN;
        }
        btnSend.scriptWithMethodToInvoke = this;
        btnSend.methodToInvoke = "OnClickSendButton";
        // The enter request goes out only after the list and input are ready.
        RequestMgr.Inst.Request(new EnterGuildChatChannelRequest(true, PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.Guild.GuildID));
    }
    public void ShowNewMessage(WeldaNix.ClientClass.ChatMessage chatMsg)
    {
        GameObject target = null;
        target = itemPool.AllocateItem();
        UIElemWorldMessageItem Item = target.GetComponent<UIElemWorldMessageItem>();
        Item.SetUnionData(chatMsg, this, "OnClickMsgItem");
        scrollList.AddItem(target);
        // Removes index 0, the oldest item, so once the cap is reached each new message replaces
        // one old one.
        if (scrollList.Count > ConfigDatabase.gameConstantsConfig.MaxWorldChatMessageCount)
            scrollList.RemoveItem(0, true);
        scrollList.ScrollListTo(1);
    }

    public override void UpdateUI()
    {
        base.UpdateUI();
        noticeBg.Hide(!noticeMsgShowing);
        // A notice set to 3 seconds at 60 frames a second lasts about 180 frames; once the timer
        // is at or below zero, the next frame clears the flag.
        if (noticeMsgShowing && timeNoticeMsgShow > 0)
        {
            timeNoticeMsgShow -= Time.deltaTime;
        }
        else
        {
            noticeMsgShowing = false;
        }
    }
    #region 事件处理

    protected void OnBack(UIButton button)
    {
        Hide();
        GameMain.Inst.GetSysModule<SysMainMenu>().ShowMainMenu();
    }

    private bool NoticeMessageShow()
    {
        if (noticeMsgShowing)
            return true;
        // Dividing by 1000 turns the gap into seconds: a gap of 4500 gives 4.5, so with
        // ChatTimeBetween at 5 the send is blocked.
        if (!firstPressSendBtn && (PlayerCache.Inst.TimeSinceLoginTime - PlayerCache.Inst.ChatWaitTime)/1000.0f < ConfigDatabase.gameConstantsConfig.ChatTimeBetween)
        {
            noticeMsg.Text = String.Format(ConfigDatabase.stringsConfig.GetString("Guild", "UIPnlMessageUnion_Text_WaitAMoment"),
                ConfigDatabase.gameConstantsConfig.ChatTimeBetween);
            noticeMsgShowing = true;
            timeNoticeMsgShow = 3;
            return true;
        }
        firstPressSendBtn = false;
        // The send time is recorded here, before the request is made, and starts the next
        // cooldown.
        PlayerCache.Inst.ChatWaitTime = PlayerCache.Inst.TimeSinceLoginTime;
        return false;
    }
    //发送按钮的处理
    private void OnClickSendButton(UIButton btn)
    {
        // Blank or whitespace-only text is dropped before the cooldown check, so it does not start
        // a cooldown.
        if (txMsgField.Text.Trim() == string.Empty)
            return;
        if (NoticeMessageShow())
            return;
        RequestMgr.Inst.Request(new ChatRequest(PlayerCache.Inst.MyPlayer.AvatarData.SocialUnit.GameAccountID, txMsgField.Text, _ChatType.GuildChat));
        //发送消息之后清空
        txMsgField.Text = string.Empty;
    }
    //消息文本的处理
    private void OnClickMsgItem(UIButton btn)
    {
        // The button's Data is cast to int and taken as the sender's account id.
        int gameAccountID = (int)btn.Data;
        // An id of 0 or the player's own id opens the local profile with no server query.
        if (gameAccountID != 0 && gameAccountID != PlayerCache.Inst.MyPlayer.AvatarData.SocialUnit.GameAccountID)
        {
            RequestMgr.Inst.Request(new QueryPlayerDataRequest(gameAccountID, _CombatType.COMBAT_FROM_RIVAL_LIST,
                                                                                    UIDlgPlayerProfile.Mode.UnionPlayerInfo));
        }
        else
        {
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgPlayerProfile>().ShowDialog(PlayerCache.Inst.MyPlayer, UIDlgPlayerProfile.Mode.UnionPlayerInfo);
        }
    }
    #endregion
}
