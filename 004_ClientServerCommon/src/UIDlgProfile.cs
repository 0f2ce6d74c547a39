/*
 * Runs the local player's profile page: avatar, names, referral code entry and copy, challenge
 * message, email binding, a portrait download toggle, password and nickname buttons, and logout.
 * Show fills the controls from PlayerCache and, when the client publisher is 2, hides password and
 * nickname controls plus Box6 and Box7. Requests go out through RequestMgr; the public response
 * handlers update the cache, credit coins with a floating tip, raise quest events and hide the now
 * used input rows. Rows are hidden by HideCtr pushing them along z, and the codeRowsHidden and
 * emailRowsHidden flags keep each set from being pushed more than once.
 */
using UnityEngine;
using WeldaNix.ClientClass;
using ClientServerCommon;
using static ClientServerCommon.QuestSystem;
using System;
using System.Text;

public class UIDlgProfile : UIModule
{
	#region Data Members
	/// <summary>
	/// Coin amounts added locally to RealMoney and shown in the floating tip after a referral code
	/// or email is set.
	/// </summary>
	private const int friendCodeMoneyAdd = 5;
	private const int emailMoneyAdd = 5;
	
	public UIChildLayoutControl layoutController;
	/// <summary>
	/// player avatar
	/// </summary>
	public UIElemAvatarIcon playerIcon;
	/// <summary>
	/// 玩家名字
	/// </summary>
	public SpriteText playerNameCtrl;
	/// <summary>
	/// 修改密码按钮
	/// </summary>
	public UIButton changePasswordButton;
	/// <summary>
	/// 邮箱文本
	/// </summary>
	public SpriteText emailCtrl;
	/// <summary>
	/// 邮箱提示
	/// </summary>
	public SpriteText emailNoticeCtrl;
	/// <summary>
	/// 邮箱输入框
	/// </summary>
	public UITextField emailInputCtrl;
	/// <summary>
	/// 邮箱添加按钮
	/// </summary>
	public UIButton addEmailButton;
	/// <summary>
	/// 填写邀请码
	/// </summary>
	public SpriteText setCodeCtrl;
	/// <summary>
	/// 填写邀请码提示
	/// </summary>
	public SpriteText codeNoticeCtrl;
	/// <summary>
	/// 邀请码输入框
	/// </summary>
	public UITextField codeInputCtrl;
	/// <summary>
	/// 邀请码添加按钮
	/// </summary>
	public UIButton addCodeButton;
	/// <summary>
	/// 邀请码
	/// </summary>
	public SpriteText refCodeCtrl;
	/// <summary>
	/// 留言文本框
	/// </summary>
	public UITextField messageInputCtrl;
	/// <summary>
	/// 留言按钮
	/// </summary>
	public UIButton addMessageButton;
	/// <summary>
	/// 昵称
	/// </summary>
    public SpriteText nickNameCtrl;
    
    public SpriteText showPortraitCtrl;
    
    public UIButton showPortraitButton;

    public UIButton changeNickNameBtn;

    /// <summary>
    /// HideCtr moves rows by a relative offset, so repeated calls would add up; this flag records
    /// that the referral code rows were already pushed.
    /// </summary>
    private bool codeRowsHidden;

    /// <summary>
    /// Same guard as codeRowsHidden, for the email input, button and notice.
    /// </summary>
    private bool emailRowsHidden;

    #endregion //Data Members

    public UIDlgProfile()
    {
    }
	
	#region Base Class Overrides
	
	public override bool Initialize()
	{
		if (!base.Initialize())
			return false;

		// Register text field focus delegate
		messageInputCtrl.SetFocusDelegate(TextFieldFocusDelegate);
				
		return true;
	}
	
	private void OnCloseClick(UIButton btn)
	{
		Hide(); 
	}

