/*
 * Converts pushed combat messages from their protocol form into client-side CombatMessage objects
 * and delivers them to the client helper as a single list.
 */
using com.weldanix.corgi.protocol;
using System.Collections.Generic;
using WeldaNix.ClientClass;

namespace WeldaNix.ClientHelper
{
	public class AddCombatMessageHandler
	{
		private IClientHelper clientHelper;
		private Transmitter transmitter;

		public AddCombatMessageHandler(IClientHelper clientHelper, Transmitter transmitter)
		{
			this.clientHelper = clientHelper;
			this.transmitter = transmitter;
		}

		//AddCombatMessage
		public HandlerAction OnAddCombatMessage(Message message)
		{
			AddCombatMessage res = (AddCombatMessage)message.Protocol;
			// A new list is built on every push, so listeners receive a fresh collection each
			// time.
			List<ClientClass.CombatMessage> combatMessage = new List<ClientClass.CombatMessage>();
			// Elements are converted one by one in arrival order. An empty repeated field yields
			// an empty list.
			foreach(com.weldanix.corgi.protocol.CombatMessage _combatMessage in res.combatMessage)
			{
				ClientClass.CombatMessage element = new ClientClass.CombatMessage();
				element.FromProtoBufClass(_combatMessage);
				combatMessage.Add(element);
			}
			clientHelper.OnAddCombatMessage.Invoke(combatMessage);
			return HandlerAction.TERMINAL;
		}
	}
}
