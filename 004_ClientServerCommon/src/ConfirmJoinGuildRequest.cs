/*
 * Sends one answer to a guild applicant through IBusiness.ConfirmJoinGuild, and only after the
 * base Request check passes.
 */
using WeldaNix.ClientClass;

/// <summary>
/// Accepts or rejects a player's application; the reply reads IsConfirmed.
/// </summary>
public class ConfirmJoinGuildRequest : Request
{
	public ConfirmJoinGuildRequest(MiniSocialUnit applicant, bool confirmed, long messageID)
	{
		this.applicant = applicant;
		this.confirmed = confirmed;
		this.messageID = messageID;
	}

	public bool IsConfirmed
	{
		get { return confirmed; }
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		// Only the applicant's game account ID is sent, along with the message ID and this
		// request's ID.
		return bsn.ConfirmJoinGuild(applicant.GameAccountID, confirmed, messageID, ID);
	}

	private MiniSocialUnit applicant;
	private bool confirmed;
	private long messageID;
}
