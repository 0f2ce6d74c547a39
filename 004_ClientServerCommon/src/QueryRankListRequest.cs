/// <summary>
/// Calls QueryRankList with the rank type from the constructor, then this request's ID.
/// </summary>
public class QueryRankListRequest : Request
{
	public QueryRankListRequest(int rankType)
	{
		this.rankType = rankType;
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.QueryRankList(rankType, ID);
	}

	private int rankType;
}
