/// <summary>
/// Removes a follower locally before telling the server. It drops the follower from PlayerCache,
/// and calls OnFollowerRemoved if the UIPnlSlave panel exists and is shown. Only then does it call
/// RemoveFollower, so the local removal stands even if that call returns false.
/// </summary>
public class RemoveFollowerRequest : Request
{
    public RemoveFollowerRequest(int followerAccountID)
    {
        this.followerAccountID = followerAccountID;
    }

    public override bool WaitingResponse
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

        PlayerCache.Inst.RemoveFollower(followerAccountID);
		UIPnlSlave slaveUI = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlSlave>();
		if (slaveUI != null && slaveUI.IsShown)
		{
			slaveUI.OnFollowerRemoved(followerAccountID);
		}
		return bsn.RemoveFollower(followerAccountID, ID);
    }

    private int followerAccountID;
}
