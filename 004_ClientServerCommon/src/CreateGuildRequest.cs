/// <summary>
/// Asks IBusiness to create a guild with the given name, once the base Request check passes.
/// </summary>
public class CreateGuildRequest : Request
{
	public CreateGuildRequest(string guildName)
	{
		this.guildName = guildName;
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.CreateGuild(guildName, ID);
	}

	private string guildName;
}
