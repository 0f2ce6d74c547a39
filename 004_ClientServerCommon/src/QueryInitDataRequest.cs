/// <summary>
/// Calls QueryInitData with its ID; no other arguments are sent.
/// </summary>
public class QueryInitDataRequest : Request
{
	public QueryInitDataRequest()
	{
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.QueryInitData(ID);
	}
}
