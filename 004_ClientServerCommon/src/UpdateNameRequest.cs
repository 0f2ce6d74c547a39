/// <summary>
/// Sends a new nickname to IBusiness.UpdateName once base.Execute succeeds.
/// </summary>
public class UpdateNameRequest : Request
{
	public UpdateNameRequest(string name)
	{
		nickName = name;
	}

    public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

        return bsn.UpdateName(nickName, ID);
	}

	private string nickName;
}
