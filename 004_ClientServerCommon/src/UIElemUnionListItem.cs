/*
 * Serves three list row layouts. SetData shows a guild for browsing, with an apply button that
 * carries the guild ID. SetUnionConfirmData shows a join request with accept, refuse and avatar
 * buttons, and SetUnionMsgData shows a system message with its date. Each method picks the border
 * button by borderType and fills only the fields its layout uses.
 */
using UnityEngine;
using WeldaNix;
using WeldaNix.ClientClass;
using ClientServerCommon;
using System;

public class UIElemUnionListItem : MonoBehaviour
{
    public UIElemAvatarIcon avatarIcon;
    private UIButton avatarIconBtn;
    public UIButton btnConfirm;
    public UIButton btnRefuse;
    /// <summary>
    /// 申请时间
    /// </summary>
    public SpriteText txTime;
    public SpriteText txMsg;
    public SpriteText txMsgTitle;

    public UIButton borderBtn0;

    public UIButton borderBtn1;

    private Guild unionGuild;

    private DefaultMessage applicantMessage;

    public SpriteText nameUI;

    public SpriteText levelUI;

    public SpriteText playerCountUI;

    public SpriteText rankUI;

    public SpriteText nameLeaderUI;

    public SpriteText contrubutionUI;

    public UIButton btnApply;

    public void SetData(int borderType, Guild unionGuild, MonoBehaviour script, string method)
    {
        this.unionGuild = unionGuild;

        nameUI.Text                         = unionGuild.Name;
        levelUI.Text                        = unionGuild.Level.ToString();

        // Shows current members over the cap for the guild's level, for example "12/30"; that
        // level must have a guild setting.
        playerCountUI.Text                  = string.Format(
            "{0}/{1}", 
            unionGuild.Members.Count,
            ConfigDatabase.guildConfig.GuildSetProp.GetGuildByLevel(unionGuild.Level).MaxMemberCount);

        rankUI.Text                         = unionGuild.Rank.ToString();

        // The president must be among the members, because its social unit is read directly.
        GuildUnit chairman = unionGuild.getGuildUnit(unionGuild.PresidentID);
        nameLeaderUI.Text                   = PlayerCache.GetPlayerName(chairman.MiniSocialUnit);
        contrubutionUI.Text                 = unionGuild.TotalContribution.ToString();

        btnApply.methodToInvoke             = method;
        btnApply.scriptWithMethodToInvoke   = script;
        // The apply button's Data is the guild ID, not this row.
        btnApply.Data                       = unionGuild.GuildID;
        btnApply.Text                       = ConfigDatabase.stringsConfig.GetString("Guild", "UIDlgUnionApply_Text_ToApply");
        btnApply.controlIsEnabled           = true;

        borderBtn0.Hide(borderType != 0);
        borderBtn1.Hide(borderType == 0);
    }

    public void SetUnionConfirmData(int borderType, DefaultMessage applicantMsg, MonoBehaviour script,
        string okMethod, string refuseMethod, string clickIconMethod)
    {
        // The message is stored before the type check, so ApplicantMessage returns it even when
        // the row is left unfilled.
        this.applicantMessage               = applicantMsg;

        // Only type 1 messages fill the row; any other type returns and leaves the buttons and
        // labels as they were.
        if (applicantMessage.Type != 1)
            return;

        btnConfirm.methodToInvoke         = okMethod;
        btnConfirm.scriptWithMethodToInvoke = script;
        btnConfirm.Data                   = this;
        btnConfirm.controlIsEnabled = true;

        btnRefuse.methodToInvoke = refuseMethod;
        btnRefuse.scriptWithMethodToInvoke = script;
        btnRefuse.Data = this;
        btnRefuse.controlIsEnabled = true;

        // The avatar icon's own UIButton gets the click callback, with the message rather than the
        // row as Data.
        avatarIconBtn = avatarIcon.gameObject.GetComponent<UIButton>();
        avatarIconBtn.methodToInvoke = clickIconMethod;
        avatarIconBtn.scriptWithMethodToInvoke = script;
        avatarIconBtn.Data = applicantMsg;

        // The time is converted to local time, then formatted as a short date in the current
        // culture's pattern.
        txTime.Text                         = GameDefines.ToLocalDataTime(applicantMsg.Time).ToShortDateString();

        MiniSocialUnit unit = PlayerCache.Inst.GetSocialUnit(applicantMsg);
        nameUI.Text = PlayerCache.GetPlayerName(unit);

        borderBtn0.Hide(borderType != 0);
        borderBtn1.Hide(borderType == 0);
        // 显示头像
		avatarIcon.SetData(unit);
	}

	/// <summary>
	/// Sets no callbacks; it fills only the time, the message body and the system title.
	/// </summary>
	public void SetUnionMsgData (int borderType, DefaultMessage message) 
    {
        txTime.Text = GameDefines.ToLocalDataTime(message.Time).ToShortDateString();
        txMsg.Text = message.Message;
        txMsgTitle.Text = ConfigDatabase.stringsConfig.GetString("Guild", "Guild_Text_System");
        borderBtn0.Hide(borderType != 0);
        borderBtn1.Hide(borderType == 0);
    }

    public DefaultMessage ApplicantMessage
    {
        get { return applicantMessage; }
    }
}
