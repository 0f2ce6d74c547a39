/// <summary>
/// Calls QueryGuild with the guild name from the constructor and this request's ID.
/// </summary>
public class QueryGuildRequest : Request
{
	public QueryGuildRequest(string guildName)
	{
		this.guildName = guildName;
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.QueryGuild(guildName, ID);
	}

	private string guildName;
}
