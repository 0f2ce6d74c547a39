/// <summary>
/// Hands the server's check of a store transaction to the IAP listener: verified with the goods
/// granted, already processed, or failed.
/// </summary>
public class IAPVerifyPaymentTransactionResponse : Response
{
	private string transactionID;
	private int goodsID;
	private int count;
	private IAPListener.VerifyPaymentResult result;

	public IAPVerifyPaymentTransactionResponse(int pRqstID, string transactionID, int goodsID, int count)
		: base(pRqstID)
	{
		this.transactionID = transactionID;
		this.goodsID = goodsID;
		this.count = count;
		this.result = IAPListener.VerifyPaymentResult.Successed;
	}

	public IAPVerifyPaymentTransactionResponse(int pRqstID, string transactionID, bool alreadyProcessed, string err)
		: base(pRqstID, err)
	{
		this.transactionID = transactionID;
		this.result = alreadyProcessed ? IAPListener.VerifyPaymentResult.Successed_AlreadyProcessed : IAPListener.VerifyPaymentResult.VerifyPayment_Failed;
	}

	public override bool Execute(Request request)
	{
		if (base.Execute(request) == false)
		{
			return false;
		}
		GameMain.Inst.GetIAPListener().OnVerifyPaymentTransaction(result, transactionID, goodsID, count);
		return true;
	}

	protected override void PrcErr(string pErrMsg)
	{
		// A transaction the server already granted is no error for the player.
		if (result != IAPListener.VerifyPaymentResult.Successed_AlreadyProcessed)
		{
			base.PrcErr(pErrMsg);
		}
		GameMain.Inst.GetIAPListener().OnVerifyPaymentTransaction(result, transactionID, 0, 0);
	}
}
