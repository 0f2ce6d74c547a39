/// <summary>
/// Links the player's Facebook account: signs in and reads the user info when needed, then sends
/// the uid and token. A failed sign-in answers with a GenericResponse.
/// </summary>
public class UpdateFacebookInforRequest : Request
{
	public UpdateFacebookInforRequest()
	{
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		this.bsn = bsn;
		if (false == FaceBookPlugin.IsSessionValid())
		{
			GameMain.Inst.GetFacebookLinstener().Login(LoginDelegate);
		}
		else
		{
			LoginDelegate(true);
		}
		return true;
	}

	private void LoginDelegate(bool success)
	{
		if (!success)
		{
			RequestMgr.Inst.Response(new GenericResponse(ID));
		}
		else if (FaceBookPlugin.GetAccessTokenUID() == 0)
		{
			GameMain.Inst.GetFacebookLinstener().QueryUserInfo(QueryUserInfoDelegate);
		}
		else
		{
			QueryUserInfoDelegate(true);
		}
	}

	private void QueryUserInfoDelegate(bool success)
	{
		if (!success || !bsn.UpdateFacebookInfo(FaceBookPlugin.GetAccessTokenUID(), FaceBookPlugin.GetAccessTokenKey(), ID))
		{
			RequestMgr.Inst.Response(new GenericResponse(ID));
		}
	}

	private IBusiness bsn;
}
