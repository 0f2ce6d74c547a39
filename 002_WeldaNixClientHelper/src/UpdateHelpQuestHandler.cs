/*
 * Reports progress on a help quest and relays the server's answer. UpdateHelpQuest sends the quest
 * ID, percentage, finished flag and callback number as given, with no range check on percentage.
 * OnUpdateHelpQuest forwards the response's result and callback to clientHelper.
 */
using WeldaNix.ClientClass;
using WeldaNix.ClientHelper;

namespace WeldaNix.ClientHelper
{
    public class UpdateHelpQuestHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public UpdateHelpQuestHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        /// <summary>
        /// percentage and finished are set independently, so a call with 100 and finished false
        /// reaches the request unchanged.
        /// </summary>
        public bool UpdateHelpQuest(int questID, int percentage, bool finished, int callback)
        {
            com.weldanix.corgi.protocol.UpdateHelpQuestReq req = new com.weldanix.corgi.protocol.UpdateHelpQuestReq();
            req.questID = questID;
            req.percentage = percentage;
            req.finished = finished;
            req.callback = callback;
            return transmitter.Send(req, com.weldanix.corgi.protocol.Protocols.P_GAME_UPDATE_HELP_QUEST_REQ);
        }

        public HandlerAction OnUpdateHelpQuest(Message message)
        {
            com.weldanix.corgi.protocol.UpdateHelpQuestRes res = (com.weldanix.corgi.protocol.UpdateHelpQuestRes)message.Protocol;
            clientHelper.OnUpdateHelpQuest(res.result, res.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
