/*
 * Asks the server to remove one skill from a weapon and reports the result code. RemoveSkill
 * encodes the weapon GUID and sends it with the skill ID and callback. OnRemoveSkill forwards only
 * the result and echoed callback.
 */
namespace WeldaNix.ClientHelper
{
    class RemoveSkillHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public RemoveSkillHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool RemoveSkill(System.Guid weapon, int skillID, int callback)
        {
            com.weldanix.corgi.protocol.RemoveSkillReq request = new com.weldanix.corgi.protocol.RemoveSkillReq();
            // The weapon is identified by its GUID bytes after GUIDToBytes, not by a numeric ID.
            request.weapon = WeldaNix.Common.BigEndianTransfer.GUIDToBytes(weapon.ToByteArray());
            request.skillID = skillID;
            request.callback = callback;
            return transmitter.Send(request, com.weldanix.corgi.protocol.Protocols.P_GAME_REMOVE_SKILL_REQ);
        }

        public HandlerAction OnRemoveSkill(Message message)
        {
            com.weldanix.corgi.protocol.RemoveSkillRes response = (com.weldanix.corgi.protocol.RemoveSkillRes)message.Protocol;

            clientHelper.OnRemoveSkill(response.result, response.callback);

            return HandlerAction.TERMINAL;
        }
    }
}
