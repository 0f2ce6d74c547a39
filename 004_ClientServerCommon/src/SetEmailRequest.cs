/// <summary>
/// Sends the given email string to IBusiness.setEmail once base.Execute succeeds.
/// </summary>
public class SetEmailRequest : Request
{
	public SetEmailRequest(string email)
	{
		emailPlayer = email;
	}

    public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

        return bsn.setEmail(emailPlayer, ID);
	}

	private string emailPlayer;
}
