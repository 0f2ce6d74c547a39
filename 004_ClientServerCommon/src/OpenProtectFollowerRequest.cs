/// <summary>
/// Calls OpenProtectFollower with its ID once the base Execute returns true.
/// </summary>
public class OpenProtectFollowerRequest : Request
{
	public OpenProtectFollowerRequest()
	{
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.OpenProtectFollower(ID);
	}
}
