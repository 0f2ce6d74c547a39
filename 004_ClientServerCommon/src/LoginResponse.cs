/// <summary>
/// Handles the server's reply to a login. On success, Execute records the login type in the player
/// cache and notifies the login module, and it fires a tracking call when the publisher id is 3. On
/// failure, PrcErr passes the message together with the upgrade link and text to the login module.
/// </summary>
public class LoginResponse : Response
{
    private int loginType;
    private string upgradeURL;
    private string upgradeMessage;
    
    /// <summary>
    /// Unlike the other constructor, this one takes the login type before the request id.
    /// </summary>
    public LoginResponse(int loginType, int pRqstID): 
        base(pRqstID)
    {
        this.loginType = loginType;
    }

    public LoginResponse(int pRqstID, string err, string upgradeURL, string upgradeMessage)
        : base(pRqstID, err)
    {
        // Null values are replaced with empty strings, so OnLoginFailed never receives null for
        // these two fields.
        this.upgradeURL = (null != upgradeURL ? upgradeURL : string.Empty);
        this.upgradeMessage = (null != upgradeMessage ? upgradeMessage : string.Empty);
    }

    public override string ToString()
    {
        // Wrapping the base string in "{0}" adds nothing to it.
        return string.Format("{0}", base.ToString());
    }

    public override bool Execute(Request request)
    {
        if (!base.Execute(request))
        {
            return false;
        }

        PlayerCache.Inst.LoginType = loginType;
        
        GameMain.Inst.GetSysModule<SysLogin>().OnLoginSuccess(loginType);

        if (ClientServerCommon.ConfigDatabase.clientConfig.Publisher == 3)
        {
            GalviTraPlugin.Track_GameStart();
        }
        
        return true;
    }

    protected override void PrcErr(string pErrMsg)
    {
        GameMain.Inst.GetSysModule<SysLogin>().OnLoginFailed(pErrMsg, upgradeURL, upgradeMessage);
    }
}
