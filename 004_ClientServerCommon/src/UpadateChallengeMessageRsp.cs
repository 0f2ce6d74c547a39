/// <summary>
/// Challenge message update reply; Execute only relays the base Response check's result and changes
/// nothing locally.
/// </summary>
public class UpadateChallengeMessageRsp : Response
{
	public UpadateChallengeMessageRsp(int pRqsID)
		: base(pRqsID)
	{
	}

	public UpadateChallengeMessageRsp(int pRqstID, string err)
		: base(pRqstID, err)
	{
	}

	public override bool Execute(Request request)
	{
		if (!base.Execute(request))
		{
			return false;
		}
		return true;
	}
}