    public override bool Show()
    {
        if (!base.Show())
            return false;

        playerIcon.SetData(PlayerCache.Inst.MyPlayer.AvatarData.SocialUnit);

        // Once a referral code has been entered the page shows a fixed notice and hides the entry
        // row; otherwise the notice is blank and the row stays usable.
        if (PlayerCache.Inst.MyPlayer.AvatarData.HavaSetReferralCode)
        {
            setCodeCtrl.Text = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageProfile, "UIPageProfile_Text_ShowCode");
            if (!codeRowsHidden)
            {
                HideCtr(codeInputCtrl.transform, true);
                HideCtr(addCodeButton.transform, true);
                HideCtr(codeNoticeCtrl.transform, true);
                codeRowsHidden = true;
            }
        }
        else
        {
            setCodeCtrl.Text = string.Empty;
        }
        refCodeCtrl.Text = PlayerCache.Inst.MyPlayer.ReferralCode;
        messageInputCtrl.Text = PlayerCache.Inst.MyPlayer.AvatarData.ChallengeMessage;
        // Setting Text moves the caret, so it is put back to the start of the message.
        messageInputCtrl.SetInsertPosition(0);

        // Publisher 2 shows the display name in place of the name ID, hides password and nickname
        // buttons and the Box6 and Box7 children, and skips the email rows entirely.
        if (ConfigDatabase.clientConfig.Publisher == 2)
        {
            changePasswordButton.Hide(true);
            
            changeNickNameBtn.Hide(true);
            
            playerNameCtrl.Text = PlayerCache.GetPlayerName(PlayerCache.Inst.MyPlayer.AvatarData.SocialUnit);
            layoutController.HideChildObj(ObjectUtility.FindChildObject(pnl.Obj, "Box6"), true);
            layoutController.HideChildObj(ObjectUtility.FindChildObject(pnl.Obj, "Box7"), true);
            showPortraitCtrl.Text = ConfigDatabase.stringsConfig.GetString ("UI", "UIPnlProfile_Tip1");
            // The button label names the action a click would take: "Close" while carrier network
            // download is on, "Open" while it is off, matching OnShutDownQQPortrait.
            showPortraitButton.Text = GameMain.Inst.GetSysModule<SysPrefs>().DownloadIconViaCarrierDataNetwork
                ? ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageProfile, "UIPageProfile_Text_Close")
                : ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageProfile, "UIPageProfile_Text_Open");
        }
        else
        {
            playerNameCtrl.Text = PlayerCache.GetPlayerNameID(PlayerCache.Inst.MyPlayer.AvatarData.SocialUnit);
            nickNameCtrl.Text = PlayerCache.GetPlayerName(PlayerCache.Inst.MyPlayer.AvatarData.SocialUnit);
            showPortraitCtrl.Text = ConfigDatabase.stringsConfig.GetString ("UI", "UIPnlProfile_Tip3");
            showPortraitButton.Text = GameMain.Inst.GetSysModule<SysPrefs>().DownloadIconViaCarrierDataNetwork
                ? ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageProfile, "UIPageProfile_Text_Close")
                : ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageProfile, "UIPageProfile_Text_Open");


            // A bound email is shown and its input row hidden; with no email the input stays
            // visible.
            if (PlayerCache.Inst.MyPlayer.Email != string.Empty)
            {
                // email
                emailCtrl.Text = string.Format(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageProfile, "UIPageProfile_Text_Email"), PlayerCache.Inst.MyPlayer.Email);
                if (!emailRowsHidden)
                {
                    HideCtr(emailInputCtrl.transform, true);
                    HideCtr(addEmailButton.transform, true);
                    HideCtr(emailNoticeCtrl.transform, true);
                    emailRowsHidden = true;
                }
            }
            
            // Password change is hidden for this login type.
            if (GameMain.Inst.GetSysModule<SysPrefs>().LoginType == (int)LoginType.WeldaNixignIn)
            {
                changePasswordButton.Hide(true);
            }
        }

        return true;
    }

    /// <summary>
    /// On focus the caret goes to the end of the message so typing appends.
    /// </summary>
    private void TextFieldFocusDelegate(UITextField field)
    {
        messageInputCtrl.SetInsertPosition(messageInputCtrl.Text.Length);
    }

    public override void UpdateUI()
	{
		base.UpdateUI();
		if (IsShown == false)
			return;
		
		// Buttons are enabled only when there is something to send: a message that differs from
		// the stored one, or non-empty code or email text.
		addMessageButton.controlIsEnabled = !messageInputCtrl.Text.Equals(PlayerCache.Inst.MyPlayer.AvatarData.ChallengeMessage);
		addCodeButton.controlIsEnabled = codeInputCtrl.Text != string.Empty;
		addEmailButton.controlIsEnabled = emailInputCtrl.Text != string.Empty;
	}
    

	private void OnLogoutClick(UIButton btn)
	{
        RequestMgr.Inst.Request(new LogoutRequest());	
	}

	private void OnChgPwClick(UIButton btn)
	{
		GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgChgPassWord>().Show();
	}
	
	/// <summary>
	/// Flips the preference and relabels the button with the action the next click would take.
	/// </summary>
	private void OnShutDownQQPortrait(UIButton btn)
	{
        if (GameMain.Inst.GetSysModule<SysPrefs>().DownloadIconViaCarrierDataNetwork)
        {
            GameMain.Inst.GetSysModule<SysPrefs>().DownloadIconViaCarrierDataNetwork = false;
            btn.Text = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageProfile, "UIPageProfile_Text_Open");
        }
        else
        {
            GameMain.Inst.GetSysModule<SysPrefs>().DownloadIconViaCarrierDataNetwork = true;
            btn.Text = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageProfile, "UIPageProfile_Text_Close");
        }

		
	}
	
	#endregion //Base Class Overrides
	
	#region Get Message Response

	private void OnEmailAddClick(UIButton btn)
	{
        string errRe = string.Empty;
        // The address is checked locally first; only a valid one is sent, and the input keeps its
        // text because OnSetEmailResponse reads it later.
        if (CheckEmail(emailInputCtrl.Text, out errRe))
        {
            RequestMgr.Inst.Request(new SetEmailRequest(emailInputCtrl.Text));
        }
        else
        {
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(
                ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkUI, "Response_Error_Title"),
                errRe);
        }
	}

    /// <summary>
    /// Maps the validator result: 0 is valid, 1 is a length error, 2 is a format error, and any
    /// other value fails with an empty message.
    /// </summary>
    private bool CheckEmail(string email, out string errReport)
    {
        int r = StringValidator.validEmail(email);
        switch (r)
        {
            case 0:
                errReport = string.Empty;
                return true;
            case 1:
                errReport = ConfigDatabase.stringsConfig.GetString(GameDefines.strSrvErr, "E_GAME_SET_EMAIL_LENGTH_NOT_VALID");
                return false;
            case 2:
                errReport = ConfigDatabase.stringsConfig.GetString(GameDefines.strSrvErr, "E_GAME_SET_EMAIL_FORMAT_NOT_VALID");
                return false;
            default:
                errReport = string.Empty;
                return false;
        }
    }
    
    /// <summary>
    /// The new nickname is copied to both this page and the main menu top bar, then the
    /// ChangeNickName quest goal is raised.
    /// </summary>
    public void OnUpdateNameResponse()
    {
        Debug.Log("OnUpdateNameResponse");
        nickNameCtrl.Text = PlayerCache.Inst.MyPlayer.AvatarData.SocialUnit.ThirdPartyName;
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlMainMenuTop>().nameCtrl.Text = PlayerCache.Inst.MyPlayer.AvatarData.SocialUnit.ThirdPartyName;

        QuestEvent qe = new QuestEvent(PlayerCache.Inst.MyPlayer.AvatarData.AvatarID, QuestConfig._QuestFinishType.ChangeNickName);
        GameMain.Inst.GetSysModule<SysQuest>().ProcessGoalQuestEvent(qe);
    }
    
	public void OnSetEmailResponse()
	{
     	// The address is taken from the input field, so it must still hold what was submitted when
     	// the response arrives.
     	emailCtrl.Text = string.Format(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageProfile, "UIPageProfile_Text_Email"), emailInputCtrl.Text);
		PlayerCache.Inst.MyPlayer.Email = emailInputCtrl.Text;
        PlayerCache.Inst.MyPlayer.RealMoney += friendCodeMoneyAdd;

        // 完成任务集中处理
        QuestEvent qe = new QuestEvent(PlayerCache.Inst.MyPlayer.AvatarData.AvatarID, QuestConfig._QuestFinishType.SetEmail);
        GameMain.Inst.GetSysModule<SysQuest>().ProcessGoalQuestEvent(qe);

        SysFx fx = GameMain.Inst.GetSysModule<SysFx>();

        string moneyAddTip = UIUtility.GetTextColorTag(GameDefines.uiRCnTxtClr) + "+ " + emailMoneyAdd + " "
                              + ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIDlgPurchaseExchange, "UIDlgPurchaseExchange_Text_Coins");
        // The tip starts 10 units above the email row's parent and is nudged 0.002 toward negative
        // z.
        Vector3 pos = addEmailButton.transform.parent.position;
        pos.y += 10;
        pos.z -= 0.002f;
        fx.PopExpText(pos
            , moneyAddTip);
		if (!emailRowsHidden)
		{
			HideCtr(emailInputCtrl.transform, true);
			HideCtr(addEmailButton.transform, true);
			HideCtr(emailNoticeCtrl.transform, true);
			emailRowsHidden = true;
		}
	}

	private void OnCopyClick(UIButton btn)
	{ 
		ClipBoardPlugin.SetString(PlayerCache.Inst.MyPlayer.ReferralCode);
	} 
		
	private void OnCodeAddClick(UIButton btn)
	{
		// The field is cleared right after sending, so ShowFriendCode does not read it.
		RequestMgr.Inst.Request(new SetReferrerCodeRequest(codeInputCtrl.Text));
		codeInputCtrl.Text = string.Empty;
	}
	
	public void ShowFriendCode(Friend myFriend)
	{
		setCodeCtrl.Text =  ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageProfile, "UIPageProfile_Text_ShowCode");
        PlayerCache.Inst.MyPlayer.RealMoney += friendCodeMoneyAdd;
        // Marking the code as set makes later Show calls take the already-set branch and keep the
        // entry row hidden.
        PlayerCache.Inst.MyPlayer.AvatarData.HavaSetReferralCode = true;
        SysFx fx = GameMain.Inst.GetSysModule<SysFx>();
        string moneyAddTip = UIUtility.GetTextColorTag(GameDefines.uiRCnTxtClr) + "+ " + friendCodeMoneyAdd + " "
                              + ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIDlgPurchaseExchange, "UIDlgPurchaseExchange_Text_Coins");
        fx.PopExpText(addCodeButton.transform.position + new Vector3(0, 0, -0.002f)
            , moneyAddTip);
		if (!codeRowsHidden)
		{
			HideCtr(codeInputCtrl.transform, true);
			HideCtr(addCodeButton.transform, true);
			HideCtr(codeNoticeCtrl.transform, true);
			codeRowsHidden = true;
		}
	}

    private void OnAddMessage(UIButton btn)
    {
        // The cache is updated at once without waiting for a reply, which also makes UpdateUI
        // disable the send button because the text now equals the stored message.
        RequestMgr.Inst.Request(new UpdateChallengeMessageRequest(messageInputCtrl.Text));

        PlayerCache.Inst.MyPlayer.AvatarData.ChallengeMessage = messageInputCtrl.Text;
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(
            ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageProfile, "UIProfile_Text_AddMessage_title"),
            ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageProfile, "UIProfile_Text_AddMessage_contents"));

        QuestEvent qe = new QuestEvent(PlayerCache.Inst.MyPlayer.AvatarData.AvatarID, QuestConfig._QuestFinishType.SetChallengeMessage);
        GameMain.Inst.GetSysModule<SysQuest>().ProcessGoalQuestEvent(qe);
    }
    
	/// <summary>
	/// Moves the parent and every transform under it one unit along local z, forward to hide and
	/// back to show. Children are also carried by their parent's move, and the offset is relative,
	/// so callers guard with the hidden flags to avoid stacking it.
	/// </summary>
	private void HideCtr(Transform parent, bool isHide)
	{
		if (isHide)
		{
			foreach (Transform trans in parent.GetComponentsInChildren<Transform>())
			{
				trans.Translate(new Vector3(0, 0, 1));
			}
		}
		else
		{	
			foreach (Transform trans in parent.GetComponentsInChildren<Transform>())
			{
				trans.Translate(new Vector3(0, 0, -1));
			}
		}
	}

	/// <summary>
	/// Hides or shows every SpriteRoot and SpriteText under the given object.
	/// </summary>
	private void HideChildrenSpiteRoots(GameObject parent, bool hide)
	{
		foreach (SpriteRoot spRoot in parent.GetComponentsInChildren<SpriteRoot>())
		{
			spRoot.Hide(hide);
		}
		foreach (SpriteText txt in parent.GetComponentsInChildren<SpriteText>())
		{
			txt.Hide(hide);
		}
	}
	
	private void OnNicknameChange(UIButton btn)
	{
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgNickname>().Show();
	}


	#endregion
}
