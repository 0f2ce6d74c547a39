/*
 * Handles the reply to recruiting a follower, with the result shown in the rob-slave dialog. On
 * success the follower is added to the player cache and the dialog shows a successful result for
 * it. On error, PrcErr makes the dialog show a failed result.
 */
using WeldaNix;
using WeldaNix.ClientClass;

public class RecruitFollowerResponse : Response
{
    //*********************
    //Private Fields
    //*********************
    
    private FollowerWorkInfo follower;

    //*********************
    //Constructors
    //*********************

    public RecruitFollowerResponse(int pRqstID, WeldaNix.ClientClass.FollowerWorkInfo follower)
        : base(pRqstID)
    {
        this.follower = follower;
    }

    /// <summary>
    /// This form leaves follower null, so PrcErr then passes null to the dialog.
    /// </summary>
    public RecruitFollowerResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {
    }

    //*********************
    //Protected Methods
    //*********************
    protected override void PrcErr(string pErrMsg)
    {
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgRobSlave>().ShowRobSlavesResult(false, follower);
    }

    //*********************
    //Public Methods
    //*********************
    public override bool Execute(Request request)
    {
        if(!base.Execute(request)) {
            return false;
        }
        // Added before the dialog is shown, so the dialog runs after the cache already holds the
        // new follower.
        PlayerCache.Inst.AddFollower(follower);
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgRobSlave>().ShowRobSlavesResult(true, follower);
        return true;
    }

   

}
