/*
 * Handles the server's follower work list for one player account. After the base check it reads
 * that player's Master from the originating request and asserts the account IDs match. It caches
 * the list under the account ID in the game context, then opens the player work list dialog for
 * that Master.
 */
using System.Collections.Generic;
using WeldaNix;
using WeldaNix.ClientClass;
using UnityEngine;

public class QueryPlayerFollowerWorkResponse : Response
{
    int accountID;
    List<FollowerWorkInfo> followerList;

    //*********************
    //Constructors
    //*********************
    public QueryPlayerFollowerWorkResponse(int pRqstID,int accountID,List<FollowerWorkInfo> followerList)
        : base(pRqstID)
    {
        this.accountID = accountID;
        this.followerList = followerList;
    }

    public QueryPlayerFollowerWorkResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {
    }

    //*********************
    //Public Methods
    //*********************
    public override bool Execute(Request request)
    {
        if(!base.Execute(request)) {
            return false;
        }
        // The request is expected to be a QueryPlayerFollowerWorkRequest, since its Master is read
        // below.
        QueryPlayerFollowerWorkRequest qreq = request as QueryPlayerFollowerWorkRequest;
        // A failed UnityEngine assertion only logs, so caching below still uses this response's
        // accountID.
        Debug.Assert(qreq.Master.GameAccountID == accountID);
        // Cached before the dialog opens, so the dialog can read this account's list.
        PlayerCache.Inst.GameContext.CachePlayerFollowerList(accountID, followerList);
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgPlayerWorkList>().ShowDialog(qreq.Master);
        return true;
    }
}
