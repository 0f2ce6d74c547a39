/*
 * Saves a chosen set of skill IDs onto a weapon and reports the result code. SaveWeaponSkill
 * encodes the weapon GUID, copies the skill ID list and callback into the request, and sends it.
 * OnSaveWeaponSkill forwards the result and echoed callback.
 */
using System.Collections.Generic;

namespace WeldaNix.ClientHelper
{
    class SaveWeaponSkillHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public SaveWeaponSkillHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool SaveWeaponSkill(System.Guid weaponGuid, List<int> skillIDs, int callback)
        {
            com.weldanix.corgi.protocol.SaveWeaponSkillReq request = new com.weldanix.corgi.protocol.SaveWeaponSkillReq();
            request.weaponGuid = WeldaNix.Common.BigEndianTransfer.GUIDToBytes(weaponGuid.ToByteArray());
            // The IDs are appended in the caller's list order, so the server receives them in that
            // sequence.
            request.skillIDs.AddRange(skillIDs);
            request.callback = callback;
            return transmitter.Send(request, com.weldanix.corgi.protocol.Protocols.P_GAME_SAVE_WEAPONSKILL_REQ);
        }

        public HandlerAction OnSaveWeaponSkill(Message message)
        {
            com.weldanix.corgi.protocol.SaveWeaponSkillRes response = (com.weldanix.corgi.protocol.SaveWeaponSkillRes)message.Protocol;

            clientHelper.OnSaveWeaponSkill(response.result, response.callback);

            return HandlerAction.TERMINAL;
        }
    }
}
