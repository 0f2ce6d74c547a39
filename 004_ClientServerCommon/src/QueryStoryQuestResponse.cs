/*
 * Applies the server's story quest data. SysQuest first gets the finished quest IDs, then the
 * active quests with the local avatar's DailyTaskStep. Completion is reported to SysQueryData by
 * ReuqestID, and PrcErr reports failure with the error message.
 */
using System.Collections.Generic;
using WeldaNix;
using WeldaNix.ClientClass;

public class QueryStoryQuestResponse : Response
{
    private List<Quest> quests;
    private List<int> finishedQuests;

    public QueryStoryQuestResponse(int pRqstID, List<Quest> quests,List<int> finishedQuests)
        : base(pRqstID)
    {
        this.quests = quests;
        this.finishedQuests = finishedQuests;
    }

    public QueryStoryQuestResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {
    }

    public override bool Execute(Request request)
    {
        if(!base.Execute(request)) {
            return false;
        }
        GameMain.Inst.GetSysModule<SysQuest>().SetFinishedGoalQuestList(finishedQuests);
        // DailyTaskStep is read from the cached local player at the moment this reply is applied.
        GameMain.Inst.GetSysModule<SysQuest>().SetActiveGoalQuestList(quests,PlayerCache.Inst.MyPlayer.AvatarData.DailyTaskStep);
        GameMain.Inst.GetSysModule<SysQueryData>().OnQueryOtherData(ReuqestID, false, string.Empty);
        return true;
    }

    protected override void PrcErr(string pErrMsg)
    {
        GameMain.Inst.GetSysModule<SysQueryData>().OnQueryOtherData(ReuqestID, true, pErrMsg);
    }
}
