/// <summary>
/// Asks the business layer to use the consumable with this ID, tagged with this request's ID.
/// </summary>
public class UseConsumableRequest : Request
{
	public UseConsumableRequest(int consumableID)
	{
		this.consumableID = consumableID;
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.UseConsumable(consumableID, ID);
	}

	private int consumableID;
}
