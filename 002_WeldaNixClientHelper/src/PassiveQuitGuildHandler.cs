/*
 * Sends a PassiveQuitGuildReq naming a target avatarID and a callback number, then relays the
 * response's result code and echoed callback to IClientHelper.OnPassiveQuitGuild.
 */
using System.Net.Sockets;
using WeldaNix.ClientClass;
using WeldaNix.Common;
using com.weldanix.corgi.protocol;

namespace WeldaNix.ClientHelper
{
	public class PassiveQuitGuildHandler 
	{
		private IClientHelper clientHelper;
		private Transmitter transmitter;

		public PassiveQuitGuildHandler(IClientHelper clientHelper, Transmitter transmitter)
		{
			this.clientHelper = clientHelper;
			this.transmitter = transmitter;
		}
		
		public bool PassiveQuitGuild(int avatarID, int callback)
		{
			PassiveQuitGuildReq protobufClass = new PassiveQuitGuildReq();
			protobufClass.callback = callback;
			protobufClass.avatarID = avatarID;
			return this.transmitter.Send(protobufClass, Protocols.P_GAME_PASSIVE_QUIT_GUILD_REQ);
		}
		
		/// <summary>
		/// 返回协议.
		/// </summary>
		public HandlerAction OnPassiveQuitGuild(Message message)
		{
			PassiveQuitGuildRes protobufClass = (PassiveQuitGuildRes)message.Protocol;
			// The reply passes on no avatar ID, only the result and callback, so the callback
			// number is what ties a reply back to its request.
			clientHelper.OnPassiveQuitGuild(protobufClass.result, protobufClass.callback);
			return HandlerAction.TERMINAL;
		}
		
	}
}
