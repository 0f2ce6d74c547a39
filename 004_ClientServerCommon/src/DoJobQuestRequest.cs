/// <summary>
/// Reports one press on a job quest with the quest points left. The client has already applied
/// the press; only a press that completes a step (inProgress false) waits for the reply.
/// </summary>
public class DoJobQuestRequest : Request
{
	public DoJobQuestRequest(int questID, int progress, int currentStep, bool inProgress)
	{
		this.questID = questID;
		this.progress = progress;
		this.currentStep = currentStep;
		this.inProgress = inProgress;
	}

	public override bool WaitingResponse
	{
		get
		{
			return !inProgress;
		}
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		// Total progress counts every finished step as 100.
		WeldaNix.ClientClass.AvatarData avatarData = PlayerCache.Inst.MyPlayer.AvatarData;
		return bsn.DoJobQuest(questID, currentStep * 100 + progress, avatarData.QuestPointRecoverStartTime, avatarData.QuestPoint, ID);
	}

	private int questID;
	private int progress;
	private int currentStep;
	private bool inProgress;
}
