/*
 * Tells the server to update the new flag of one quest and relays the reply. UpdateQuestNewFlag
 * sends the quest ID with the callback number. OnUpdateQuestNewFlag forwards only the response's
 * result and callback to clientHelper, so the quest ID itself is not passed back.
 */
using WeldaNix.ClientClass;
using WeldaNix.ClientHelper;


namespace WeldaNix.ClientHelper
{
    class UpdateQuestNewFlagHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public UpdateQuestNewFlagHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool UpdateQuestNewFlag(int questID, int callback)
        {
            com.weldanix.corgi.protocol.UpdateQuestNewFlagReq req = new com.weldanix.corgi.protocol.UpdateQuestNewFlagReq();
            req.callback = callback;
            req.questID = questID;
            return transmitter.Send(req, com.weldanix.corgi.protocol.Protocols.P_GAME_UPDATE_QUEST_NEW_FLAG_REQ);
        }

        public HandlerAction OnUpdateQuestNewFlag(Message message)
        {
            // Throws InvalidCastException if message.Protocol is not an UpdateQuestNewFlagRes.
            com.weldanix.corgi.protocol.UpdateQuestNewFlagRes res = (com.weldanix.corgi.protocol.UpdateQuestNewFlagRes)message.Protocol;
            clientHelper.OnUpdateQuestNewFlag(res.result, res.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
