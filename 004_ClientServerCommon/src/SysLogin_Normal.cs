/*
 * Logs in with an account and password, by creating an account, or through a stored social-network
 * session. Run chooses the path from the saved login type, and each request path resets the
 * loading bar to 0 and shows it. The account and password in use are kept in fields.
 * OnCreateAccountSuccess logs in with them, and OnLoginSuccess saves them to preferences with the
 * login type; the social path does not set them. Failures hide the bar and reopen the login dialog
 * with an error, or show an upgrade dialog when an upgrade URL is given.
 */
using UnityEngine;
using ClientServerCommon;


public class SysLogin_Normal : SysLogin
{
	private string loginUserName = string.Empty;
    private string loginPassword = string.Empty;

    public SysLogin_Normal()
    {
    }

	public override bool Initialize()
	{
		if (!base.Initialize())
		{
			return false;
		}

        // 如果用户未关闭推送，注册Device
        GameMain.Inst.GetSysModule<SysNotification>().RegisterRemoteNotification();

        return true;
	}

	public override void Run(object usd)
	{
		base.Run(usd);

		SysUIEnv sysUI = GameMain.Inst.GetSysModule<SysUIEnv>();
		SysPrefs sysPrefs = GameMain.Inst.GetSysModule<SysPrefs>();

        // usd must be a boxed bool; null or any other type throws on this cast. When it is true,
        // the stored-credential login below is skipped.
        bool autoLoginSuccessed = (bool)usd;

        // Type 3 with a valid session logs in without the dialog. Type 1 with a saved account does
        // the same with the stored credentials. Any other case shows the login dialog with the
        // saved account filled in and the password blank.
        if (sysPrefs.LoginType == 3 && FaceBookPlugin.IsSessionValid())
        {
            FacebookLogin();
        }
        else if (sysPrefs.LoginType == 1 &&
            sysPrefs.Account != string.Empty && !autoLoginSuccessed)
        {
            Login(sysPrefs.Account, sysPrefs.Password);
        }
        else
        {
            GameMain.Inst.GetSysModule<SysLoading>().ShowLoadingBar(false);
            sysUI.GetUIModule<UIDlgLogin>().ShowLogin(sysPrefs.Account, string.Empty);
        }
	}

	public void CreateAccount(string acc)
	{
        RequestMgr.Inst.Request(new CreateAccountRequest(ConfigDatabase.clientConfig.ServerIP,
            ConfigDatabase.clientConfig.ServerPort, acc, DevicePlugin.GetUDID(), string.Empty));

		SysLoading ld = GameMain.Inst.GetSysModule<SysLoading>();
		ld.SetCurrentLoadingStep(0);
		ld.ShowLoadingBar(true);
		
		// Kept with an empty password so that OnCreateAccountSuccess can log in with the new
		// account once the server confirms it.
		loginUserName = acc;
        loginPassword = string.Empty;
    }

	public void Login(string acc, string pwd)
    {
        LoginRequest req = new LoginRequest(ConfigDatabase.clientConfig.ServerIP,
            ConfigDatabase.clientConfig.ServerPort, acc, pwd, 5,
            DevicePlugin.GetUDID(), string.Empty, DevicePlugin.GetDeviceName(), DevicePlugin.GetSystemVersion());
        RequestMgr.Inst.Request(req);

		SysLoading ld = GameMain.Inst.GetSysModule<SysLoading>();
		ld.SetCurrentLoadingStep(0);
		ld.ShowLoadingBar(true);

        loginUserName = acc;
        loginPassword = pwd;
    }
	
	public void FacebookLogin()
    {
        GameMain.Inst.GetFacebookLinstener().Login(FacebookLoginCallback);
		GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgLogin>().Hide();
		
		SysLoading ld = GameMain.Inst.GetSysModule<SysLoading>();
		ld.SetCurrentLoadingStep(0);
		ld.ShowLoadingBar(true);
		ld.SetLoadingText("Authenticating...");
	}
	
