/// <summary>
/// Calls PassitiveQuitGuild with the member account ID from the constructor and this request's ID;
/// false means it was not sent.
/// </summary>
public class PassitiveQuitGuildRequest : Request
{
	public PassitiveQuitGuildRequest(int memberAccountID)
	{
		this.memberAccountID = memberAccountID;
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.PassitiveQuitGuild(memberAccountID, ID);
	}

	private int memberAccountID;
}
