/*
 * Delivers the backlog of guild chat messages returned when the player enters the guild channel.
 * The constructor turns a null list into an empty one. After the base check, Execute replays
 * messages only when the originating request reports Entered, storing each message in the cache
 * before showing it on the guild message panel.
 */
using WeldaNix.ClientClass;
using System.Collections.Generic;
using ClientServerCommon;

public class OnEnterGuildChatChannelRsp : Response
{
	private List<ChatMessage> chatMessageList;

	public OnEnterGuildChatChannelRsp(int pRqsID, List<ChatMessage> chatMessageList)
		: base(pRqsID)
	{
		this.chatMessageList = ((chatMessageList != null) ? chatMessageList : new List<ChatMessage>());
	}

	public OnEnterGuildChatChannelRsp(int pRqstID, string err)
		: base(pRqstID, err)
	{
	}

	public override bool Execute(Request request)
	{
		if (!base.Execute(request))
		{
			return false;
		}
		EnterGuildChatChannelRequest enterGuildChatChannelRequest = request as EnterGuildChatChannelRequest;
		// The null check matters only for the error constructor, which leaves the list unset.
		if (enterGuildChatChannelRequest.Entered && this.chatMessageList != null)
		{
			using (List<ChatMessage>.Enumerator enumerator = this.chatMessageList.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					ChatMessage current = enumerator.Current;
					PlayerCache.Inst.AddGuildChatMessage(current);
					GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlMessageGuild>().ShowNewMessage(current);
				}
			}
		}
		return true;
	}
}
