/// <summary>
/// Asks the business layer to upgrade the quality of the equipment with this Guid, under this
/// request's ID.
/// </summary>
public class UpgradeEquipmentQualityRequest : Request
{
	public UpgradeEquipmentQualityRequest(System.Guid guid)
	{
		this.guid = guid;
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.UpgradeEquipmentQuality(guid, ID);
	}

	private System.Guid guid;
}
