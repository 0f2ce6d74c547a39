/*
 * Converts pushed world chat messages into client-side ChatMessage objects, using the same
 * conversion as guild chat, and notifies the client helper's world chat listener with the batch.
 */
using com.weldanix.corgi.protocol;
using System.Collections.Generic;
using WeldaNix.ClientClass;

namespace WeldaNix.ClientHelper
{
	public class AddWorldChatMessageHandler
	{
		private IClientHelper clientHelper;
		private Transmitter transmitter;

		public AddWorldChatMessageHandler(IClientHelper clientHelper, Transmitter transmitter)
		{
			this.clientHelper = clientHelper;
			this.transmitter = transmitter;
		}

		//AddWorldChatMessage
		public HandlerAction OnAddWorldChatMessage(Message message)
		{
			AddWorldChatMessage res = (AddWorldChatMessage)message.Protocol;
			// A fresh list is allocated per push.
			List<ClientClass.ChatMessage> chatMessageArray = new List<ClientClass.ChatMessage>();
			// Each protocol ChatMessage is converted through fromProtobufClass, keeping the order.
			foreach(com.weldanix.corgi.protocol.ChatMessage _chatMessage in res.chatMessage)
			{
				ClientClass.ChatMessage element = new ClientClass.ChatMessage();
				element.fromProtobufClass(_chatMessage);
				chatMessageArray.Add(element);
			}
			clientHelper.OnAddWorldChatMessage.Invoke(chatMessageArray);
			return HandlerAction.TERMINAL;
		}
	}
}
