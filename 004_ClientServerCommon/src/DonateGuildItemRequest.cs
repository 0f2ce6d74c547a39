/// <summary>
/// Donates a count of one item to the guild through IBusiness.DonateItemToUnion, and stops if the
/// base Request check fails.
/// </summary>
public class DonateGuildItemRequest : Request
{
	public DonateGuildItemRequest(int itemID, int itemCount)
	{
		this.itemID = itemID;
		this.itemCount = itemCount;
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.DonateItemToUnion(itemID, itemCount, ID);
	}

	private int itemID;
	private int itemCount;
}
