/// <summary>
/// Finishes a story quest through IBusiness by sending the quest ID and a weapon's Guid, once the
/// base Request check passes.
/// </summary>
public class FinishStoryQuestRequest : Request
{
	public FinishStoryQuestRequest(int questID, System.Guid weaponGuid)
	{
		this.questID = questID;
		this.weaponGuid = weaponGuid;
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.FinishStoryQuest(questID, weaponGuid, ID);
	}

	private int questID;
	private System.Guid weaponGuid;
}
