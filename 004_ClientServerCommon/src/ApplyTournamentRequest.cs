/// <summary>
/// Stores the level ID, both wagers and the buff flag. Once base Execute succeeds, it forwards them
/// with the request ID to IBusiness.ApplyTournament and returns its result.
/// </summary>
public class ApplyTournamentRequest : Request
{
	public ApplyTournamentRequest(int levelID, int gameMoneyWager, int realMoneyWager, bool buffOpen)
	{
		this.levelID = levelID;
		this.gameMoneyWager = gameMoneyWager;
		this.realMoneyWager = realMoneyWager;
		this.buffOpen = buffOpen;
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.ApplyTournament(levelID, gameMoneyWager, realMoneyWager, buffOpen, ID);
	}

	private int levelID;
	private int gameMoneyWager;
	private int realMoneyWager;
	private bool buffOpen;
}
