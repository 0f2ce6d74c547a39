/*
 * Shows a video ad through the plugin and hands the finish result, together with the caller's
 * data, to a delegate. CreateOnGameObject returns the component without initializing it, so
 * Initialize must be called with an app ID and secret.
 */
using UnityEngine;

public class GalviTraLisenter : MonoBehaviour, IGalviTraLisenter 
{
	public delegate void ResultDelegate(bool success, object data);
	
	private ResultDelegate displayVideoDelegate;
	private object displayVideoDelegateData;

	public GalviTraLisenter ()
	{
	}

	/// <summary>
	/// Create this instance on GameObject.
	/// </summary>
	/// <param name="gameObject">The game object that will hold the instance of this class.</param>
	public static GalviTraLisenter CreateOnGameObject(GameObject gameObject)
	{
		return gameObject.AddComponent(typeof(GalviTraLisenter)) as GalviTraLisenter;
	}
		
	/// <summary>
	/// Initialize the listener.
	/// </summary>
	public void Initialize(string appID, string secret)
	{
		// initialize plugin
		GalviTraPlugin.Initialize(appID, secret);
		
		GalviTraPlugin.ShowCrossSellButtonAtPosition(0);
		
		GalviTraPlugin.HideCrossSellButton();
	}

	/// <summary>
	/// Only one ad can be pending. A second call replaces both the delegate and its data.
	/// </summary>
	public void DisplayVideoAds(ResultDelegate del, object data)
	{
		displayVideoDelegate = del;
		displayVideoDelegateData = data;

		GalviTraPlugin.DisplayVideoAds();
	}

	public void SW_OnVideoAdFinishedResponse(string message)
	{
		Debug.Log("GalviTra_OnVideoAdFinished");
		
		bool result;
		GalviTraHelper.ParseOnVideoAdFinishedResponseResult(message, out result);
		
		// The delegate and its data are cleared after the call, so a repeated finish message does
		// nothing.
		if(displayVideoDelegate != null)
		{
			displayVideoDelegate(result, displayVideoDelegateData);
			
			displayVideoDelegate = null;
			displayVideoDelegateData = null;
		}
	}
}
