/// <summary>
/// Five callbacks, each taking a string message, for login, user info, friends, sharing and
/// image-upload responses.
/// </summary>
public interface IFacebookLisenter {
	void FB_OnLoginResponse(string message);
	void FB_OnQueryUserInfoResponse(string message);
	void FB_OnQueryFriendsResponse(string message);
	void FB_OnShareWithoutDialogResponse(string message);
	void FB_OnUploadImageResponse(string message);
}
