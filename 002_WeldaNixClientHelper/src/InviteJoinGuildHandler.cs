/*
 * Invites another avatar to the guild and relays the server's answer. InviteJoinGuild puts the
 * avatar ID in invitedAvatarID alongside the callback number. The response handler passes the
 * result code and echoed callback to IClientHelper.OnInviteJoinGuild and ends the handler chain.
 */
using System.Net.Sockets;
using WeldaNix.ClientClass;
using WeldaNix.Common;
using com.weldanix.corgi.protocol;

namespace WeldaNix.ClientHelper
{
	public class InviteJoinGuildHandler 
	{
		private IClientHelper clientHelper;
		private Transmitter transmitter;
		
		public InviteJoinGuildHandler(IClientHelper clientHelper, Transmitter transmitter)
		{
			this.clientHelper = clientHelper;
			this.transmitter = transmitter;
		}
		
		public bool InviteJoinGuild(int avatarID, int callback)
		{
			InviteJoinGuildReq protobufClass = new InviteJoinGuildReq();
			protobufClass.callback = callback;
			protobufClass.invitedAvatarID = avatarID;
			return this.transmitter.Send(protobufClass, Protocols.P_GAME_INVITE_JOIN_GUILD_REQ);
		}
		
		public HandlerAction OnInviteJoinGuild(Message message)
		{
			InviteJoinGuildRes protobufClass = (InviteJoinGuildRes)message.Protocol;
			clientHelper.OnInviteJoinGuild(protobufClass.result, protobufClass.callback);
			return HandlerAction.TERMINAL;
		}
	}
}
