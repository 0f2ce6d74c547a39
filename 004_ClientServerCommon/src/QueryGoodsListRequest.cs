/// <summary>
/// Calls QueryGoodsList with its ID after the base Execute passes.
/// </summary>
public class QueryGoodsListRequest : Request
{
	public QueryGoodsListRequest()
	{
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.QueryGoodsList(ID);
	}
}
