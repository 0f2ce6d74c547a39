/// <summary>
/// Calls IBusiness.AddFollowerSlot with the request ID once base Execute succeeds.
/// </summary>
public class AddFollowerSlotRequest : Request
{
	public AddFollowerSlotRequest()
	{
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.AddFollowerSlot(ID);
	}
}
