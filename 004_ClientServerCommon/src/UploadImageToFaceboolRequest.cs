/*
 * Shares an image to Facebook, logging in first when no session is valid. Execute returns true
 * once base.Execute succeeds, and the rest finishes in callbacks. LoginDelegate starts the upload
 * after a successful login, or posts a GenericResponse when login fails.
 */
using UnityEngine;
using WeldaNix.ClientClass;
using ClientServerCommon;

public class UploadImageToFaceboolRequest : Request
{
	public UploadImageToFaceboolRequest(string imageName, string imageCaption, UIButton shareButton)
	{
        this.imageName = imageName;
        this.imageCaption = imageCaption;
        this.shareButton = shareButton;
    }

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		if (false == FaceBookPlugin.IsSessionValid())
		{
			GameMain.Inst.GetFacebookLinstener().Login(LoginDelegate);
		}
		else
		{
			// With a valid session, LoginDelegate is called directly, so the upload is started
			// from within Execute.
			LoginDelegate(true);
		}

		return true;
	}

	private void LoginDelegate(bool success)
	{
		if (success)
		{
			Debug.Assert(FaceBookPlugin.IsSessionValid(), "Internal Error");

            GameMain.Inst.GetFacebookLinstener().UploadImage(imageName, imageCaption, UploadImageDelegate);
		}
		else
		{
			RequestMgr.Inst.Response(new GenericResponse(ID));
		}
	}

    /// <summary>
    /// Both outcomes post a GenericResponse for this request ID; only success changes the button,
    /// the player's money and the tracking.
    /// </summary>
    private void UploadImageDelegate(bool success)
    {
        Debug.Assert(FaceBookPlugin.IsSessionValid(), "Internal Error");
        if (success)
        {
            if (null != shareButton)
            {
                // A null share button is allowed and skipped.
                shareButton.controlIsEnabled = false;
            }

            // 分享的奖励
            PlayerCache.Inst.MyPlayer.GameMoney += ConfigDatabase.gameConstantsConfig.ShareMessageGoldCount;
            // 上传汇报
            RequestMgr.Inst.Request(new ReportSendingMicroblogRequest());

            RequestMgr.Inst.Response(new GenericResponse(ID));

            // The tracking event is sent only for the GalviTra publisher.
            if (ConfigDatabase.clientConfig.Publisher == _ProductPublisher.GalviTra)
            {
                GalviTraPlugin.Track_GameFeedFromChannel("facebook");
            }
        }
        else
        {
            RequestMgr.Inst.Response(new GenericResponse(ID));
        }
    }

    private string imageName;
    private string imageCaption;
    private UIButton shareButton;
}
