/*
 * Chooses a proficiency type and relays the reply. The reply's equipment entries are converted
 * into client Weapon objects (aliased to ClientClass.Weapon), and its avatar property is converted
 * when present. Both are passed with the result and the callback to the client helper.
 */
using com.weldanix.corgi.protocol;
using System.Collections.Generic;
using WeldaNix.Common;
using WeldaNix.ClientClass;

using Weapon = WeldaNix.ClientClass.Weapon;

namespace WeldaNix.ClientHelper
{
	public class ChooseProficientHandler
	{
		private IClientHelper clientHelper;
		private Transmitter transmitter;

		public ChooseProficientHandler(IClientHelper clientHelper, Transmitter transmitter)
		{
			this.clientHelper = clientHelper;
			this.transmitter = transmitter;
		}

		//ChooseProficientReq
		public bool ChooseProficient(int proficientType,int callback)
		{
			// A debug line is logged before the request is built, on every call.
			Logger.DebugInfo("call ChooseProficient");

			ChooseProficientReq req = new ChooseProficientReq();
			req.callback = callback;
			req.proficientType = proficientType;
			// Returns Send's result unchanged.
			return transmitter.Send<ChooseProficientReq>(req,Protocols.P_GAME_CHOOSE_PROFICIENT_REQ);
		}

		//ChooseProficientRes
		public HandlerAction OnChooseProficient(Message message)
		{
			ChooseProficientRes res = (ChooseProficientRes)message.Protocol;
			List<Weapon> weapon = new List<Weapon>();
			// Each Equipment entry becomes a Weapon in order. An empty field yields an empty list,
			// never null.
			foreach(com.weldanix.corgi.protocol.Equipment _weapon in res.equipment)
			{
				Weapon element = new Weapon();
				element.fromProtobufClass(_weapon);
				weapon.Add(element);
			}
			ClientClass.AvatarProperty avatarProperty = null;
			// When the reply has no avatar property, listeners get null instead of an empty
			// object. Conversion happens whenever the property is present, regardless of the
			// result.
			if (null != res.avatarProperty)
			{
				avatarProperty = new ClientClass.AvatarProperty();
				avatarProperty.fromProtobufClass(res.avatarProperty);
			}
			clientHelper.OnChooseProficient.Invoke(res.result,weapon,avatarProperty,res.callback);
			return HandlerAction.TERMINAL;
		}
	}
}
