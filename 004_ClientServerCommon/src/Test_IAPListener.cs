/*
 * Fakes purchases through a test payment request. It allows one pending payment at a time and
 * holds that payment's callback in payProductCallback.
 */
using UnityEngine;

public class Test_IAPListener : IAPListener
{
	/// <summary>
	/// A value of 0 means no payment is pending.
	/// </summary>
	private int payProductCallback = 0;
	
	public Test_IAPListener ()
	{
	}
	
	public override bool CanMakePayment ()
	{
		return true;
	}

	public override bool PayProduct(string productID, int goodsID, int count, int callback)
	{
		if(payProductCallback != 0)
		{
			Debug.LogError("Only one payment can be maked at the sametile.");
			return false;
		}
		
	    // The callback is stored only when the request is accepted. A rejected request leaves the
	    // listener free for another payment.
	    bool result = RequestMgr.Inst.Request(new IAPPaymentTestRequest(goodsID, count));
		if(result)
		{
			payProductCallback = callback;
		}
			
		return result;
	}

	public override bool TencentExchangeCurrency (string appName, string offerId, string appUnit, int amt1, int amt2, int amt3)
	{
		return false;
	}
	
	public override void OnVerifyPaymentTransaction(VerifyPaymentResult result, string transactionID, int goodsID, int count)
	{
		switch(result)
		{
		case VerifyPaymentResult.Successed:
            // Every final outcome answers the stored callback and resets it to 0. The
            // already-processed result leaves the pending payment as it is.
            RequestMgr.Inst.Response(new IAPPaymentResponse(this.payProductCallback, goodsID, count));
			this.payProductCallback = 0;
			break;
		case VerifyPaymentResult.Successed_AlreadyProcessed:
			break;
		case VerifyPaymentResult.Payment_Failed:
            RequestMgr.Inst.Response(new IAPPaymentResponse(this.payProductCallback, "Payment failed!"));
			this.payProductCallback = 0;
			break;
		case VerifyPaymentResult.VerifyPayment_Failed:
            RequestMgr.Inst.Response(new IAPPaymentResponse(this.payProductCallback, "VerifyPayment failed!"));
			this.payProductCallback = 0;
			break;
		}		
	}
}
