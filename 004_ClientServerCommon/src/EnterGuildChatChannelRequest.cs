/// <summary>
/// Enters or leaves the chat channel of a guild; the reply reads Entered.
/// </summary>
public class EnterGuildChatChannelRequest : Request
{
	public EnterGuildChatChannelRequest(bool entered, int guildID)
	{
		this.entered = entered;
		this.guildID = guildID;
	}

	public bool Entered
	{
		get { return entered; }
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.EnterGuildChatChannel(entered, guildID, ID);
	}

	private bool entered;
	private int guildID;
}
