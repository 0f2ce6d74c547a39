/*
 * Completes a story quest on the client. The success constructor keeps the quest ID sent by the
 * server, and Execute hands it to SysQuest.DoneFinishGoalQuest once base.Execute succeeds.
 */
using WeldaNix.ClientClass;
using ClientServerCommon;

public class FinishStoryQuestResponse : Response
{
    private int questID;

    public FinishStoryQuestResponse(int pRqstID,int questID)
        : base(pRqstID)
    {
        this.questID = questID;
    }

    /// <summary>
    /// for error
    /// </summary>
    /// <param name="pRqstID"></param>
    /// <param name="err"></param>
    public FinishStoryQuestResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {
    }

    public override bool Execute(Request request)
    {
        if (!base.Execute(request))
        {
            return false;
        }
        GameMain.Inst.GetSysModule<SysQuest>().DoneFinishGoalQuest(this.questID);
        return true;
    }
}
