/*
 * Requests a refresh of a weapon's skills and reports only the result code. RefreshWeaponSkill
 * sends the currency type, encoded weapon GUID, locked count and callback. OnRefreshWeaponSkill
 * forwards the result and callback and reads no other field of the reply.
 */
namespace WeldaNix.ClientHelper
{
    class RefreshWeaponSkillHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public RefreshWeaponSkillHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool RefreshWeaponSkill(int currencyType, System.Guid weaponGuid, int lockedNumber, int callback)
        {
            com.weldanix.corgi.protocol.RefreshWeaponSkillReq request = new com.weldanix.corgi.protocol.RefreshWeaponSkillReq();
            // Guid.ToByteArray yields 16 bytes, which go through GUIDToBytes before being placed
            // in the request.
            request.weaponGuid = WeldaNix.Common.BigEndianTransfer.GUIDToBytes(weaponGuid.ToByteArray());
            request.currencyType = currencyType;
            request.lockedNumber = lockedNumber;
            request.callback = callback;
            return transmitter.Send(request, com.weldanix.corgi.protocol.Protocols.P_GAME_REFRESH_WEAPONSKILL_REQ);
        }

        public HandlerAction OnRefreshWeaponSkill(Message message)
        {
            com.weldanix.corgi.protocol.RefreshWeaponSkillRes response = (com.weldanix.corgi.protocol.RefreshWeaponSkillRes)message.Protocol;

            // No updated skill data is read here, so the client helper gets only the outcome.
            clientHelper.OnRefreshWeaponSkill(response.result, response.callback);

            return HandlerAction.TERMINAL;
        }
    }
}
