/// <summary>
/// Asks the business layer to upgrade the level of the equipment with this Guid, under this
/// request's ID.
/// </summary>
public class UpgradeEquipmentLevelRequest : Request
{
	public UpgradeEquipmentLevelRequest(System.Guid guid)
	{
		this.guid = guid;
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.UpgradeEquipmentLevel(guid, ID);
	}

	private System.Guid guid;
}
