/// <summary>
/// Starts an in-app purchase through GameMain's IAP listener rather than IBusiness, passing product
/// ID, goods ID, count and request ID.
/// </summary>
public class IAPPaymentRequest : Request
{
	public IAPPaymentRequest(string productID, int goodsID, int count)
	{
		this.productID = productID;
		this.goodsID = goodsID;
		this.count = count;
	}
	
	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;
		
        return GameMain.Inst.GetIAPListener().PayProduct(productID, goodsID, count, ID);
	}
	
	private string productID;
	private int goodsID;
	private int count;
}
