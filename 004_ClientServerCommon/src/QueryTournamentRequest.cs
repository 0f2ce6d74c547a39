/// <summary>
/// QueryRegisterData tells the reply whether it feeds the register page or the result page.
/// </summary>
public class QueryTournamentRequest : Request
{
	public QueryTournamentRequest(int tournamentID)
	{
		this.tournamentID = tournamentID;
	}

	public bool QueryRegisterData;

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.QueryTournament(tournamentID, ID);
	}

	private int tournamentID;
}
