/// <summary>
/// Asks IBusiness for a game money exchange; the request carries no data.
/// </summary>
public class ExchangeGameMoneyRequest : Request
{
	public ExchangeGameMoneyRequest()
	{
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.ExchangeGameMoney(ID);
	}
}
