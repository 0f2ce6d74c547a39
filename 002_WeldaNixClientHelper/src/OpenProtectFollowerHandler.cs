/*
 * Sends an OpenProtectFollowerReq carrying only a callback number. When the matching response
 * arrives, OnOpenProtectFollower forwards its result code and echoed callback to
 * IClientHelper.OnOpenProtectFollower and returns TERMINAL, so no later handler for that protocol
 * ID receives it.
 */
using System.Net.Sockets;
using WeldaNix.ClientClass;
using WeldaNix.Common;
using com.weldanix.corgi.protocol;

namespace WeldaNix.ClientHelper
{
	public class OpenProtectFollowerHandler
	{
		private IClientHelper clientHelper;
		private Transmitter transmitter;
		
		public OpenProtectFollowerHandler(IClientHelper clientHelper, Transmitter transmitter)
		{
			this.clientHelper = clientHelper;
			this.transmitter = transmitter;
		}
		
		public bool OpenProtectFollower(int callback)
		{
			OpenProtectFollowerReq protobufClass = new OpenProtectFollowerReq();
			protobufClass.callback = callback;
			return this.transmitter.Send(protobufClass, Protocols.P_GAME_OPEN_PROTECT_FOLLOWER_REQ);
		}
		
		public HandlerAction OnOpenProtectFollower(Message message)
		{
			OpenProtectFollowerRes protobufClass = (OpenProtectFollowerRes)message.Protocol;
			clientHelper.OnOpenProtectFollower(protobufClass.result, protobufClass.callback);
			return HandlerAction.TERMINAL;
		}
	}
}
