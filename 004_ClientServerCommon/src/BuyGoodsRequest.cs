/// <summary>
/// Sends a purchase of a goods ID, count and price through IBusiness.BuyGoods once base.Execute
/// succeeds, and overrides WaitingResponse to false.
/// </summary>
public class BuyGoodsRequest : Request
{
	public BuyGoodsRequest(int goodsID, int count, int price)
	{
		this.goodsID = goodsID;
		this.count = count;
        this.price = price;
	}
	
	public override bool WaitingResponse
	{
		get
		{
			return false;
		}
	}
	
	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;
		
		return bsn.BuyGoods(goodsID, count, price, ID);
	}

	private int goodsID;
	private int count;
	private int price;
}
