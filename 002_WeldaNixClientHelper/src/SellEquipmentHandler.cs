/*
 * Sells a piece of equipment identified by GUID and reports the result code. SellEquipment encodes
 * the GUID with GUIDToBytes and sends it with the callback. OnSellEquipment forwards the result
 * and echoed callback to the client helper.
 */
namespace WeldaNix.ClientHelper
{
    public class SellEquipmentHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public SellEquipmentHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool SellEquipment(System.Guid guid, int callback)
        {
            com.weldanix.corgi.protocol.SellEquipmentReq request = new com.weldanix.corgi.protocol.SellEquipmentReq();
            request.callback = callback;
            // Equipment is addressed by GUID bytes after GUIDToBytes, unlike consumables and
            // facades, which use int IDs.
            request.guid = WeldaNix.Common.BigEndianTransfer.GUIDToBytes(guid.ToByteArray());
            return transmitter.Send(request, com.weldanix.corgi.protocol.Protocols.P_GAME_SELL_EQUIPMENT_REQ);
        }

        public HandlerAction OnSellEquipment(Message message)
        {
            com.weldanix.corgi.protocol.SellEquipmentRes response = (com.weldanix.corgi.protocol.SellEquipmentRes)message.Protocol;

            clientHelper.OnSellEquipment(response.result, response.callback);

            return HandlerAction.TERMINAL;
        }
    }
}
