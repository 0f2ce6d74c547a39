/*
 * Holds the reply to a tournament wager query. The success constructor keeps separate game-money
 * and real-money wager amounts and the error constructor keeps a message. Execute returns the base
 * result without touching cached player data.
 */
using WeldaNix.ClientClass;

public class GetTournamentWagerResponse : Response
{
    private int gameMOneyWager;
    private int realMoneyWager;
    public GetTournamentWagerResponse(int pRqstID, int gameMoneyWager, int realMoneyWager)
        : base(pRqstID)
    {
        this.gameMOneyWager = gameMoneyWager;
        this.realMoneyWager = realMoneyWager;
    }

    /// <summary>
    /// for error
    /// </summary>
    /// <param name="pRqstID"></param>
    /// <param name="err"></param>
    public GetTournamentWagerResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {

    }

    public override bool Execute(Request request)
    {
        if (!base.Execute(request))
        {
            return false;
        }
        return true;
    }
}
