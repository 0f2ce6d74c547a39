/// <summary>
/// Submits a referrer code string through IBusiness once base.Execute succeeds.
/// </summary>
public class SetReferrerCodeRequest : Request
{
	public SetReferrerCodeRequest(string code)
	{
		codePlayer = code;
	}

    public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

        return bsn.SetReferrerCode(codePlayer, ID);
	}

	private string codePlayer;
}
