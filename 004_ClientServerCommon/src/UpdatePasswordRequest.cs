/// <summary>
/// Sends the new password string to UpdatePassword once base.Execute succeeds.
/// </summary>
public class UpdatePasswordRequest : Request
{
	public UpdatePasswordRequest(string newPw)
	{
		passWord = newPw;
	}

    public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.UpdatePassword(passWord, ID);
	}

	private string passWord;
}
