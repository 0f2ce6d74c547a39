/*
 * Delivers the backlog of world chat messages returned when the player enters the world channel.
 * The constructor turns a null list into an empty one. After the base check, Execute replays
 * messages only when the originating request reports Entered, storing each message in the cache
 * before showing it on the world message panel.
 */
using WeldaNix.ClientClass;
using System.Collections.Generic;
using ClientServerCommon;

public class EnterWorldChatChannelRsp : Response
{
	private List<ChatMessage> chatMessageList;

	public EnterWorldChatChannelRsp(int pRqsID, List<ChatMessage> chatMessageList)
		: base(pRqsID)
	{
		this.chatMessageList = ((chatMessageList != null) ? chatMessageList : new List<ChatMessage>());
	}

	public EnterWorldChatChannelRsp(int pRqstID, string err)
		: base(pRqstID, err)
	{
	}

	public override bool Execute(Request request)
	{
		if (!base.Execute(request))
		{
			return false;
		}
		EnterWorldChatChannelRequest enterWorldChatChannelRequest = request as EnterWorldChatChannelRequest;
		// The null check matters only for the error constructor, which leaves the list unset.
		if (enterWorldChatChannelRequest.Entered && this.chatMessageList != null)
		{
			using (List<ChatMessage>.Enumerator enumerator = this.chatMessageList.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					ChatMessage current = enumerator.Current;
					PlayerCache.Inst.AddWorldChatMessage(current);
					GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlMessageWorld>().ShowNewMessage(current);
				}
			}
		}
		return true;
	}
}
