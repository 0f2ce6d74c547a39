/*
 * Sends a recruit-follower call with a Guid, the opponent and follower account IDs and a duration,
 * once base.Execute succeeds.
 */
using System;


public class RecruitFollowerRequest : Request
{
    /// <summary>
    /// The Guid is stored last but passed first to RecruitFollower.
    /// </summary>
    public RecruitFollowerRequest(Guid id, int opponentAccountID, int followerAccountID, long timeDuration)
    {
        this.opponentAccountID = opponentAccountID;
        this.followerAccountID = followerAccountID;
        this.timeDuration = timeDuration;
        guid = id;

    }

    public override bool Execute(IBusiness bsn)
    {
        if (false == base.Execute(bsn))
            return false;

        return bsn.RecruitFollower(guid, opponentAccountID, followerAccountID, timeDuration, ID);
    }

    private int opponentAccountID;
    private int followerAccountID;
    private long timeDuration;
    private Guid guid;
}
