/// <summary>
/// Answers an IAPPaymentRequest once the IAP listener has the payment's verification. On success
/// the balance is synchronised with the server and the purchase dialog is told.
/// </summary>
public class IAPPaymentResponse : Response
{
	public IAPPaymentResponse(int pRqstID, int goodsID, int count)
		: base(pRqstID)
	{
	}

	public IAPPaymentResponse(int pRqstID, string err)
		: base(pRqstID, err)
	{
	}

	public override bool Execute(Request request)
	{
		if (base.Execute(request) == false)
		{
			return false;
		}

		RequestMgr.Inst.Request(new UpdateCurrencyRequest());
		if (GameMain.Inst.GetSysModule<SysUIEnv>().IsUIModuleLoaded(typeof(UIDlgPurchaseExchange)))
		{
			GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgPurchaseExchange>().OnPurchaseItemResult(true);
		}
		return true;
	}
}
