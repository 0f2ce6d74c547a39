/*
 * Invite dialog that adds a friend by typed name, sends email or SMS invites containing the app
 * download URL and the player's referral code, or requests a Facebook info update. UpdateUI keeps
 * the add button disabled while the name field is empty or equals the player's own name. Show
 * disables the SMS button when the device reports it cannot send SMS.
 */
using ClientServerCommon;
using UnityEngine;
using System;

public class UIDlgInvite : UIModule
{
    public UITextField nameInputCtrl;
	public UIButton addCtrl;
	public UIButton smsCtrl;
	
	public UIDlgInvite()
	{
	}
	
	public override void UpdateUI()
	{
		base.UpdateUI();
		if( nameInputCtrl.Text == string.Empty || nameInputCtrl.Text.Equals(PlayerCache.GetPlayerName(PlayerCache.Inst.MyPlayer.AvatarData.SocialUnit)))
		{
			addCtrl.controlIsEnabled = false;
				return;
		}
		if (!addCtrl.controlIsEnabled)
		{
			addCtrl.controlIsEnabled = true;
		}
	}
	
	public override bool Show()
	{
		if( !base.Show() )
			return false;
			
		if( ! MessagePlugin.CanSendSMSMessage() )
		{
			smsCtrl.controlIsEnabled = false;
		}

		return true;
	}

	private void OnIDAddClick(UIButton btn)
    {		
		RequestMgr.Inst.Request(new AddFriendRequest(nameInputCtrl.Text));
		// Clearing the field after the request is queued means the next UpdateUI disables the add
		// button again.
		nameInputCtrl.Text = string.Empty;

		SysStats sysStats = GameMain.Inst.GetSysModule<SysStats>();
		// The add-friend stat is counted as soon as the request is issued, without waiting for a
		// reply.
		sysStats.ChangeStatsValue(_StatsType.AddFriendCount_InGame, 1);

    }
    
	private void OnConnectClick(UIButton btn)
    {
		RequestMgr.Inst.Request(new UpdateFacebookInforRequest());
    }
    
	private void OnEmailClick(UIButton btn)
    {	
        MessagePlugin.SendEmail(string.Empty, string.Empty, string.Empty,
                                ConfigDatabase.stringsConfig.GetString(GameDefines.strMsgEmail,"UIInvite_Text_Email_Tilte"),
                                string.Format(ConfigDatabase.stringsConfig.GetString(GameDefines.strMsgEmail,"UIInvite_Text_Email_Contents"),
		                              PlayerCache.Inst.AppDownloadUrl,
		                              PlayerCache.Inst.MyPlayer.ReferralCode));
    }
    
	private void OnMessageClick(UIButton btn)
    {
        MessagePlugin.SendSMSMessage(string.Format(ConfigDatabase.stringsConfig.GetString(GameDefines.strMsgEmail,"UIInvite_Text_Message"),PlayerCache.Inst.AppDownloadUrl,
		                             PlayerCache.Inst.MyPlayer.ReferralCode));
    }
    
	private void OnCloseClick(UIButton btn)
    {
		Hide();
    }
}
