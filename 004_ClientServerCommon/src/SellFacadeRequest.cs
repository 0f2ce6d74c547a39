/// <summary>
/// Calls SellFacade with the facade ID from the constructor and this request's ID.
/// </summary>
public class SellFacadeRequest : Request
{
	public SellFacadeRequest(int facadeID)
	{
		this.facadeID = facadeID;
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.SellFacade(facadeID, ID);
	}

	private int facadeID;
}
