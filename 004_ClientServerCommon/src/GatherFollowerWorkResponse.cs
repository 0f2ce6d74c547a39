/*
 * Applies the server's reply to gathering a follower's work. The gathered income is added to the
 * local avatar as experience, and the level-up dialog opens when that call returns true. The
 * cached follower with the same game account ID gets its work timing, reward and steal data
 * refreshed. Finally the slave panel is told the account ID, income and stolen income.
 */
using WeldaNix;
using WeldaNix.ClientClass;

public class GatherFollowerWorkResponse : Response
{
    int income;
    int stolenIncome;
    FollowerWorkInfo newFollower;

    //*********************
    //Constructors
    //*********************

    public GatherFollowerWorkResponse(int pRqstID, int income, int stolenIncome, WeldaNix.ClientClass.FollowerWorkInfo follower)
        : base(pRqstID)
    {
        this.income = income;
        this.stolenIncome = stolenIncome;
        this.newFollower = follower;
    }

    public GatherFollowerWorkResponse(int pRqstID, string err)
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
        if(PlayerCache.Inst.LocalAvatarGainExp(income)) {
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgLvUp>().Show();
        }

        // SearchFollower gives -1 when no cached follower has this account ID; the cache is then
        // left as is, but the panel below is still notified.
        int index = PlayerCache.Inst.SearchFollower(newFollower.MasterFollowerUnit.SocialUnit.GameAccountID);
        if(index != -1) {
            // Fields are written one by one onto the cached entry instead of replacing the list
            // element.
            FollowerWorkInfo fvi = PlayerCache.Inst.FollowerList[index];
            fvi.TimeDuration = newFollower.TimeDuration;
            fvi.RewardOfTurn = newFollower.RewardOfTurn;
            fvi.StartWorkTime = newFollower.StartWorkTime;
            fvi.EndWorkTime = newFollower.EndWorkTime;
            fvi.GatherMoment = newFollower.GatherMoment;
            fvi.StolenReward = newFollower.StolenReward;
            fvi.StealMessageList = newFollower.StealMessageList;
        }
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlSlave>()
            .OnFollowerWorkGathered(newFollower.MasterFollowerUnit.SocialUnit.GameAccountID, income,stolenIncome);
        return true;
    }
}
