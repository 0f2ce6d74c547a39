/*
 * Shows a row for the last private message from one game account, with the sender's avatar, name,
 * content and date, and callbacks on the portrait and the row background. The constructor finds
 * the child controls by name and wires the callbacks. SetData rewires them and fills the row from
 * PlayerCache.
 */
using UnityEngine;
using System.Collections.Generic;
using WeldaNix;
using WeldaNix.ClientClass;

public class UIElemPersonalMesssageItem : MonoBehaviour
{
    public GameObject parent;
    public UIButton btnBg;
    public UIButton btnIcon;
    public SpriteText msgContent;
    public SpriteText msgNameTilte;
    public SpriteText msgTimeTitle;
  

    private UIElemAvatarIcon avatarIcon;
    private int gameAccountID;
    private ChatMessage chatMessage;
    private List<ChatMessage> messageList;

    /// <summary>
    /// Looks up Border under parent, then Portrait, Content, Name and Time under Border, so the
    /// hierarchy has to use exactly these names.
    /// </summary>
    public UIElemPersonalMesssageItem(GameObject parent,MonoBehaviour script, string OnClickIconMethod,string OnClickBgMethod)
    {
        this.parent = parent;
        btnBg = ObjectUtility.GetComponentInChild<UIButton>(parent, "Border");
        btnIcon = ObjectUtility.GetComponentInChild<UIButton>(btnBg.gameObject, "Portrait");
        msgContent = ObjectUtility.GetComponentInChild<SpriteText>(btnBg.gameObject, "Content");
        msgNameTilte = ObjectUtility.GetComponentInChild<SpriteText>(btnBg.gameObject, "Name");
        msgTimeTitle = ObjectUtility.GetComponentInChild<SpriteText>(btnBg.gameObject, "Time");

        btnIcon.scriptWithMethodToInvoke = script;
        btnIcon.methodToInvoke = OnClickIconMethod;
        btnBg.scriptWithMethodToInvoke = script;
        btnBg.methodToInvoke = OnClickBgMethod;
    }

    public void SetData(int gameAccountID,MonoBehaviour script, string OnClickIconMethod, string OnClickBgMethod)
    {
        this.gameAccountID = gameAccountID;
        chatMessage = PlayerCache.Inst.GetLastPersonalMsgByID(gameAccountID);

        btnIcon.scriptWithMethodToInvoke = script;
        btnIcon.methodToInvoke = OnClickIconMethod;
        btnBg.scriptWithMethodToInvoke = script;
        btnBg.methodToInvoke = OnClickBgMethod;

		avatarIcon = btnIcon.gameObject.GetComponent<UIElemAvatarIcon>();
        avatarIcon.SetData(chatMessage.SenderSocialUnit);

        // The two buttons carry different payloads: the background gives the handler the sender's
        // social unit, and the portrait gives it the account ID.
        btnBg.Data = chatMessage.SenderSocialUnit;
        btnIcon.Data = gameAccountID;

        msgContent.Text = chatMessage.Content;
        msgNameTilte.Text = PlayerCache.GetPlayerName(chatMessage.SenderSocialUnit);
        // Only the date part of the converted message time is shown, through ToShortDateString.
        msgTimeTitle.Text = GameDefines.ToLocalDataTime(chatMessage.Time).ToShortDateString();
    }
}
