/// <summary>
/// Calls QueryDungeonOwnerMoney with the ID RequestMgr assigned when it was queued.
/// </summary>
public class QueryDungeonMasterRewardRequest : Request
{
	public QueryDungeonMasterRewardRequest()
	{
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.QueryDungeonOwnerMoney(ID);
	}
}
