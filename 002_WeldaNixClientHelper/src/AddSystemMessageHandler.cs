/*
 * Converts pushed system messages from their protocol form into ClientClass.SystemMessage objects
 * and delivers them as one list to the client helper.
 */
using com.weldanix.corgi.protocol;
using System.Collections.Generic;
using WeldaNix.ClientClass;

namespace WeldaNix.ClientHelper
{
	public class AddSystemMessageHandler
	{
		private IClientHelper clientHelper;
		private Transmitter transmitter;

		public AddSystemMessageHandler(IClientHelper clientHelper, Transmitter transmitter)
		{
			this.clientHelper = clientHelper;
			this.transmitter = transmitter;
		}

		//AddSystemMessage
		public HandlerAction OnAddSystemMessage(Message message)
		{
			AddSystemMessage res = (AddSystemMessage)message.Protocol;
			// A new list is created for every incoming message.
			List<ClientClass.SystemMessage> systemMessage = new List<ClientClass.SystemMessage>();
			// The conversion keeps arrival order. An empty repeated field results in an empty list
			// being passed on.
			foreach(com.weldanix.corgi.protocol.SystemMessage _systemMessage in res.systemMessage)
			{
				ClientClass.SystemMessage element = new ClientClass.SystemMessage();
				element.fromProtobufClass(_systemMessage);
				systemMessage.Add(element);
			}
			clientHelper.OnAddSystemMessage.Invoke(systemMessage);
			return HandlerAction.TERMINAL;
		}
	}
}
