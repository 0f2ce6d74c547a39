/// <summary>
/// Enters or leaves the world chat channel; the reply reads Entered.
/// </summary>
public class EnterWorldChatChannelRequest : Request
{
	public EnterWorldChatChannelRequest(bool entered)
	{
		this.entered = entered;
	}

	public bool Entered
	{
		get { return entered; }
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.EnterWorldChatChannel(entered, ID);
	}

	private bool entered;
}
