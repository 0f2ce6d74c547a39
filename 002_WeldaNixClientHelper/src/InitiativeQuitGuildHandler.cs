/*
 * Sends an InitiativeQuitGuildReq carrying only a callback number, then forwards the response's
 * result code and echoed callback to IClientHelper.OnInitiativeQuitGuild.
 */
using System.Net.Sockets;
using WeldaNix.ClientClass;
using WeldaNix.Common;
using com.weldanix.corgi.protocol;

namespace WeldaNix.ClientHelper
{
	public class InitiativeQuitGuildHandler 
	{
		private IClientHelper clientHelper;
		private Transmitter transmitter;
		
		public InitiativeQuitGuildHandler(IClientHelper clientHelper, Transmitter transmitter)
		{
			this.clientHelper = clientHelper;
			this.transmitter = transmitter;
		}
		
		public bool InitiativeQuitGuild(int callback)
		{
			InitiativeQuitGuildReq protobufClass = new InitiativeQuitGuildReq();
			protobufClass.callback = callback;
			return this.transmitter.Send(protobufClass, Protocols.P_GAME_INITIATIVE_QUIT_GUILD_REQ);
		}
		
		public HandlerAction OnInitiativeQuitGuild(Message message)
		{
			InitiativeQuitGuildRes protobufClass = (InitiativeQuitGuildRes)message.Protocol;
			clientHelper.OnInitiativeQuitGuild(protobufClass.result, protobufClass.callback);
			// TERMINAL ends the handler chain for this message.
			return HandlerAction.TERMINAL;
		}
	}
}
