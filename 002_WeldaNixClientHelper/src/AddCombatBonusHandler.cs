/*
 * Sends add-combat-bonus requests and relays their responses. AddCombatBonus packs the bonus, the
 * skill stone and the callback into a request, and OnAddCombatBonus hands the server's echoed
 * values back through the client helper.
 */
using com.weldanix.corgi.protocol;

namespace WeldaNix.ClientHelper
{
	internal class AddCombatBonusHandler
	{
		private IClientHelper clientHelper;
		private Transmitter transmitter;

		public AddCombatBonusHandler(IClientHelper clientHelper, Transmitter transmitter)
		{
			this.clientHelper = clientHelper;
			this.transmitter = transmitter;
		}

		//AddCombatBonusReq
		public bool AddCombatBonus(int bonus,int skillStone,int callback)
		{
			AddCombatBonusReq req = new AddCombatBonusReq();
			req.bonus = bonus;
			req.skillStone = skillStone;
			req.callback = callback;
			// Returns whatever Send reports, so false reaches the caller directly.
			return transmitter.Send<AddCombatBonusReq>(req,Protocols.P_GAME_ADD_COMBAT_BONUS_REQ);
		}

		//AddCombatBonusRes
		public HandlerAction OnAddCombatBonus(Message message)
		{
			AddCombatBonusRes res = (AddCombatBonusRes)message.Protocol;
			// Forwards the bonus and skill stone values from the reply, not the ones that were
			// sent.
			clientHelper.OnAddCombatBonus.Invoke(res.result,res.bonus,res.skillStone,res.callback);
			return HandlerAction.TERMINAL;
		}
	}
}
