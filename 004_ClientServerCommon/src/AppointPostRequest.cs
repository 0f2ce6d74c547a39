using WeldaNix.ClientClass;

/// <summary>
/// Gives a guild member a new authority; GuildUnitInst is the member entry the caller changed.
/// </summary>
public class AppointPostRequest : Request
{
	public AppointPostRequest(int memberAccountID, int authorityID)
	{
		this.memberAccountID = memberAccountID;
		this.authorityID = authorityID;
	}

	public GuildUnit GuildUnitInst;

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.AppointPost(memberAccountID, authorityID, ID);
	}

	private int memberAccountID;
	private int authorityID;
}
