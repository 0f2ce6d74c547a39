/*
 * Requests that a skill stone be added to a weapon identified by Guid, then relays the server's
 * result and callback number to the client helper.
 */
using com.weldanix.corgi.protocol;

using System;
using WeldaNix.Common;

namespace WeldaNix.ClientHelper
{
	internal class AddSkillHandler
	{
		private IClientHelper clientHelper;
		private Transmitter transmitter;

		public AddSkillHandler(IClientHelper clientHelper, Transmitter transmitter)
		{
			this.clientHelper = clientHelper;
			this.transmitter = transmitter;
		}

		//AddSkillReq
		public bool AddSkill(Guid weapon,int skillStoneID,int callback)
		{
			AddSkillReq req = new AddSkillReq();
			// The weapon Guid goes through ToByteArray, whose first three fields are
			// little-endian, and then through BigEndianTransfer.GUIDToBytes before it is sent.
			req.weapon = BigEndianTransfer.GUIDToBytes(weapon.ToByteArray());
			req.skillStoneID = skillStoneID;
			req.callback = callback;
			return transmitter.Send<AddSkillReq>(req,Protocols.P_GAME_ADD_SKILL_REQ);
		}

		//AddSkillRes
		public HandlerAction OnAddSkill(Message message)
		{
			AddSkillRes res = (AddSkillRes)message.Protocol;
			// Only the result and the callback return.
			clientHelper.OnAddSkill.Invoke(res.result,res.callback);
			return HandlerAction.TERMINAL;
		}
	}
}
