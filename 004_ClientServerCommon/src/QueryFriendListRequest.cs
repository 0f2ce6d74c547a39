/// <summary>
/// Calls QueryFriendList with its ID; the request takes no parameters.
/// </summary>
public class QueryFriendListRequest : Request
{
	public QueryFriendListRequest()
	{
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.QueryFriendList(ID);
	}
}
