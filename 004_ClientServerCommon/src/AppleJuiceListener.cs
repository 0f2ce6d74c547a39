using UnityEngine;
using ClientServerCommon;
using static ClientServerCommon.QuestSystem;

/// <summary>
/// Relays platform login, logout, invite, microblog and sign-ticket callbacks to the game systems.
/// </summary>
public class AppleJuiceListener : MonoBehaviour, IAppleJuiceLisenter
{
	public delegate void Callback(bool result);
	
	UIButton postMicroblogButton = null;
	Callback exchangeSigCallback = null;
	
	public AppleJuiceListener ()
	{
	}

	/// <summary>
	/// Create this instance on GameObject.
	/// </summary>
	/// <param name="gameObject">The game object that will hold the instance of this class.</param>
	public static void CreateOnGameObject(GameObject gameObject)
	{
		// The component is initialized as soon as it is attached. Attaching it by any other route
		// leaves the plugin and push service uninitialized.
		AppleJuiceListener listener = gameObject.AddComponent(typeof(AppleJuiceListener)) as AppleJuiceListener;
		listener.Initialize();
	}
		
	/// <summary>
	/// Initialize the listener.
	/// </summary>
	public void Initialize()
	{
		// initialize plugin
		AppleJuicePlugin.Initialize();
		
		AppleJuicePlugin.RegisterPushService();
	}
	
	public void OnAuthServiceSuccessResponse(string message)
	{
		// If the login module is not registered, the message is dropped.
#if (UNITY_IOS || UNITY_ANDROID) && !UNITY_EDITOR
		SysLogin_AppleJuice loginSystem = GameMain.Inst.GetSysModule<SysLogin_AppleJuice>();
		
		if(loginSystem != null)
	    	loginSystem.OnAuthServiceSuccess(message);
#endif
	}
	
	public void OnLogoutResponse(string message)
	{
		// Any logout sends the game back to the title state.
		GameMain.Inst.ChangeState(GameState.CNCT_SRV, true);
	}

	public void OnInviteServiceSuccessResponse(string message)
	{
		int inviteActiveType = 0;
		// Quest progress advances only when the message parses. The parsed activity type is not
		// used here.
		if(AppleJuiceHelper.ParseInviteServiceSuccessResponse(message, ref inviteActiveType))
		{
			// if the current route encountered is group quest, increase the events.
		    SysQuest questSystem = GameMain.Inst.GetSysModule<SysQuest>();
			if(questSystem != null)
			{
				QuestEvent questEvent = new QuestEvent(PlayerCache.Inst.MyAccountId, QuestConfig._QuestFinishType.InviteFriendFromPlatform);
		    	questSystem.ProcessGoalQuestEvent(questEvent);
			}
		}
	}
	
	public void LaunchMicroblogView(int microblogType, uint callbackBlogId, string content, string message, string imageName, UIButton triggerButton)
	{
		// Kept so the button can be disabled once the post succeeds.
		this.postMicroblogButton = triggerButton;
			
		AppleJuicePlugin.LaunchMicroblogView(microblogType,
			callbackBlogId,
			content,
			message,
			imageName);
	}

	public void OnMicroblogServiceSuccessResponse(string message)
	{
		if(this.postMicroblogButton != null)
			this.postMicroblogButton.controlIsEnabled = false;
		
		// The gold reward is added locally right away. The server is told of the post in a
		// separate request.
		PlayerCache.Inst.MyPlayer.GameMoney += ConfigDatabase.gameConstantsConfig.ShareMessageGoldCount;
		RequestMgr.Inst.Request(new ReportSendingMicroblogRequest());
	}
	
	public void OnQueryUserIdentitiesResponse(string message)
	{
#if (UNITY_IOS || UNITY_ANDROID) && !UNITY_EDITOR
		SysLogin_AppleJuice loginSystem = GameMain.Inst.GetSysModule<SysLogin_AppleJuice>();
		
		if(loginSystem != null)
	    	loginSystem.OnQueryUserIdentities(message);
#endif
	}
	
	public void OnGetGameFriendsNumResponse(string message)
	{
		
	}
	
	public void OnGetContinuousLoginDaysResponse(string message)
	{
		
	}
	
	public void ExchangeSig(int sigType, Callback callback)
	{
		// Only one exchange may be pending at a time. A call made while one is pending gets false
		// at once.
		if(this.exchangeSigCallback == null)
		{
			// in order to exchange sig, we must already have cookie that got from Android platform muti-account system.
			AppleJuicePlugin.AJSigInfo cookieSigInfo = new AppleJuicePlugin.AJSigInfo();
			// The type-A sig has to exist before any exchange. Without it, the callback gets
			// false.
			if(AppleJuicePlugin.GetCurrentUserSigInfo((int)AppleJuicePlugin.AJSigInfo.SigType.SigTypeA, cookieSigInfo))
			{
				uint appID = StrParser.ParseDecUInt(ConfigDatabase.clientConfig.AppID, 0);
				if(AppleJuicePlugin.ExchangeSig(sigType, appID))
				{
					// Stored only after the plugin accepts the request, so the response goes to
					// this caller.
					this.exchangeSigCallback = callback;
					return;
				}
			}
		}
		
		if(callback != null)
			callback(false);
	}
	
	public void OnExchangeSigResponse(string message)
	{
		bool bResult = false;
		int sigType = 0;
		if(AppleJuiceHelper.ParseExchangeSigResponse(message, out bResult, out sigType))
		{
			if(this.exchangeSigCallback != null)
				this.exchangeSigCallback(bResult);
		}
		else
		{
			if(this.exchangeSigCallback != null)
				this.exchangeSigCallback(false);
		}
		
		// Cleared in every case so the next ExchangeSig can start.
		this.exchangeSigCallback = null;
	}
}
