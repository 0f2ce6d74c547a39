/*
 * Gives the help quest list and the IDs of finished quests to SysTutorial, then reports this
 * query's completion to SysQueryData by request ID. PrcErr reports the same request as failed,
 * with the server's message.
 */
using System;
using System.Collections.Generic;
using WeldaNix.ClientClass;

public class QueryHelpQuestResponse : Response
{
    private List<Quest> quests;
    private List<int> finishedQuests;

    public QueryHelpQuestResponse(int pRqstID, List<Quest> quests, List<int> finishedQuests)
        : base(pRqstID)
    {
        this.quests = quests;
        this.finishedQuests = finishedQuests;
    }

    /// <summary>
    /// for error
    /// </summary>
    /// <param name="pRqstID"></param>
    /// <param name="err"></param>
    public QueryHelpQuestResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {

    }

    public override bool Execute(Request request)
    {
        // Comparing with false works the same as the negation used in the other responses.
        if (false == base.Execute(request))
        {
            return false;
        }
        GameMain.Inst.GetSysModule<SysTutorial>().SetQuestList(this.quests, this.finishedQuests);
        GameMain.Inst.GetSysModule<SysQueryData>().OnQueryOtherData(this.ReuqestID, false, System.String.Empty);
        return true;
    }

    protected override void PrcErr(string pErrMsg)
    {
        
        GameMain.Inst.GetSysModule<SysQueryData>().OnQueryOtherData(this.ReuqestID, true, pErrMsg);
    }
}
