/// <summary>
/// Sends the guild ID and request ID to IBusiness.ApplyJoinGuild after base Execute succeeds.
/// </summary>
public class ApplyJoinGuildRequest : Request
{
	public ApplyJoinGuildRequest(int guildID)
	{
		this.guildID = guildID;
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.ApplyJoinGuild(guildID, ID);
	}

	private int guildID;
}
