/// <summary>
/// Sends the player's challenge message text through the business layer, tagged with this request's
/// ID.
/// </summary>
public class UpdateChallengeMessageRequest : Request
{
	public UpdateChallengeMessageRequest(string message)
	{
		this.message = message;
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.UpdateChallengeMessage(message, ID);
	}

	private string message;
}
