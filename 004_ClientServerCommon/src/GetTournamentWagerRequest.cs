/// <summary>
/// Calls GetTournamentWager with its ID; a false return makes RequestMgr log and unpend it.
/// </summary>
public class GetTournamentWagerRequest : Request
{
	public GetTournamentWagerRequest()
	{
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.GetTournamentWager(ID);
	}
}
