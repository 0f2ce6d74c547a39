/*
 * Requests a skill upgrade and relays the result. UpgradeSkill sends the skill ID, the
 * isVipLevelUp flag and the callback number. OnUpgradeSkill, unlike the other handlers in these
 * files, also passes the response's skillID and skillLevel to clientHelper along with result and
 * callback.
 */
using WeldaNix.ClientClass;
using WeldaNix.ClientHelper;


namespace WeldaNix.ClientHelper
{
    class UpgradeSkillHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public UpgradeSkillHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool UpgradeSkill(int skillID, bool isVipLevelUp, int callback)
        {
            com.weldanix.corgi.protocol.UpgradeSkillReq req = new com.weldanix.corgi.protocol.UpgradeSkillReq();
            req.skillID = skillID;
            req.isVipLevelUp = isVipLevelUp;
            req.callback = callback;
            return transmitter.Send(req, com.weldanix.corgi.protocol.Protocols.P_GAME_UPGRADE_SKILL_REQ);
        }

        public HandlerAction OnUpgradeSkill(Message message)
        {
            com.weldanix.corgi.protocol.UpgradeSkillRes res = (com.weldanix.corgi.protocol.UpgradeSkillRes)message.Protocol;
            // skillID comes from the response, not from the earlier request, because this handler
            // keeps no record of what it sent.
            clientHelper.OnUpgradeSkill(res.result, res.skillID, res.skillLevel, res.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
