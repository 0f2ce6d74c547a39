/// <summary>
/// Passes one quest ID to the business layer's UpdateQuestNewFlag, tagged with this request's ID.
/// </summary>
public class UpdateQuestNewFlagRequest : Request
{
	public UpdateQuestNewFlagRequest(int questID)
	{
		this.questID = questID;
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.UpdateQuestNewFlag(questID, ID);
	}

	private int questID;
}
