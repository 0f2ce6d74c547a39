/*
 * Steals a follower's work from another player, sending the master's GameAccountID and the
 * follower ID once base.Execute succeeds. The master also stays readable through the Master
 * property.
 */
using WeldaNix.ClientClass;


public class StealFollowerWorkRequest : Request
{
	public StealFollowerWorkRequest(SocialUnit master, int followerID)
	{
		this.master = master;
        this.followerID = followerID;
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

        return bsn.StealFollowerWork(Master.GameAccountID, followerID, ID);
    }

    public SocialUnit Master
    {
        get
        {
            return master;
        }
    }

    private SocialUnit master;
    private int followerID;
}
