/*
 * Drives a private-chat window with one other player. ShowDialog records that player's account id
 * and title, and Show starts the FillPage coroutine, which rebuilds the scroll list from the
 * cached message list for that id. Rows come from two pools, one for the local player's messages
 * and one for the other side's. The object names recorded while allocating let Hide, Dispose and
 * FillPage release each kind of row back to its pool. Sending appends to the same cache, adds a
 * row at once and issues a chat request.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using WeldaNix.ClientClass;
using ClientServerCommon;

/// <summary>
/// 私聊消息对话框Controller类
/// </summary>

public class UIDlgMessageSingle : UIModule
{
    /// <summary>
    /// Key into PlayerCache.Inst.ChatMessageDict for the conversation being shown.
    /// </summary>
    int gameAccountId;
    string playerName;

    public UIScrollList scrollList;
    public GameObjectPool itemPool;
    public GameObjectPool itemMyPool;
    public GameObjectPool itemPlayerPool;

    /// <summary>
    /// Names of the pooled row objects, taken from the last item allocated of each kind and used to
    /// release rows by type.
    /// </summary>
    string myItemName;
    string playerItemName;

    public UIButton noticeBg;
    public SpriteText noticeMsg;

    public UITextField txMsgField;
    public UIButton btnSend;

    public SpriteText txTitle;
    public UIButton btnClose;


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
        // Started by name so ClearScorllList can stop it with StopCoroutine("FillPage").
        StartCoroutine("FillPage");
        return true;
    }

    public void ShowDialog(SocialUnit playerData)
    {
        gameAccountId = playerData.GameAccountID;

        //display
        txTitle.Text = PlayerCache.GetPlayerName(playerData);
        Show();
    }

    public override void Hide()
    {
        ClearScorllList();
        base.Hide();
    }
    protected void ClearScorllList()
    {
        // Stops a fill in progress before releasing rows, so the coroutine does not keep adding
        // items to a cleared list.
        StopCoroutine("FillPage");
        itemMyPool.ClearAndReleaseItemsToPoolByType(scrollList, myItemName);
        itemPlayerPool.ClearAndReleaseItemsToPoolByType(scrollList, playerItemName);
        scrollList.ScrollPosition = 0;
    }

    protected IEnumerator FillPage()
    {
        // Waits one frame before building the list.
        yield return null;

        itemMyPool.ClearAndReleaseItemsToPoolByType(scrollList, myItemName);
        itemPlayerPool.ClearAndReleaseItemsToPoolByType(scrollList, playerItemName);
        scrollList.ScrollPosition = 0;

        if (PlayerCache.Inst.ChatMessageDict.ContainsKey(gameAccountId))
        {
            // Sorts the cached list in place by Time, oldest first, so the newest message ends up
            // at the bottom.
            PlayerCache.Inst.ChatMessageDict[gameAccountId].Sort(ChatMessageDictSort);

            foreach (ChatMessage msg in PlayerCache.Inst.ChatMessageDict[gameAccountId])
            {
                GameObject obj = null;
                // Compares the sender with the local player's account id to choose the pool.
                if (msg.SenderAccountID != PlayerCache.Inst.MyPlayer.AvatarData.SocialUnit.GameAccountID)
                {//对方的聊天记录
                    obj = itemPlayerPool.AllocateItem();
                    playerItemName = obj.name;
                }
                else
                {//自己的聊天记录
                    obj = itemMyPool.AllocateItem();
                    myItemName = obj.name;
                }
                UIListItemContainer itmCtn = obj.GetComponent<UIListItemContainer>();
                UIPersonalMessageItem itm = new UIPersonalMessageItem(obj);
                itm.SetData(msg);
                scrollList.AddItem(obj);

                // Yields a frame after every fourth row; for example, 10 messages pause at counts
                // 4 and 8, spreading the work over three frames.
                if (scrollList.Count % 4 == 0)
                    yield return null;
            }
        }

        // Scrolls to the end (1.0) to show the latest message.
        scrollList.ScrollListTo(1.0f);

        noticeBg.Hide(true);

        txMsgField.textPlaceHolderColorTag = UIUtility.GetTextColorTag(GameDefines.textPlaceHolderColor);
        txMsgField.textPlaceHolder = ConfigDatabase.stringsConfig.GetString("Code_UIDlgMessageSingle","UIDlgMessageSingle_ClickHereToSendMessage");
        txMsgField.Text = string.Empty;
    }

    /// <summary>
    /// Orders by Time ascending. Equal times return 0, and List.Sort does not keep the original
    /// order of such messages.
    /// </summary>
    private int ChatMessageDictSort(ChatMessage msg1, ChatMessage msg2)
    {
        if (msg1.Time > msg2.Time)
            return 1;

        else if (msg1.Time < msg2.Time)
            return -1;
        return 0;
    }

      /// <summary>
    /// 私信消息记录Item控制类
    /// </summary>
    private class UIPersonalMessageItem
    {
        private GameObject parent;

        private UIButton btnBg;
        private ChatMessage chatMessage;

        private SpriteText txTime;
        private SpriteText txContents;

        /// <summary>
        /// Binds a pooled row: the background button at AlphaBorder/Border and its Time and Content
        /// text children.
        /// </summary>
        public UIPersonalMessageItem(GameObject parent)
        {
            this.parent = parent;
            btnBg = ObjectUtility.GetComponentInChild<UIButton>(parent, "AlphaBorder/Border");
            txTime = ObjectUtility.GetComponentInChild<SpriteText>(btnBg.gameObject, "Time");
            txContents = ObjectUtility.GetComponentInChild<SpriteText>(btnBg.gameObject, "Content");
        }
        public void SetData(ChatMessage chatMsg)
        {
            this.chatMessage = chatMsg;
            // The time is converted to local time and shown as short time followed by short date.
            txTime.Text = GameDefines.ToLocalDataTime(chatMsg.Time).ToShortTimeString() + " "
                             + GameDefines.ToLocalDataTime(chatMsg.Time).ToShortDateString();

            txContents.Text = chatMsg.Content;
        }
    }


    //返回事件处理
    protected void OnBack(UIButton button)
    {
        ClearScorllList();
        Hide();
    }

    public override void UpdateUI()
    {
        base.UpdateUI();
        // Enables sending only when the field holds non-whitespace text.
        btnSend.controlIsEnabled = txMsgField.Text.Trim() != string.Empty ? true : false;
    }

    protected void OnClickSendButton(UIButton button)
    {
        if (txMsgField.Text.Trim() == string.Empty)
            return;

        ChatMessage chatMsg = new ChatMessage();
        chatMsg.SenderAccountID = PlayerCache.Inst.MyPlayer.AvatarData.SocialUnit.GameAccountID;
        chatMsg.SenderSocialUnit =  PlayerCache.Inst.MyPlayer.AvatarData.SocialUnit;
        chatMsg.ReceiverAccountID = gameAccountId;
        // UTC timestamp in the same Time field that FillPage sorts by.
        chatMsg.Time = GameDefines.DateTimeToInt64(DateTime.UtcNow);
        chatMsg.Name = PlayerCache.GetPlayerName(PlayerCache.Inst.MyPlayer.AvatarData.SocialUnit);
        chatMsg.Content = txMsgField.Text;

        
        // Adds the message to the cache, creating the list on a first message, so a later FillPage
        // shows it.
        if (PlayerCache.Inst.ChatMessageDict.ContainsKey(gameAccountId))
        {
            PlayerCache.Inst.ChatMessageDict[gameAccountId].Add(chatMsg);
        }
        else
        {
            List<ChatMessage> lm = new List<ChatMessage>();

            lm.Add(chatMsg);

            PlayerCache.Inst.ChatMessageDict.Add(gameAccountId, lm);
        }

        GameObject obj = null;
        obj = itemMyPool.AllocateItem();
        UIListItemContainer itmCtn = obj.GetComponent<UIListItemContainer>();
        UIPersonalMessageItem itm = new UIPersonalMessageItem(obj);
        itm.SetData(chatMsg);
        scrollList.AddItem(obj);

        // Caps only the visible rows. When the list exceeds MaxPrivateChatMessageCount, the oldest
        // row at index 0 is removed; with a max of 50, a 51st message drops the first row. The
        // cached list keeps every message.
        if (scrollList.Count > ConfigDatabase.gameConstantsConfig.MaxPrivateChatMessageCount)
        {
            scrollList.RemoveItem(0, true);
        }

        myItemName = obj.name;

        scrollList.ScrollListTo(1.0f);

        // The request reads the field text before the next line clears it.
        RequestMgr.Inst.Request(new ChatRequest(gameAccountId, txMsgField.Text,_ChatType.PrivateChat));
        txMsgField.Text = string.Empty;
    }
}
