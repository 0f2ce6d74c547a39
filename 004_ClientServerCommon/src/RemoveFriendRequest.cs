/// <summary>
/// Calls RemoveFriend with the friend ID given at construction and this request's ID.
/// </summary>
public class RemoveFriendRequest : Request
{
	public RemoveFriendRequest(int friendID)
	{
		this.friendID = friendID;
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.RemoveFriend(friendID, ID);
	}

	private int friendID;
}
