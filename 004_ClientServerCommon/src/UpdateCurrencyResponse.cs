/// <summary>
/// Sets the player's game money, real money and VIP level from the server's values. If the exchange
/// dialog is loaded, it is then told the result.
/// </summary>
public class UpdateCurrencyResponse : Response
{
    private int goldCount;
    private int coinCount;
    private int vipLevel;
    public UpdateCurrencyResponse(int pRqstID,int goldCount,int coinCount,int vipLevel): base(pRqstID)
    {
        this.goldCount = goldCount;
        this.coinCount = coinCount;
        this.vipLevel = vipLevel;
    }

    /// <summary>
    /// for error
    /// </summary>
    /// <param name="pRqstID"></param>
    /// <param name="err"></param>
    public UpdateCurrencyResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {

    }

    public override bool Execute(Request request)
    {
        if (!base.Execute(request))
        {
            return false;
        }

        // Must run before RealMoney is overwritten, because the stat changes by the difference:
        // cached 100 and new 130 add 30, and after the assignment the difference would be 0.
        GameMain.Inst.GetSysModule<SysStats>().ChangeStatsValue(ClientServerCommon._StatsType.BuyCoinCount, this.coinCount - PlayerCache.Inst.MyPlayer.RealMoney);
        PlayerCache.Inst.MyPlayer.GameMoney = this.goldCount;
        PlayerCache.Inst.MyPlayer.RealMoney = this.coinCount;
        PlayerCache.Inst.MyPlayer.AvatarData.Vip = this.vipLevel;
        // Checking IsUIModuleLoaded first keeps the dialog from being fetched when it is not
        // loaded.
        if (GameMain.Inst.GetSysModule<SysUIEnv>().IsUIModuleLoaded(typeof(UIDlgExchange)))
        {
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgExchange>().OnExchangeResult();
        }

        return true;
    }
}
