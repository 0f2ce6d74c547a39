/// <summary>
/// Reports a help quest's progress to the business layer, its quest ID, a percentage and whether it
/// is finished, tagged with this request's ID.
/// </summary>
public class UpdateHelpQuestRequest : Request
{
	public UpdateHelpQuestRequest(int questID, int percentage, bool finished)
	{
		this.questID = questID;
		this.percentage = percentage;
		this.finished = finished;
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.UpdateHelpQuest(questID, percentage, finished, ID);
	}

	private int questID;
	private int percentage;
	private bool finished;
}
