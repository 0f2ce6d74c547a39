/// <summary>
/// Carries the server's answer to a version check. On success, Execute passes the version number
/// and upgrade URL to the upgrade system module. On failure, PrcErr reports the stored error code
/// there instead of showing the base class's generic dialog.
/// </summary>
public class CheckVersionResponse : Response
{
    private int version;
    private string upgradeUrl;

    private int errCode;

    public CheckVersionResponse(int pRqstID, int version, string upgradeUrl) :
        base(pRqstID)
    {
        this.version = version;
        this.upgradeUrl = upgradeUrl;
    }

    /// <summary>
    /// Passing an empty message still marks the base as failed, so Execute takes the PrcErr path
    /// while version and upgradeUrl keep their defaults of 0 and null.
    /// </summary>
    public CheckVersionResponse(int pRqstID, int errCode) :
        base(pRqstID, string.Empty)
    {
        this.errCode = errCode;
    }

    public override bool Execute(Request request)
    {
        if (!base.Execute(request))
        {
            return false;
        }

        GameMain.Inst.GetSysModule<SysUpgradeContent>()
                  .OnReceiveVersionData(version, upgradeUrl);

        return true;
    }

    protected override void PrcErr(string pErrMsg)
    {
        GameMain.Inst.GetSysModule<SysUpgradeContent>()
                  .OnCheckVersionFailed(errCode);
    }
}
