/// <summary>
/// Once the base Execute check passes, hands the account ID, text, chat type and this request's ID
/// to bsn.Chat and returns its answer.
/// </summary>
public class ChatRequest : Request
{
	public ChatRequest(int accountID, string content, int chatType)
	{
		this.accountID = accountID;
		this.content = content;
		this.chatType = chatType;
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.Chat(accountID, content, chatType, ID);
	}

	private int accountID;
	private string content;
	private int chatType;
}
