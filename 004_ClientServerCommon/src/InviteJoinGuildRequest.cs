/// <summary>
/// Calls InviteJoinGuild with the avatar ID given at construction, then this request's ID.
/// </summary>
public class InviteJoinGuildRequest : Request
{
	public InviteJoinGuildRequest(int avatarID)
	{
		this.avatarID = avatarID;
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.InviteJoinGuild(avatarID, ID);
	}

	private int avatarID;
}
