/*
 * Requests the guild monster reward and delivers the reply to the client helper. The outgoing
 * request carries only a callback number. The response handler turns the optional guild combat
 * data into a client-side Guild and passes it, with the result, the reward items and the echoed
 * callback, to IClientHelper.OnGetGuildMonsterReward.
 */
using System.Net.Sockets;
using WeldaNix.ClientClass;
using WeldaNix.Common;
using com.weldanix.corgi.protocol;

namespace WeldaNix.ClientHelper
{
	public class GetGuildMonsterRewardHandler
	{
		private IClientHelper clientHelper;
		private Transmitter transmitter;

		public GetGuildMonsterRewardHandler(IClientHelper clientHelper, Transmitter transmitter)
		{
			this.clientHelper = clientHelper;
			this.transmitter = transmitter;
		}

		public bool GetGuildMonsterReward(int callback)
		{
			GetGuildMonsterRewardReq protobufClass = new GetGuildMonsterRewardReq();
			protobufClass.callback = callback;
			return this.transmitter.Send(protobufClass, Protocols.P_GAME_GET_GUILD_MONSTERREWARD_REQ);
			
		}
		
		public HandlerAction OnGetGuildMonsterReward(Message message)
		{
			GetGuildMonsterRewardRes protobufClass = (GetGuildMonsterRewardRes)message.Protocol;
			// Stays null when the response carries no guildCombat, so OnGetGuildMonsterReward must
			// accept a null guild.
			WeldaNix.ClientClass.Guild guild = null;
			if (protobufClass.guildCombat != null)
			{
				guild = new WeldaNix.ClientClass.Guild();
				guild.FromProtoBufClass(protobufClass.guildCombat);
			}
			// rewardItems is passed on as the protobuf collection, with no conversion.
			clientHelper.OnGetGuildMonsterReward(protobufClass.result, protobufClass.rewardItems, guild, protobufClass.callback);
			return HandlerAction.TERMINAL;
		}
	}
}
