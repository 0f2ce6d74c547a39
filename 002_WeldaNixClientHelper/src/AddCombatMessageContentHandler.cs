/*
 * Attaches text content to a combat message identified by a Guid, then relays the server's result
 * and callback number to the client helper.
 */
using com.weldanix.corgi.protocol;
using System;
using WeldaNix.Common;

namespace WeldaNix.ClientHelper
{
	public class AddCombatMessageContentHandler
	{
		private IClientHelper clientHelper;
		private Transmitter transmitter;

		public AddCombatMessageContentHandler(IClientHelper clientHelper, Transmitter transmitter)
		{
			this.clientHelper = clientHelper;
			this.transmitter = transmitter;
		}

		//AddCombatMessageContentReq
		public bool AddCombatMessageContent(Guid guid,string content,int callback)
		{
			AddCombatMessageContentReq req = new AddCombatMessageContentReq();
			// Guid.ToByteArray stores the first three Guid fields little-endian, and the bytes
			// pass through BigEndianTransfer.GUIDToBytes before they go into the request.
			req.guid = BigEndianTransfer.GUIDToBytes(guid.ToByteArray());
			req.content = content;
			req.callback = callback;
			return transmitter.Send<AddCombatMessageContentReq>(req,Protocols.P_GAME_ADD_COMBAT_MESSAGE_CONTENT_REQ);
		}

		//AddCombatMessageContentRes
		public HandlerAction OnAddCombatMessageContent(Message message)
		{
			AddCombatMessageContentRes res = (AddCombatMessageContentRes)message.Protocol;
			// Only the result code and the callback come back; the reply carries no content.
			clientHelper.OnAddCombatMessageContent.Invoke(res.result,res.callback);
			return HandlerAction.TERMINAL;
		}
	}
}
