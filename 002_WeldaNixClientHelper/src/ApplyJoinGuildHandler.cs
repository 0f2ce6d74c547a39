/*
 * Applies to join a guild by ID and relays the reply. When the reply carries guild data, it is
 * converted into a ClientClass.Guild; otherwise null is passed.
 */
using com.weldanix.corgi.protocol;
using WeldaNix.ClientClass;

namespace WeldaNix.ClientHelper
{
	public class ApplyJoinGuildHandler
	{
		private IClientHelper clientHelper;
		private Transmitter transmitter;

		public ApplyJoinGuildHandler(IClientHelper clientHelper, Transmitter transmitter)
		{
			this.clientHelper = clientHelper;
			this.transmitter = transmitter;
		}

		//ApplyJoinGuildReq
		public bool ApplyJoinGuild(int guildID,int callback)
		{
			ApplyJoinGuildReq req = new ApplyJoinGuildReq();
			req.callback = callback;
			req.guildID = guildID;
			// Returns whatever Send reports.
			return transmitter.Send<ApplyJoinGuildReq>(req,Protocols.P_GAME_APPLY_JOIN_GUILD_REQ);
		}

		//ApplyJoinGuildRes
		public HandlerAction OnApplyJoinGuild(Message message)
		{
			ApplyJoinGuildRes res = (ApplyJoinGuildRes)message.Protocol;
			ClientClass.Guild guild = null;
			// Conversion depends only on whether the guild is present, not on the result code, so
			// a failed result can still arrive with a guild.
			if (null != res.guild)
			{
				guild = new ClientClass.Guild();
				guild.FromProtoBufClass(res.guild);
			}
			clientHelper.OnApplyJoinGuild.Invoke(res.result,guild,res.callback);
			return HandlerAction.TERMINAL;
		}
	}
}
