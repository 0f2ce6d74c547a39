/*
 * Logs out in a set order. It closes a valid Facebook session, and calls AppleJuicePlugin.Logout
 * for Apple logins. It then switches to the CNCT_SRV state, resets the saved login type to 0, and
 * calls IBusiness.Logout. HasResponse is overridden to false.
 */
using WeldaNix.ClientClass;
using ClientServerCommon;
public class LogoutRequest : Request
{
    public LogoutRequest()
    {
    }

    public override bool HasResponse
    {
        get
        {
            return false;
        }
    }

    public override bool Execute(IBusiness bsn)
    {
        if (false == base.Execute(bsn))
            return false;

        if (FaceBookPlugin.IsSessionValid())
        {
            FaceBookPlugin.Logout();
        }
        if (PlayerCache.Inst.LoginType == (int)LoginType.Apple)
        {
            AppleJuicePlugin.Logout();
        }

        // call after Facebook Logout.
        GameMain.Inst.ChangeState(GameState.CNCT_SRV, true);

        SysPrefs sp = GameMain.Inst.GetSysModule<SysPrefs>();
        sp.LoginType = 0;
        sp.Save();

        return bsn.Logout(ID);
    }
}
