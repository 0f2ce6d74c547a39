/*
 * Asks the server to raise the quality of one equipment item, identified by a Guid, and relays the
 * reply. UpgradeEquipmentQuality converts the Guid through BigEndianTransfer.GUIDToBytes and sends
 * it with the callback number. OnUpgradeEquipmentQuality forwards the response's result and
 * callback to clientHelper.
 */
using System;
using WeldaNix.ClientClass;
using WeldaNix.ClientHelper;
using WeldaNix.Common;

namespace WeldaNix.ClientHelper
{
    public class UpgradeEquipmentQualityHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public UpgradeEquipmentQualityHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool UpgradeEquipmentQuality(Guid guid, int callback)
        {
            com.weldanix.corgi.protocol.UpgradeEquipmentQualityReq req = new com.weldanix.corgi.protocol.UpgradeEquipmentQualityReq();
            req.callback = callback;
            // The level-upgrade request makes the same call on the same Guid.ToByteArray input, so
            // both requests carry a given item's Guid as identical bytes.
            req.guid = BigEndianTransfer.GUIDToBytes(guid.ToByteArray());
            return transmitter.Send(req, com.weldanix.corgi.protocol.Protocols.P_GAME_UPGRADE_EQUIPMENT_QUALITY_REQ);
        }

        public HandlerAction OnUpgradeEquipmentQuality(Message message)
        {
            com.weldanix.corgi.protocol.UpgradeEquipmentQualityRes res = (com.weldanix.corgi.protocol.UpgradeEquipmentQualityRes)message.Protocol;
            clientHelper.OnUpgradeEquipmentQuality(res.result, res.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
