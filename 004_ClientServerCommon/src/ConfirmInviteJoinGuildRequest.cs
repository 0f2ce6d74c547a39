using WeldaNix.ClientClass;

/// <summary>
/// Answers the guild invitation carried by a private message; the reply reads IsConfirmed.
/// </summary>
public class ConfirmInviteJoinGuildRequest : Request
{
	public ConfirmInviteJoinGuildRequest(DefaultMessage message, bool confirmed)
	{
		this.message = message;
		this.confirmed = confirmed;
	}

	public bool IsConfirmed
	{
		get { return confirmed; }
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		// The message names the inviting member only; the server finds the guild through the
		// message ID, so no guild ID goes along.
		return bsn.ConfirmInviteJoinGuild(0, confirmed, message.MessageID, message.AvatarID, ID);
	}

	private DefaultMessage message;
	private bool confirmed;
}
