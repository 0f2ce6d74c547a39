/*
 * Requests that one weapon be replaced by another and reports both weapon GUIDs from the reply.
 * ReplaceWeapon encodes the old and new GUIDs and sends them with the callback. OnReplaceWeapon
 * decodes the GUIDs the server returns and forwards them with the result code.
 */
namespace WeldaNix.ClientHelper
{
    class ReplaceWeaponHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public ReplaceWeaponHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool ReplaceWeapon(System.Guid oldWeaponGuid, System.Guid newWeaponGuid, int callback)
        {
            com.weldanix.corgi.protocol.ReplaceWeaponReq request = new com.weldanix.corgi.protocol.ReplaceWeaponReq();
            request.callback = callback;
            // Both GUIDs go through the same GUIDToBytes conversion, so the server receives them
            // in the same byte layout.
            request.oldWeaponGuid = WeldaNix.Common.BigEndianTransfer.GUIDToBytes(oldWeaponGuid.ToByteArray());
            request.newWeaponGuid = WeldaNix.Common.BigEndianTransfer.GUIDToBytes(newWeaponGuid.ToByteArray());
            return transmitter.Send(request, com.weldanix.corgi.protocol.Protocols.P_GAME_REPLACE_WEAPON_REQ);
        }

        public HandlerAction OnReplaceWeapon(Message message)
        {
            com.weldanix.corgi.protocol.ReplaceWeaponRes response = (com.weldanix.corgi.protocol.ReplaceWeaponRes)message.Protocol;

            // The GUIDs are rebuilt from the reply, not from the request. new Guid(byte[]) throws
            // ArgumentException unless the converted array holds exactly 16 bytes.
            System.Guid oldWeaponGuid = new System.Guid(WeldaNix.Common.BigEndianTransfer.GUIDToBytes(response.oldWeaponGuid));
            System.Guid newWeaponGuid = new System.Guid(WeldaNix.Common.BigEndianTransfer.GUIDToBytes(response.newWeaponGuid));

            clientHelper.OnReplaceWeapon(response.result, oldWeaponGuid, newWeaponGuid, response.callback);

            return HandlerAction.TERMINAL;
        }
    }
}
