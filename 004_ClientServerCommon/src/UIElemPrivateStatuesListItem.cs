/*
 * Shows one private status message with a mood or union icon, a relative time and, for union
 * invitations, agree and refuse buttons. SetDate stores the message, derives the time text and
 * icon state from it, and then gives both buttons this item as Data. That lets the agree and
 * refuse handlers read Message.
 */
using UnityEngine;
using WeldaNix;
using WeldaNix.ClientClass;
using ClientServerCommon;

public class UIElemPrivateStatuesListItem : MonoBehaviour
{
    public UIButton iconFaceHappy;
	public UIButton iconFaceSorrow;
	public UIButton iconUnion;
	public SpriteText messageContents;
	public SpriteText messageTime;
	public UIButton btnAgree;
	public UIButton btnRefuse;
    private DefaultMessage message;

    /// <summary>
    /// Picks which of the three icons is shown; Type_UnKnown hides all of them.
    /// </summary>
    public enum IconMsgType
    {
        Type_Happy = 0,
        Type_Sorrow,
        Type_Union,
        Type_UnKnown
    } 

    public DefaultMessage Message
    {
        get { return message; }
        set { message = value; }
    }
    public void SetDate(DefaultMessage message, MonoBehaviour script, string agreeMethod, string refuseMethod)
    {
        this.message = message;
        SetTimeUI();     
        messageContents.Text = message.Message;
        SetUIState();

        btnRefuse.scriptWithMethodToInvoke = script;
        btnRefuse.methodToInvoke = refuseMethod;
        btnRefuse.Data = this;

        btnAgree.scriptWithMethodToInvoke = script;
        btnAgree.methodToInvoke = agreeMethod;
        btnAgree.Data = this;
    }
    protected void SetTimeUI()
    {
         // The thresholds below treat the difference divided by 1000 and by 60 as minutes. Max
         // keeps it at least 1, so a very recent or future-dated message reads as one minute ago.
         long second = System.Math.Max((PlayerCache.Inst.TimeSinceLoginTime - message.Time) / 1000 / 60, 1L);
           
        // Below 60 minutes the minute text is used, with the singular form only for exactly 1.
        if(second < 60)
		{
            messageTime.Text = string.Format(second == 1 ? ConfigDatabase.stringsConfig.GetString(
                GameDefines.strBlkCodeUIPageBattleMessage, "UIPageBattleMessage_Text_minuteago") : 
                ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageBattleMessage,
                "UIPageBattleMessage_Text_minutesago"), second);
        }
        else
        {
            // Integer division truncates: 119 minutes gives 1 hour, and 3000 minutes gives 50
            // hours, which is 24 or more and so becomes 2 days.
            second = second / 60;
            if(second < 24)
            {
                messageTime.Text = string.Format(second == 1 ? ConfigDatabase.stringsConfig.GetString
                    (GameDefines.strBlkCodeUIPageBattleMessage, "UIPageBattleMessage_Text_hourago") : 
                    ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageBattleMessage,
                    "UIPageBattleMessage_Text_hoursago"), second);
            }
            else
            {
                second = second / 24;
                messageTime.Text = string.Format(second == 1 ? ConfigDatabase.stringsConfig.GetString
                    (GameDefines.strBlkCodeUIPageBattleMessage, "UIPageBattleMessage_Text_dayago") : 
                    ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageBattleMessage,
                    "UIPageBattleMessage_Text_daysago"), second);
            }
        }      
	}
    /// <summary>
    /// Both buttons start hidden and only the invite-ask case shows them, so a reused row never
    /// keeps buttons from an earlier message.
    /// </summary>
    protected void SetUIState()
    {
        btnAgree.Hide(true);
        btnRefuse.Hide(true);
        IconMsgType type = IconMsgType.Type_UnKnown;
        // The cases mix guild message constants with mail message enum values cast to int, so
        // message.Type is compared against both numbering schemes. Any other value leaves the type
        // unknown.
        switch(message.Type)
        {
            //私聊：妖怪邀请
            case GuildMessageType.Guild_PersonalMessage_Invite_Ask:
                type = IconMsgType.Type_Union;
                btnAgree.Hide(false);
                btnRefuse.Hide(false);
                break;
            //私聊：信任成功
            case (int)MailDefines.MailMessageType.MMT_Avatar_Lock_Success:
                type = IconMsgType.Type_Happy;
                break;
            //私聊：加入妖怪成功 
            case GuildMessageType.Guild_PersonalMessage_Invite_agree:
            case GuildMessageType.Guild_PersonalMessage_Invite_Refuse:
                type = IconMsgType.Type_Union;
                break;
            //私聊：信任失败：对方已经在你信任的名单上
            //私聊：信任失败：您已经信任了该玩家
            case (int)MailDefines.MailMessageType.MMT_Avatar_Lock_System:
            case (int)MailDefines.MailMessageType.MMT_Avatar_Lock_NotAllowed:
                type = IconMsgType.Type_Sorrow;
                break;
            default:
                break;
        }

        SetIconState(type);
    }

    private void SetIconState(IconMsgType type)
    {
        iconFaceHappy.Hide(type != IconMsgType.Type_Happy);
        iconFaceSorrow.Hide(type != IconMsgType.Type_Sorrow);
        iconUnion.Hide(type != IconMsgType.Type_Union);
    }
}
