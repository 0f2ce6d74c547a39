/*
 * Loads the avatar's statistics into SysStats and then reports the query as finished to
 * SysQueryData. On error, PrcErr reports the same request ID with the failure flag set and the
 * message.
 */
using System;
using System.Collections.Generic;
using WeldaNix.ClientClass;

public class QueryAvatarStatisticsResponse : Response
{
    private List<AvatarStatistics> avatarStatisticsList;

    public QueryAvatarStatisticsResponse(int pRqstID, List<AvatarStatistics> avatarStatisticsList)
        : base(pRqstID)
    {
        this.avatarStatisticsList = avatarStatisticsList;
    }

    /// <summary>
    /// for error
    /// </summary>
    /// <param name="pRqstID"></param>
    /// <param name="err"></param>
    public QueryAvatarStatisticsResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {

    }

    public override bool Execute(Request request)
    {
        if (!base.Execute(request))
        {
            return false;
        }
        // Runs before the completion report, so the stats are already in SysStats when
        // OnQueryOtherData is called.
        GameMain.Inst.GetSysModule<SysStats>().InitializeStatsData(this.avatarStatisticsList);

        // 接收数据消息
        GameMain.Inst.GetSysModule<SysQueryData>().OnQueryOtherData(this.ReuqestID, false, System.String.Empty);
        return true;
    }

    protected override void PrcErr(string pErrMsg)
    {

        GameMain.Inst.GetSysModule<SysQueryData>().OnQueryOtherData(this.ReuqestID, true, pErrMsg);
    }
}
