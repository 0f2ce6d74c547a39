/// <summary>
/// Calls QueryMyData with its ID once the base Execute succeeds.
/// </summary>
public class QueryMyDataRequest : Request
{
	public QueryMyDataRequest()
	{
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.QueryMyData(ID);
	}
}
