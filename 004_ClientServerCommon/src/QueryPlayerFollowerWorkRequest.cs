/*
 * Fetches a player's follower work list, answering from the game context cache when one is cached
 * for the master's GameAccountID. On a hit, it posts a QueryPlayerFollowerWorkResponse straight to
 * RequestMgr and returns true without calling IBusiness. On a miss, it calls QuerFollowerWorkInfo.
 */
using System.Collections.Generic;
using WeldaNix.ClientClass;

public class QueryPlayerFollowerWorkRequest : Request
{
	public QueryPlayerFollowerWorkRequest(SocialUnit master)
	{
		this.master = master;
	}

    public override bool Execute(IBusiness bsn)
    {
        if (false == base.Execute(bsn))
            return false;

        List<FollowerWorkInfo> followerWorkInfoList = PlayerCache.Inst.GameContext.GetCachedPlayerFollowerList(master.GameAccountID);
        if (null != followerWorkInfoList)
        {
            RequestMgr.Inst.Response(new QueryPlayerFollowerWorkResponse(ID, master.GameAccountID, followerWorkInfoList));
            return true;
        }
        else
        {
            return bsn.QuerFollowerWorkInfo(master.GameAccountID, ID);
        }  
    }

    public SocialUnit Master
    {
        get
        {
            return master;
        }
    }

    private SocialUnit master;
}
