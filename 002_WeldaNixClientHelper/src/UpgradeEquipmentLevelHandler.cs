/*
 * Asks the server to raise the level of one equipment item, identified by a Guid, and relays the
 * reply. UpgradeEquipmentLevel turns the Guid into bytes through BigEndianTransfer.GUIDToBytes,
 * then sends them with the callback number. OnUpgradeEquipmentLevel forwards the response's result
 * and callback to clientHelper.
 */
using System;
using WeldaNix.ClientClass;
using WeldaNix.ClientHelper;
using WeldaNix.Common;

namespace WeldaNix.ClientHelper
{
    public class UpgradeEquipmentLevelHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public UpgradeEquipmentLevelHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool UpgradeEquipmentLevel(Guid guid, int callback)
        {
            com.weldanix.corgi.protocol.UpgradeEquipmentLevelReq req = new com.weldanix.corgi.protocol.UpgradeEquipmentLevelReq();
            req.callback = callback;
            // Guid.ToByteArray stores its first three fields little-endian, and GUIDToBytes
            // receives that 16-byte array.
            req.guid = BigEndianTransfer.GUIDToBytes(guid.ToByteArray());
            return transmitter.Send(req, com.weldanix.corgi.protocol.Protocols.P_GAME_UPGRADE_EQUIPMENT_LEVEL_REQ);
        }

        public HandlerAction OnUpgradeEquipmentLevel(Message message)
        {
            com.weldanix.corgi.protocol.UpgradeEquipmentLevelRes res = (com.weldanix.corgi.protocol.UpgradeEquipmentLevelRes)message.Protocol;
            clientHelper.OnUpgradeEquipmentLevel(res.result, res.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
