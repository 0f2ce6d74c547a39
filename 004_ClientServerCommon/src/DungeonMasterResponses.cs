/*
 * Two responses for dungeon master rewards each carry an amount of money and drive the
 * UIDlgDungeonMasterReward dialog once the base Execute check passes. The query response only
 * shows the amount. The get response first adds the amount to the player's GameMoney and then
 * reports the result to the dialog.
 */
using WeldaNix;
using WeldaNix.ClientClass;

/// <summary>
/// QueryDungeonMasterReward
/// </summary>
public class QueryDungeonMasterRewardResponse : Response
{
    int money;
    public QueryDungeonMasterRewardResponse(int pRqstID,int money)
        : base(pRqstID)
    {
        this.money = money;
    }

    public override bool Execute(Request request)
    {
        if (!base.Execute(request))
            return false;
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgDungeonMasterReward>().ShowDialog(1,money);

        return true;
    }
}

/// <summary>
/// GetDungeonMasterReward
/// </summary>
public class GetDungeonMasterRewardResponse : Response
{
    int money;

    public GetDungeonMasterRewardResponse(int pRqstID, int money)
        : base(pRqstID)
    {
        this.money = money;
    }

    public override bool Execute(Request request)
    {
        if (!base.Execute(request))
            return false;

        // The money is added before the dialog call, so the cached balance is already updated when
        // OnGetRewardResult runs.
        PlayerCache.Inst.MyPlayer.GameMoney += money;

        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgDungeonMasterReward>().OnGetRewardResult(1, money);
        return true;
    }
}
