/// <summary>
/// Delivers a player data record. Execute first stores its avatar data through
/// PlayerCache.InitializeAvatarData. It then opens the player profile dialog in the request's mode
/// when the request's ResponsePlayerProfileUI flag is set, and the opponent start dialog otherwise.
/// </summary>
public class QueryPlayerDataResponse : Response
{
    private WeldaNix.ClientClass.PlayerData playerdata;

    public QueryPlayerDataResponse(int pRqstID, WeldaNix.ClientClass.PlayerData data)
        : base(pRqstID)
    {
        playerdata = data;
    }

    public QueryPlayerDataResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {
        UnityEngine.Debug.Log(err);
    }

    public override bool Execute(Request request)
    {
        if (!base.Execute(request))
        {
            return false;
        }

        // Precondition: the request must be a QueryPlayerDataRequest, because `as` yields null for
        // any other type and reading the flag below would then throw.
        QueryPlayerDataRequest queyRequest = request as QueryPlayerDataRequest;
        // This line is reached only on success, so playerdata was set by the first constructor.
        PlayerCache.InitializeAvatarData(playerdata.AvatarData);
        if (queyRequest.ResponsePlayerProfileUI)
        {
            GameMain.Inst.GetSysModule<SysUIEnv>().
                        GetUIModule<UIDlgPlayerProfile>().
                        ShowDialog(playerdata, queyRequest.PlayerProfileUIMode);
        }
        else
        {
            GameMain.Inst.GetSysModule<SysUIEnv>().
                        GetUIModule<UIDlgOppStart>().
                        ShowDialog(playerdata.AvatarData);
        }
        return true;
    }
}
