/// <summary>
/// Calls SellEquipment with the Guid given at construction, then this request's ID.
/// </summary>
public class SellEquipmentRequest : Request
{
	public SellEquipmentRequest(System.Guid guid)
	{
		this.guid = guid;
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.SellEquipment(guid, ID);
	}

	private System.Guid guid;
}
