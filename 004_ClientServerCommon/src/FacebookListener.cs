/*
 * Wraps five plugin operations as one-shot requests: login, user-info query, friends query, image
 * upload and message share. Each request method stores its delegate in that operation's own field
 * and then calls the plugin. The matching FB_On…Response method parses the plugin's message and
 * fires the delegate through CallResultDelegate. Each operation has only one slot, so a second
 * call made before the response replaces the first delegate. CreateOnGameObject does not call
 * Initialize, so Initialize must run before Login.
 */
using UnityEngine;

public class FacebookListener : MonoBehaviour, IFacebookLisenter 
{
	public delegate void ResultDelegate(bool success);
	
	private ResultDelegate loginResultDelegate;
	private ResultDelegate queryUserInfoResultDelegate;
	private ResultDelegate queryFriendsInAppResultDelegate;
	private ResultDelegate shareMessageResultDelegate;
	private ResultDelegate uploadImageResultDelegate;
	
	/// <summary>
	/// The field is cleared before the delegate runs. That way each delegate fires at most once,
	/// and a new request made from inside it keeps its own delegate.
	/// </summary>
	private void CallResultDelegate(ref ResultDelegate del, bool result)
	{
		if(del != null)
		{
			ResultDelegate theDelegate = del;
			del = null;

			theDelegate(result);
		}
	}

	public FacebookListener ()
	{
	}

	/// <summary>
	/// Create this instance on GameObject.
	/// </summary>
	/// <param name="gameObject">The game object that will hold the instance of this class.</param>
	public static void CreateOnGameObject(GameObject gameObject)
	{
		gameObject.AddComponent(typeof(FacebookListener));
	}
		
	/// <summary>
	/// Initialize the listener.
	/// </summary>
	public void Initialize(string appID, string permision)
	{
		// initialize plugin
		FaceBookPlugin.Initialize(appID, permision);
	}

	/// <summary>
	/// Login is the only request that does not check the session first.
	/// </summary>
	public void Login(ResultDelegate del)
	{
		loginResultDelegate = del;
		FaceBookPlugin.Login();
	}
	
	public void FB_OnLoginResponse(string message)
	{
		bool result;
		FacebookHelper.ParseOnLoginResponseResult(message, out result);
		
		CallResultDelegate(ref loginResultDelegate, result);
	}
	
	public void QueryUserInfo(ResultDelegate del)
	{
		queryUserInfoResultDelegate = del;

		// With no valid session, the delegate gets false right away, before this method returns,
		// and the plugin is never called.
		if(!FaceBookPlugin.IsSessionValid())
		{
			CallResultDelegate(ref queryUserInfoResultDelegate, false);
		}
		else
		{
			FaceBookPlugin.QueryUserInfo();
		}
	}
	
	public void FB_OnQueryUserInfoResponse(string message)
	{
		bool result;
		FacebookHelper.ParseOnQueryUserInfoResponseResult(message, out result);

		CallResultDelegate(ref queryUserInfoResultDelegate, result);
	}
	
	public void QueryFriendsInApp(ResultDelegate del)
	{
		queryFriendsInAppResultDelegate = del;

		// Uses the same session check as QueryUserInfo.
		if(!FaceBookPlugin.IsSessionValid())
		{
			CallResultDelegate(ref queryFriendsInAppResultDelegate, false);
		}
		else
		{
			FaceBookPlugin.QueryFriendsInApp();
		}
	}
	
	public void FB_OnQueryFriendsResponse(string message)
	{
		bool result;
		FacebookHelper.ParseOnQueryFriendsResponseResult(message, out result);
		
		CallResultDelegate(ref queryFriendsInAppResultDelegate, result);
	}
	
	public void UploadImage(string imageName, string imageCaption, ResultDelegate del)
	{
		uploadImageResultDelegate = del;

		// Uses the same session check. The image is uploaded only when the session is valid.
		if(!FaceBookPlugin.IsSessionValid())
		{
			CallResultDelegate(ref uploadImageResultDelegate, false);
		}
		else
		{
			FaceBookPlugin.UploadImage(imageName, imageCaption);
		}
	}
	
	public void FB_OnUploadImageResponse(string message)
	{
		bool result;
		FacebookHelper.ParseOnUploadImageResponseResult(message, out result);
		
		CallResultDelegate(ref uploadImageResultDelegate, result);
	}
	
	public void ShareMessage(string name, string caption, string description, 
		string link, string picture, ResultDelegate del)
	{
		shareMessageResultDelegate = del;

		// Uses the same session check. The plugin shares without showing a dialog.
		if(!FaceBookPlugin.IsSessionValid())
		{
			CallResultDelegate(ref shareMessageResultDelegate, false);
		}
		else
		{
			FaceBookPlugin.ShareWithoutDialog(
				name,
				caption,
				description,
				link,
				picture
			);
		}
	}
	
	public void FB_OnShareWithoutDialogResponse(string message)
	{
		bool result;
		FacebookHelper.ParseOnShareWithoutDialogResponseResult(message, out result);
		
		CallResultDelegate(ref shareMessageResultDelegate, result);
	}
}
