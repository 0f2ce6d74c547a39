/// <summary>
/// Calls SellConsumable with the consumable ID from the constructor and this request's ID.
/// </summary>
public class SellConsumableRequest : Request
{
	public SellConsumableRequest(int consumableID)
	{
		this.consumableID = consumableID;
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.SellConsumable(consumableID, ID);
	}

	private int consumableID;
}
