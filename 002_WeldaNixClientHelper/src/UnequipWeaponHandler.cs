/*
 * Requests that a weapon be unequipped and reports the weapon GUID from the reply. UnequipWeapon
 * encodes the GUID and sends it with the callback. OnUnequipWeapon decodes the returned GUID and
 * forwards it with the result code and echoed callback.
 */
namespace WeldaNix.ClientHelper
{
    class UnequipWeaponHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public UnequipWeaponHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool UnequipWeapon(System.Guid weaponGuid, int callback)
        {
            com.weldanix.corgi.protocol.UnequipWeaponReq request = new com.weldanix.corgi.protocol.UnequipWeaponReq();
            request.callback = callback;
            // The GUID's 16 bytes go through GUIDToBytes before sending.
            request.weaponGuid = WeldaNix.Common.BigEndianTransfer.GUIDToBytes(weaponGuid.ToByteArray());
            return transmitter.Send(request, com.weldanix.corgi.protocol.Protocols.P_GAME_UNEQUIP_WEAPON_REQ);
        }

        public HandlerAction OnUnequipWeapon(Message message)
        {
            com.weldanix.corgi.protocol.UnequipWeaponRes response = (com.weldanix.corgi.protocol.UnequipWeaponRes)message.Protocol;

            // The GUID is rebuilt from the reply's bytes with the same conversion. new
            // Guid(byte[]) throws ArgumentException if the array is not 16 bytes long.
            System.Guid weaponGuid = new System.Guid(WeldaNix.Common.BigEndianTransfer.GUIDToBytes(response.weaponGuid));

            clientHelper.OnUnequipWeapon(response.result, weaponGuid, response.callback);

            return HandlerAction.TERMINAL;
        }
    }
}
