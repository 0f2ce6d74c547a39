/// <summary>
/// Once the base Execute check passes, hands the point type and this request's ID to bsn.BuyPoint.
/// </summary>
public class BuyPointRequest : Request
{
	public BuyPointRequest(int pointType)
	{
		this.pointType = pointType;
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.BuyPoint(pointType, ID);
	}

	private int pointType;
}
