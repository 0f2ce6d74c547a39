/*
 * Sends an InheritEquipmentReq naming two equipment items by Guid and reports the server's result.
 * The response handler passes only the result code and the echoed callback to
 * IClientHelper.OnInheritEquipment.
 */
using System;
using System.Net.Sockets;
using WeldaNix.ClientClass;
using WeldaNix.Common;
using com.weldanix.corgi.protocol;

namespace WeldaNix.ClientHelper
{
	public class InheritEquipmentHandler
	{
		private IClientHelper clientHelper;
		private Transmitter transmitter;
		
		public InheritEquipmentHandler(IClientHelper clientHelper, Transmitter transmitter)
		{
			this.clientHelper = clientHelper;
			this.transmitter = transmitter;
		}
		
		public bool InheritEquipment(Guid inheritGuid, Guid beInheritGuid, int callback)
		{
			InheritEquipmentReq protobufClass = new InheritEquipmentReq();
			
			protobufClass.callback = callback;
			// Guid.ToByteArray stores its first three fields little-endian, so both IDs go through
			// BigEndianTransfer.GUIDToBytes before they are put on the request.
			protobufClass.inheritGuid = BigEndianTransfer.GUIDToBytes(inheritGuid.ToByteArray());
			protobufClass.beInheritGuid = BigEndianTransfer.GUIDToBytes(beInheritGuid.ToByteArray());
			
			return this.transmitter.Send(protobufClass, Protocols.P_GAME_INHERITE_EQUIPMENT_REQ);
		}
		
		public HandlerAction OnInheritEquipment(Message message)
		{
			InheritEquipmentRes protobufClass = (InheritEquipmentRes)message.Protocol;
			
			clientHelper.OnInheritEquipment(protobufClass.result, protobufClass.callback);
			
			return HandlerAction.TERMINAL;
		}
	}
}
