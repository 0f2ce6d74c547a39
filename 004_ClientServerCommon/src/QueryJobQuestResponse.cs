/*
 * Hands the server's active job quest list to SysQuest and reports this query as done to
 * SysQueryData, keyed by ReuqestID. The error flag is false on success, and PrcErr sends true with
 * the message.
 */
using System.Collections.Generic;
using WeldaNix;
using WeldaNix.ClientClass;

public class QueryJobQuestResponse : Response
{
    private List<Quest> quests;

    public QueryJobQuestResponse(int pRqstID, List<Quest> pQuests)
        : base(pRqstID)
    {
        quests = pQuests;
    }

    public QueryJobQuestResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {
    }

    public override bool Execute(Request request)
    {
        if(!base.Execute(request)) {
            return false;
        }
        GameMain.Inst.GetSysModule<SysQuest>().SetActiveJobQuestList(quests);
        // Runs after the list is stored, so code reacting to the query's completion can read the
        // new quests.
        GameMain.Inst.GetSysModule<SysQueryData>().OnQueryOtherData(ReuqestID, false, string.Empty);
        return true;
    }

    protected override void PrcErr(string pErrMsg)
    {
        GameMain.Inst.GetSysModule<SysQueryData>().OnQueryOtherData(ReuqestID, true, pErrMsg);
    }
}
