/*
 * Shows one chat line (sender, local short time and text) on a bordered button whose Data is the
 * sender's account ID. That lets the click handler act on the sender. SetData is for world chat
 * and SetUnionData is for guild chat.
 */
using UnityEngine;
using WeldaNix;
using WeldaNix.ClientClass;

public class UIElemWorldMessageItem: MonoBehaviour
{
    public GameObject parent;
    public UIButton btnBg;
    public ChatMessage chatMessage;
    public SpriteText txName;
    public SpriteText txTime;
    public SpriteText txContents;

    /// <summary>
    /// Looks up the children named Border, Name, Time and Content beneath the given object.
    /// </summary>
    public UIElemWorldMessageItem(GameObject parent, MonoBehaviour script, string clickMethod)
    {
        this.parent = parent;
        btnBg = parent.GetComponentInChild<UIButton>("Border");
        btnBg.scriptWithMethodToInvoke = script;
        btnBg.methodToInvoke = clickMethod;
        txName = btnBg.gameObject.GetComponentInChild<SpriteText>("Name");
        txTime = btnBg.gameObject.GetComponentInChild<SpriteText>("Time");
        txContents = btnBg.gameObject.GetComponentInChild<SpriteText>("Content");
    }
    public void SetData(ChatMessage chatMsg, MonoBehaviour script, string clickMethod)
    {
        btnBg.scriptWithMethodToInvoke = script;
        btnBg.methodToInvoke = clickMethod;
        chatMessage = chatMsg;
        // A non-empty guild name becomes a prefix, for example "(GuildA) Bob". With an empty guild
        // name only the name is shown.
        txName.Text = (chatMsg.GuildName != string.Empty) ? string.Format("({0}) {1}", chatMsg.GuildName, chatMsg.Name) : chatMsg.Name;

        txTime.Text = GameDefines.ToLocalDataTime(chatMsg.Time).ToShortTimeString();
        txContents.Text = chatMsg.Content;
        btnBg.Data = chatMsg.SenderAccountID;
    }

    public void SetUnionData(ChatMessage chatMsg, MonoBehaviour script, string clickMethod)
    {
        btnBg.scriptWithMethodToInvoke = script;
        btnBg.methodToInvoke = clickMethod;
        chatMessage = chatMsg;

        GuildUnit unit = PlayerCache.Inst.GetMemberDataFromUnionByID(PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.Guild.Members, chatMsg.SenderAccountID);
        // If the sender is found among the player's own guild members, their authority name is put
        // in parentheses before the name. Otherwise the plain name is shown.
        txName.Text = string.Format("{0}{1}", unit != null ? string.Format("({0})", PlayerCache.Inst.GetAuthorityNameByID(unit.AuthorityID)) : string.Empty, chatMsg.Name);

        txTime.Text = GameDefines.ToLocalDataTime(chatMsg.Time).ToShortTimeString();
        txContents.Text = chatMsg.Content;
        btnBg.Data = chatMsg.SenderAccountID;
    }
};
