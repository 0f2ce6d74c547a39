/// <summary>
/// Chat reply whose Execute only passes through the base Response check's result and changes
/// nothing else.
/// </summary>
public class ChatRsp : Response
{
	public ChatRsp(int pRqsID)
		: base(pRqsID)
	{
	}

	public ChatRsp(int pRqstID, string err)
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
