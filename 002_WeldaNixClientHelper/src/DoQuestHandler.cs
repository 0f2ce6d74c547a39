/*
 * Performs a quest step and unpacks its rewards. DoQuest sends the quest id, the quest point time,
 * the remaining points and the total progress. OnDoQuest reads the experience, gold, coin and item
 * fields from the reply and converts the optional avatar and weapon level-up parts before making a
 * single OnDoQuest call.
 */
using com.weldanix.corgi.protocol;

using ProtoBuf;


using WeldaNix.ClientClass;

using AvatarLevelup = WeldaNix.ClientClass.AvatarLevelup;
using WeaponLevelup = WeldaNix.ClientClass.WeaponLevelup;

namespace WeldaNix.ClientHelper
{
    class DoQuestHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public DoQuestHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool DoQuest(int questID, long questPointTime, int remainingQuestPoint, int totalProgress, int callback)
        {
            DoQuestReq req = new DoQuestReq();
            req.questID = questID;
            req.questPointTime = questPointTime;
            req.remainingQuestPoint = remainingQuestPoint;
            req.callback = callback;
            req.totalProgress = totalProgress;
            bool result = transmitter.Send<DoQuestReq>(req, (int)Protocol.PROTOCOL_DO_QUEST_REQ);
            return result;
        }

        public HandlerAction OnDoQuest(Message message)
        {
            DoQuestRes doQuestRes = (DoQuestRes)message.Protocol;

            AvatarLevelup avatarLevelup = null;
            // Both level-up parts sit under levelup, so levelup itself is checked first. Each part
            // stays null unless the reply includes it, and the two are independent, so one can be
            // present without the other.
            if ((doQuestRes.levelup != null) && (doQuestRes.levelup.avatarLevelup != null))
            {
                avatarLevelup = new AvatarLevelup();
                avatarLevelup.FromProtoBufClass(doQuestRes.levelup.avatarLevelup);
            }

            WeaponLevelup weaponLevelup = null;
            if ((doQuestRes.levelup != null) && (doQuestRes.levelup.weaponLevelup != null))
            {
                weaponLevelup = new WeaponLevelup();
                weaponLevelup.FromProtoBufClass(doQuestRes.levelup.weaponLevelup);                
            }

            // The exp, gold, coin and item values are passed through unchanged from the reply.
            clientHelper.OnDoQuest(doQuestRes.result, doQuestRes.questID, doQuestRes.exp, doQuestRes.gold, doQuestRes.coin, doQuestRes.itemID, doQuestRes.itemCount, avatarLevelup, weaponLevelup,doQuestRes.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
