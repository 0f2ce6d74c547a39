using System.Collections.Generic;
using UnityEngine;
using ClientServerCommon;

#if (UNITY_IOS || UNITY_ANDROID) && !UNITY_EDITOR
public class SysLogin_AppleJuice : SysLogin
{
	public SysLogin_AppleJuice()
	{
	}

	public override void Run(object usd)
	{
		base.Run(usd);

		Login();
	}

    public void Login()
    {
        if (AppleJuicePlugin.HasLogin())
        {
            AppleJuicePlugin.Logout();
        }

		SysLoading ld = GameMain.Inst.GetSysModule<SysLoading>();
		ld.ShowLoadingBar(false);

		uint appID = ClientServerCommon.StrParser.ParseDecUInt(ConfigDatabase.clientConfig.AppID, 0);
		
		// AdChina平台特殊处理，必须是9，不是17
        AppleJuicePlugin.Login(false, appID, 9);
    }

    public void OnAuthServiceSuccess(string message)
    {
        AppleJuicePlugin.QueryUserIdentities();
    }

    public void OnQueryUserIdentities(string message)
    {
        bool greetingIncluded;
        int[] identityIds = { 0, 0, 0, 0, 0 };

		bool parsed = AppleJuiceHelper.ParseQueryUserIdentitiesResponse(message, 
			out greetingIncluded, 
			out identityIds[0], 
			out identityIds[1],
			out identityIds[2],
			out identityIds[3],
			out identityIds[4]);
		Debug.Assert(parsed);

        AppleJuicePlugin.AJUserInfo user = new AppleJuicePlugin.AJUserInfo();
		bool gotUser = AppleJuicePlugin.GetCurrentUserInfo(user);
		Debug.Assert(gotUser);

		AppleJuicePlugin.AJSigInfo sig = new AppleJuicePlugin.AJSigInfo();
		bool gotSig = AppleJuicePlugin.GetCurrentUserSigInfo(1, sig);
		Debug.Assert(gotSig);
			
        TencentLoginRequest req = new TencentLoginRequest(ConfigDatabase.clientConfig.ServerIP,
            ConfigDatabase.clientConfig.ServerPort, user.uin, sig.GetValidSig(), user.gender, user.age,
            user.faceID, user.nickName, user.displayName, new List<int>(identityIds), 5, DevicePlugin.GetUDID(), AppleJuicePlugin.GetChannelID().ToString(),
			DevicePlugin.GetDeviceName(), DevicePlugin.GetSystemVersion());
        RequestMgr.Inst.Request(req);

        SysLoading ld = GameMain.Inst.GetSysModule<SysLoading>();
        ld.ShowLoadingBar(true);
        ld.SetLoadingText(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeSysLoadingAndLogin,
            "SysLogin_cs_svn_Text_Connecting"));
    }

	public override void OnLoginSuccess(int loginType)
	{
		GameMain.Inst.ChangeState(GameState.QRY_DT, null);
	}

	public override void OnLoginFailed(string msg, string upgradeUrl, string upgradeMessage)
	{
		UIDlgMessage.ShowData showData = new UIDlgMessage.ShowData();
		showData.message = (upgradeMessage != string.Empty) ? upgradeMessage : msg;
        showData.OKText = ConfigDatabase.stringsConfig.GetString("UI", upgradeUrl != string.Empty ?
            "UIDlgLogin_UpgradeApp" : "UIDlgLogin_Relogin");
        showData.OKCallback = ReloginCallback;
        showData.OKCallbackData = upgradeUrl;
        showData.swClsBtn = false;
        UIDlgMessage diagLogin = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>();
        diagLogin.ShowDialog(showData);

		GameMain.Inst.GetSysModule<SysLoading>().ShowLoadingBar(false);
	}

    private void ReloginCallback(object data)
    {
        string upgradeUrl = data as string;
        if (upgradeUrl != null && upgradeUrl != string.Empty)
        {
            Application.OpenURL(upgradeUrl);
        }
        else
        {
            Login();
        }
    }
}
#endif
