/// <summary>
/// Calls InitiativeQuitGuild with only the request ID; this request carries no other data.
/// </summary>
public class InitiativeQuitGuildRequest : Request
{
	public InitiativeQuitGuildRequest()
	{
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.InitiativeQuitGuild(ID);
	}
}
