/// <summary>
/// Sends an AddFriend call for the stored name once base.Execute succeeds.
/// </summary>
public class AddFriendRequest : Request
{
	public AddFriendRequest(string friendName)
	{
		name = friendName;
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.AddFriend(name, ID);
	}

	private string name;
}
