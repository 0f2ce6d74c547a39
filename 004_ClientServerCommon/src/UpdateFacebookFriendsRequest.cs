using System.Collections.Generic;

/// <summary>
/// Sends the uids of the player's Facebook friends who play the game, first asking Facebook for
/// them when queryFriendsInApp is set. ShowResult tells the reply to show how many were added.
/// </summary>
public class UpdateFacebookFriendsRequest : Request
{
	public UpdateFacebookFriendsRequest(bool showResult, bool queryFriendsInApp)
	{
		this.showResult = showResult;
		this.queryFriendsInApp = queryFriendsInApp;
	}

	public bool ShowResult
	{
		get { return showResult; }
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		if (!queryFriendsInApp)
		{
			return bsn.UpdateFacebookFriends(FaceBookPlugin.GetFriendsInAppUIDs(), ID);
		}

		this.bsn = bsn;
		GameMain.Inst.GetFacebookLinstener().QueryFriendsInApp(QueryFriendsDelegate);
		return true;
	}

	private void QueryFriendsDelegate(bool success)
	{
		if (!success || !bsn.UpdateFacebookFriends(FaceBookPlugin.GetFriendsInAppUIDs(), ID))
		{
			RequestMgr.Inst.Response(new UpdateFacebookFriendsResponse(ID, new List<WeldaNix.ClientClass.Friend>()));
		}
	}

	private bool showResult;
	private bool queryFriendsInApp;
	private IBusiness bsn;
}