	private void FacebookLoginCallback(bool success)
	{
		if (success)
        {
            // With a UID of 0, user info is queried first. Otherwise the query is skipped and the
            // login request goes out through the same callback, called with success true.
            if (FaceBookPlugin.GetAccessTokenUID() == 0)
            {
                GameMain.Inst.GetFacebookLinstener().QueryUserInfo(FacebookLoginQueryUserInfoCallback);
            }
            else
            {
                FacebookLoginQueryUserInfoCallback(true);
            }
        }
        else
        {
            OnLoginFailed(string.Empty,string.Empty, string.Empty);
        }
	}

    private void FacebookLoginQueryUserInfoCallback(bool success)
    {
        if (success)
        {
            RequestMgr.Inst.Request(new FacebookLoginRequest(ConfigDatabase.clientConfig.ServerIP,
                ConfigDatabase.clientConfig.ServerPort, FaceBookPlugin.GetAccessTokenUID(),
                FaceBookPlugin.GetAccessTokenKey(), 5,
                DevicePlugin.GetUDID(), string.Empty, DevicePlugin.GetDeviceName(), DevicePlugin.GetSystemVersion()));
        }
        else
        {
            OnLoginFailed("Facebook QueryUserInfo failed", string.Empty, string.Empty);
        }
    }

	public void OnCreateAccountSuccess()
    {
        RequestMgr.Inst.Request(new LoginRequest(ConfigDatabase.clientConfig.ServerIP,
            ConfigDatabase.clientConfig.ServerPort, loginUserName, loginPassword, 5,
            DevicePlugin.GetUDID(), string.Empty, DevicePlugin.GetDeviceName(), DevicePlugin.GetSystemVersion()));
    }

    public override void OnLoginSuccess(int loginType)
    {
        // Saves whatever loginUserName and loginPassword currently hold, so they must come from
        // the Login or CreateAccount call that led to this success.
        GameMain.Inst.ChangeState(GameState.QRY_DT, null);

        SysPrefs prfSys = GameMain.Inst.GetSysModule<SysPrefs>();
        prfSys.LoginType = loginType;
        prfSys.Account = loginUserName;
        prfSys.Password = loginPassword;
        prfSys.Save();
    }

    public void OnCreateAccountFalied(string msg)
    {
        GameMain.Inst.GetSysModule<SysLoading>().ShowLoadingBar(false);

        UIDlgRegister diagRegister = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgRegister>();
        diagRegister.Show();
        diagRegister.RegisterErrReport(msg);
    }

    public override void OnLoginFailed(string msg, string upgradeUrl, string upgradeMessage)
    {
        GameMain.Inst.GetSysModule<SysLoading>().ShowLoadingBar(false);

        // No upgrade URL means an ordinary failure: the dialog reopens with the last account name
        // and shows the error text.
        if (upgradeUrl == string.Empty)
        {
            UIDlgLogin diagLogin = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgLogin>();
            diagLogin.ShowLogin(loginUserName, string.Empty);
            diagLogin.SetErrDsc(msg);
        }
        else
        {
            UIDlgMessage.ShowData showData = new UIDlgMessage.ShowData();
            showData.message = upgradeMessage;
            showData.OKText = ConfigDatabase.stringsConfig.GetString("UI", "UIDlgLogin_UpgradeApp");
            showData.OKCallback = UpgradeCallback;
            showData.OKCallbackData = upgradeUrl;
            showData.swClsBtn = false;
            UIDlgMessage diagLogin = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>();
            diagLogin.ShowDialog(showData);
            GameMain.Inst.GetSysModule<SysLoading>().ShowLoadingBar(false);
        }
    }

    /// <summary>
    /// Only a non-empty URL is opened; otherwise the button press does nothing here.
    /// </summary>
    private void UpgradeCallback(object data)
    {
        string upgradeUrl = data as string;
        if (upgradeUrl != null && upgradeUrl != string.Empty)
        {
            // Open App URL
            Application.OpenURL(upgradeUrl);
        }
    }
}
