/*
 * Opens the pay plugin's save-currency, save-account and user-center views, each in two steps. A
 * public Launch method packs its six arguments into a list and sends a sig-exchange request for
 * the type-A sig, naming a private Do method as the callback. When the exchange finishes, that
 * callback unpacks the list by position and reads the current user info, the type-A sig and the
 * channel ID from the login plugin. It then opens the view with them. A separate callback asks for
 * a currency update after a payment succeeds.
 */
using UnityEngine;
using System.Collections.Generic;
using ClientServerCommon;

public class ApplePayListener : MonoBehaviour, IApplePayLisenter 
{
	public ApplePayListener ()
	{
	}
	
	/// <summary>
	/// Create this instance on GameObject.
	/// </summary>
	/// <param name="gameObject">The game object that will hold the instance of this class.</param>
	public static void CreateOnGameObject(GameObject gameObject)
	{
		ApplePayListener listener = gameObject.AddComponent(typeof(ApplePayListener)) as ApplePayListener;
		listener.Initialize();
	}
		
	/// <summary>
	/// Initialize the listener.
	/// </summary>
	public void Initialize()
	{
		// initialize plugin
		ApplePayPlugin.Initialize();
	}

	/// <summary>
	/// The six values travel through the request as one object. Their order here must match the
	/// indexes that DoLaunchSaveCurrencyView reads back.
	/// </summary>
	public void LaunchSaveCurrencyView(string appName, string offerId, string appUnit, int amt1, int amt2, int amt3)
	{
		// exchange sig
		List<object> userDataList = new List<object>();
		userDataList.Add(appName);
		userDataList.Add(offerId);
		userDataList.Add(appUnit);
		userDataList.Add(amt1);
		userDataList.Add(amt2);
		userDataList.Add(amt3);
        RequestMgr.Inst.Request(new QQExchangeSigRequest((int)AppleJuicePlugin.AJSigInfo.SigType.SigTypeA, 
			DoLaunchSaveCurrencyView,
			userDataList));
	}

	/// <summary>
	/// Runs when the sig exchange completes. A false result ends it at once, so no view opens and
	/// the caller is not told.
	/// </summary>
	private void DoLaunchSaveCurrencyView(bool result, object data)
	{
		if(!result)
			return;
		
		List<object> userDataList = data as List<object>;
		
		string appName = userDataList[0] as string;
		string offerId = userDataList[1] as string;
		string appUnit = userDataList[2] as string;
		// These casts unbox by position. Indexes 3 to 5 must hold boxed ints, or the cast throws
		// InvalidCastException.
		int amt1 = (int)userDataList[3];
		int amt2 = (int)userDataList[4];
		int amt3 = (int)userDataList[5];

		AppleJuicePlugin.AJUserInfo userInfo = new AppleJuicePlugin.AJUserInfo();
		// The user info and the type-A sig are read after the exchange, so the view gets the
		// exchanged sig. If either one is missing, the view is not opened.
		if(!AppleJuicePlugin.GetCurrentUserInfo(userInfo))
			return;
		
		AppleJuicePlugin.AJSigInfo sig = new AppleJuicePlugin.AJSigInfo();
		if(!AppleJuicePlugin.GetCurrentUserSigInfo((int)AppleJuicePlugin.AJSigInfo.SigType.SigTypeA, sig))
			return;
		
		uint channelID = AppleJuicePlugin.GetChannelID();
		
		// The sig string and the user's uin are placed between appName and offerId. The three
		// amounts are passed through unchanged.
		ApplePayPlugin.LaunchSaveCurrencyView(appName, sig.sig, userInfo.uin, offerId, appUnit,
			channelID, amt1, amt2, amt3);
	}
	
	/// <summary>
	/// Packs the values in the same order as LaunchSaveCurrencyView. Only the callback differs.
	/// </summary>
	public void LaunchSaveAccountView(string appName, string offerId, string appUnit, int amt1, int amt2, int amt3)
	{
		// exchange sig
		List<object> userDataList = new List<object>();
		userDataList.Add(appName);
		userDataList.Add(offerId);
		userDataList.Add(appUnit);
		userDataList.Add(amt1);
		userDataList.Add(amt2);
		userDataList.Add(amt3);
        RequestMgr.Inst.Request(new QQExchangeSigRequest((int)AppleJuicePlugin.AJSigInfo.SigType.SigTypeA, 
			DoLaunchSaveAccountView,
			userDataList));
	}

