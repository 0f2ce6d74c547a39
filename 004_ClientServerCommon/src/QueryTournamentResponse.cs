/*
 * Applies a tournament query reply in one of two modes, chosen by the request's QueryRegisterData
 * flag. Both modes first sort the tournament's groups and the applying info's grouping configs
 * with TournamentGroupSort to fix the display order. A result query caches the tournament by ID
 * the first time it is seen and opens the result page. A register query overwrites the cached
 * status, tournament, applying info and result, then opens the register page.
 */
using System;
using WeldaNix.ClientClass;

public class QueryTournamentResponse : Response
{
    private int status;
    private Tournament tournament;
    private TournamentApplyingInfo tournamentApplyInfo;
    private TournamentResult tournamentResult;
    
    public QueryTournamentResponse(int pRqstID,int status, Tournament tournament, TournamentApplyingInfo tournamentApplyingInfo, TournamentResult tournamentResult)
        : base(pRqstID)
    {
        this.status = status;
        this.tournamentApplyInfo = tournamentApplyingInfo;
        this.tournament = tournament;
        this.tournamentResult = tournamentResult;
    }

    /// <summary>
    /// for error
    /// </summary>
    /// <param name="pRqstID"></param>
    /// <param name="err"></param>
    public QueryTournamentResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {

    }

    public override bool Execute(Request request)
    {
        if(!base.Execute(request))
        {
            return false;
        }
        // 保证显示顺序
        if (tournament!=null&&tournament.TournamentGroupList!=null)
        {
            tournament.TournamentGroupList.Sort(PlayerCache.Inst.TournamentGroupSort);
        }
        if (tournamentApplyInfo!=null)
        {
            tournamentApplyInfo.GroupingConfigList.Sort(PlayerCache.Inst.TournamentGroupSort);
        }  
        // Expects the QueryTournamentRequest that produced this reply.
        QueryTournamentRequest queryRequest = request as QueryTournamentRequest;
        if (!queryRequest.QueryRegisterData)
        {
            // An ID already in TournamentDic is left as it is, so a repeated query neither
            // replaces the cached tournament nor calls SetTournamentGroup again; the result page
            // still receives the new tournament object.
            if (!PlayerCache.Inst.TournamentDic.ContainsKey(tournament.TournamentID))
            {
                PlayerCache.Inst.TournamentDic.Add(tournament.TournamentID, tournament);
                PlayerCache.Inst.SetTournamentGroup(tournament.TournamentGroupList);
            }
        }

        if (queryRequest.QueryRegisterData)
        {
            PlayerCache.Inst.TournamentStatus = status;
            PlayerCache.Inst.TournamentInst = tournament;
            PlayerCache.Inst.TournamentApplyInfoInst = tournamentApplyInfo;
            PlayerCache.Inst.TournamentResultInst = tournamentResult;
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlArenaPageRegister>().ShowArenaPageRegister();
        }
        else
        {
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlArenaPageResult>().ShowArenaResult(tournament);
        }
                
        return true;
    }
}
