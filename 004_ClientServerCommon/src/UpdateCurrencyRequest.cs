/// <summary>
/// Asks the business layer to synchronize money, tagged with this request's ID.
/// </summary>
public class UpdateCurrencyRequest : Request
{
	public UpdateCurrencyRequest()
	{
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.SynchronizeMoney(ID);
	}
}
