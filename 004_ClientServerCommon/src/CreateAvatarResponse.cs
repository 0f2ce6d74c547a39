/// <summary>
/// Reports avatar creation to the avatar-creation module. Success calls RegisterScc, while the
/// PrcErr override forwards the error message to RegisterFld.
/// </summary>
public class CreateAvatarResponse : Response
{
	public CreateAvatarResponse(int pRqstID)
		: base(pRqstID)
	{
	}

	public CreateAvatarResponse(int pRqstID, string err)
		: base(pRqstID, err)
	{
	}

	public override bool Execute(Request request)
	{
		if (!base.Execute(request))
		{
			return false;
		}
		GameMain.Inst.GetSysModule<SysAvtCrt>().RegisterScc();
		// Login type 3 also sends a friends update request with both flags false.
		if (PlayerCache.Inst.LoginType == 3)
		{
			RequestMgr.Inst.Request(new UpdateFacebookFriendsRequest(false, false));
		}
		return true;
	}

	protected override void PrcErr(string pErrMsg)
	{
		GameMain.Inst.GetSysModule<SysAvtCrt>().RegisterFld(pErrMsg);
	}
}
