/// <summary>
/// Sends a gather call for one follower's work, by follower ID, once base.Execute succeeds.
/// </summary>
public class GatherFollowerWorkRequest : Request
{
    public GatherFollowerWorkRequest(int followerID)
    {
        this.followerID = followerID;
    }

    public override bool Execute(IBusiness bsn)
    {
        if (false == base.Execute(bsn))
            return false;

        return bsn.GatherFollowerWork(followerID, ID);
    }

    private int followerID;
}
