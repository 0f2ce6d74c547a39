/*
 * Sends a weapon sharpening request and reports the polish time from the reply. SharpenWeapon
 * builds a PolishWeaponReq with the encoded weapon GUID, stone ID and callback. OnSharpenWeapon
 * forwards the result, polishTime and echoed callback to the client helper.
 */
namespace WeldaNix.ClientHelper
{
    class SharpenWeaponHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public SharpenWeaponHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool SharpenWeapon(System.Guid weapon, int sharpenStoneID, long sharpenStoneTime, int callback)
        {
            // The sharpen operation uses the PolishWeaponReq message and the
            // P_GAME_POLISH_WEAPON_REQ protocol ID.
            com.weldanix.corgi.protocol.PolishWeaponReq request = new com.weldanix.corgi.protocol.PolishWeaponReq();

            request.guid = WeldaNix.Common.BigEndianTransfer.GUIDToBytes(weapon.ToByteArray());
            request.stoneID = sharpenStoneID;
            request.callback = callback;

            return transmitter.Send(request, com.weldanix.corgi.protocol.Protocols.P_GAME_POLISH_WEAPON_REQ);
        }

        public HandlerAction OnSharpenWeapon(Message message)
        {
            com.weldanix.corgi.protocol.PolishWeaponRes response = (com.weldanix.corgi.protocol.PolishWeaponRes)message.Protocol;

            // polishTime is taken from the reply as the server gives it.
            clientHelper.OnSharpenWeapon(response.result, response.polishTime, response.callback);

            return HandlerAction.TERMINAL;
        }
    }
}
