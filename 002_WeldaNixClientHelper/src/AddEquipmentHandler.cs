/*
 * Receives pushed equipment and converts each protocol Equipment entry into a client Weapon (the
 * alias at the top selects ClientClass.Weapon) before it notifies the client helper.
 */
using com.weldanix.corgi.protocol;
using WeldaNix.ClientClass;

using System.Collections.Generic;

using Weapon = WeldaNix.ClientClass.Weapon;

namespace WeldaNix.ClientHelper
{
	internal class AddEquipmentHandler
	{
		private IClientHelper clientHelper;
		private Transmitter transmitter;

		public AddEquipmentHandler(IClientHelper clientHelper, Transmitter transmitter)
		{
			this.clientHelper = clientHelper;
			this.transmitter = transmitter;
		}

		//AddEquipment
		public HandlerAction OnAddEquipment(Message message)
		{
			AddEquipment res = (AddEquipment)message.Protocol;
			List<Weapon> weapon = new List<Weapon>();
			// Every Equipment entry becomes a Weapon through fromProtobufClass, and the order is
			// preserved.
			foreach(com.weldanix.corgi.protocol.Equipment _weapon in res.equipment)
			{
				Weapon element = new Weapon();
				element.fromProtobufClass(_weapon);
				weapon.Add(element);
			}
			// The second argument is the literal 0, not a value read from the message.
			clientHelper.OnAddEquipment.Invoke(weapon,0);
			return HandlerAction.TERMINAL;
		}
	}
}
