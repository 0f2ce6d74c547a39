/*
 * Converts pushed guild chat messages into client-side ChatMessage objects and hands the whole
 * batch to the client helper's guild chat listener in one call.
 */
using com.weldanix.corgi.protocol;
using System.Collections.Generic;
using WeldaNix.ClientClass;

namespace WeldaNix.ClientHelper
{
	public class AddGuildChatMessageHandler
	{
		private IClientHelper clientHelper;
		private Transmitter transmitter;

		public AddGuildChatMessageHandler(IClientHelper clientHelper, Transmitter transmitter)
		{
			this.clientHelper = clientHelper;
			this.transmitter = transmitter;
		}

		//AddGuildChatMessage
		public HandlerAction OnAddGuildChatMessage(Message message)
		{
			AddGuildChatMessage res = (AddGuildChatMessage)message.Protocol;
			// A fresh list is made per message, so listeners receive a new collection each time.
			List<ClientClass.ChatMessage> chatMessage = new List<ClientClass.ChatMessage>();
			// Each entry is converted in arrival order. An empty repeated field gives an empty
			// list.
			foreach(com.weldanix.corgi.protocol.ChatMessage _chatMessage in res.chatMessage)
			{
				ClientClass.ChatMessage element = new ClientClass.ChatMessage();
				element.fromProtobufClass(_chatMessage);
				chatMessage.Add(element);
			}
			clientHelper.OnAddGuildChatMessage.Invoke(chatMessage);
			return HandlerAction.TERMINAL;
		}
	}
}
