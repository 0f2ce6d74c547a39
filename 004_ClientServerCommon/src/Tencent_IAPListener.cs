/*
 * Sends currency exchange to the pay listener. PayProduct always returns false, while
 * CanMakePayment always returns true.
 */
using UnityEngine;

public class Tencent_IAPListener : IAPListener
{
	public Tencent_IAPListener ()
	{
	}

	public override bool CanMakePayment()
	{
		return true;
	}

	public override bool PayProduct(string productID, int goodsID, int count, int callback)
	{
		return false;
	}
	
	public override bool TencentExchangeCurrency (string appName, string offerId, string appUnit, int amt1, int amt2, int amt3)
	{
		// Without a pay listener, a fixed test payment request is sent instead. Either way the
		// method returns true.
		ApplePayListener listener = GameMain.Inst.GetApplePayListener();
		if(listener != null )
		{
			listener.LaunchSaveCurrencyView(appName, offerId, appUnit, amt1, amt2, amt3);
		}
		else
		{		
		    RequestMgr.Inst.Request(new IAPPaymentTestRequest(36, 1));
		}
		
		return true;
	}
	
	public override void OnVerifyPaymentTransaction(VerifyPaymentResult result, string transactionID, int goodsID, int count)
	{
		switch(result)
		{
		// Only the success result is acted on, by requesting a currency update.
		case VerifyPaymentResult.Successed:
            RequestMgr.Inst.Request(new UpdateCurrencyRequest());
			break;
		}		
	}
}
