/*
 * Passes the outcome of stealing from another player's follower work to the player work list
 * dialog. The dialog gets the result code, the Master from the originating request, the follower's
 * updated work data and the income gained. Unlike gathering, nothing in the player cache is
 * changed here.
 */
using System;
using WeldaNix;
using WeldaNix.ClientClass;
using UnityEngine;

public class StealFollowerWorkResponse : Response
{
    //*********************
    //Public Enum Definations
    //*********************
    public enum Result
    {
        Success,
        Failed,
        NoGoldInPool,
        OtherStolen
    }
    private Result result;
    private FollowerWorkInfo newFollowerData;
    private int income;

    //*********************
    //Constructors
    //*********************
    public StealFollowerWorkResponse(int pRqstID, Result result, FollowerWorkInfo follower, int income)
        : base(pRqstID)
    {
        this.result = result;
        this.newFollowerData = follower;
        this.income = income;
    }

    public StealFollowerWorkResponse(int pRqstID, string err)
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
        // The request is expected to be a StealFollowerWorkRequest, whose Master names the player
        // stolen from.
        StealFollowerWorkRequest sfwrequest = request as StealFollowerWorkRequest;
        UIDlgPlayerWorkList ui = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgPlayerWorkList>();
        // When GetUIModule returns null the result is dropped, yet Execute still reports success.
        if(ui != null) {
            ui.OnStealFollowerResult(result, sfwrequest.Master,newFollowerData,income);
        }
        return true;
    }
}