	/// <summary>
	/// Unpacks and checks the values just as DoLaunchSaveCurrencyView does, then opens the account
	/// view.
	/// </summary>
	private void DoLaunchSaveAccountView(bool result, object data)
	{
		if(!result)
			return;
		
		List<object> userDataList = data as List<object>;
		
		string appName = userDataList[0] as string;
		string offerId = userDataList[1] as string;
		string appUnit = userDataList[2] as string;
		int amt1 = (int)userDataList[3];
		int amt2 = (int)userDataList[4];
		int amt3 = (int)userDataList[5];

		AppleJuicePlugin.AJUserInfo userInfo = new AppleJuicePlugin.AJUserInfo();
		if(!AppleJuicePlugin.GetCurrentUserInfo(userInfo))
			return;
		
		AppleJuicePlugin.AJSigInfo sig = new AppleJuicePlugin.AJSigInfo();
		if(!AppleJuicePlugin.GetCurrentUserSigInfo((int)AppleJuicePlugin.AJSigInfo.SigType.SigTypeA, sig))
			return;
		
		uint channelID = AppleJuicePlugin.GetChannelID();
		
		ApplePayPlugin.LaunchSaveAccountView(appName, sig.sig, userInfo.uin, offerId, appUnit,
			channelID, amt1, amt2, amt3);
	}
	
	/// <summary>
	/// Packs the values in the same order as the other two Launch methods, with
	/// DoLaunchUserCenterView as the callback.
	/// </summary>
	public void LaunchUserCenterView(string appName, string offerId, string appUnit, int amt1, int amt2, int amt3)
	{
		// exchange sig
		List<object> userDataList = new List<object>();
		userDataList.Add(appName);
		userDataList.Add(offerId);
		userDataList.Add(appUnit);
		userDataList.Add(amt1);
		userDataList.Add(amt2);
		userDataList.Add(amt3);
		RequestMgr.Inst.Request(new QQExchangeSigRequest((int)AppleJuicePlugin.AJSigInfo.SigType.SigTypeA, 
			DoLaunchUserCenterView, 
			userDataList));
	}

	/// <summary>
	/// Applies the same unpacking and checks, then opens the user-center view.
	/// </summary>
	private void DoLaunchUserCenterView(bool result, object data)
	{
		if(!result)
			return;
		
		List<object> userDataList = data as List<object>;
		
		string appName = userDataList[0] as string;
		string offerId = userDataList[1] as string;
		string appUnit = userDataList[2] as string;
		int amt1 = (int)userDataList[3];
		int amt2 = (int)userDataList[4];
		int amt3 = (int)userDataList[5];

		AppleJuicePlugin.AJUserInfo userInfo = new AppleJuicePlugin.AJUserInfo();
		if(!AppleJuicePlugin.GetCurrentUserInfo(userInfo))
			return;
		
		AppleJuicePlugin.AJSigInfo sig = new AppleJuicePlugin.AJSigInfo();
		if(!AppleJuicePlugin.GetCurrentUserSigInfo((int)AppleJuicePlugin.AJSigInfo.SigType.SigTypeA, sig))
			return;
		
		uint channelID = AppleJuicePlugin.GetChannelID();
		
		ApplePayPlugin.LaunchUserCenterView(appName, sig.sig, userInfo.uin, offerId, appUnit,
			channelID, amt1, amt2, amt3);
	}
	
	public void OnPayGameServiceResponse(string message)
	{
		int amt;
		int newCount;
		bool bSucceeded = false;
		// amt and newCount are parsed but never read here. Nothing happens when parsing fails or
		// the payment did not succeed.
		if(ApplePayHelper.ParsePayGameServiceResponse(message, out bSucceeded, out amt, out newCount))
		{
			if(bSucceeded)
			{
				// save currency successfully, now tell the Android service to get currency in order to check.
			    RequestMgr.Inst.Request(new UpdateCurrencyRequest());
			}
		}
	}
}
