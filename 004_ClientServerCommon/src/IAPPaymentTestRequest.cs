/// <summary>
/// Calls ApplePurchaseTest with the goods ID and count given at construction, followed by this
/// request's ID.
/// </summary>
public class IAPPaymentTestRequest : Request
{
	public IAPPaymentTestRequest(int goodsID, int count)
	{
		this.goodsID = goodsID;
		this.count = count;
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.ApplePurchaseTest(goodsID, count, ID);
	}

	private int goodsID;
	private int count;
}
