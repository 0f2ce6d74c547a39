/*
 * Requests the help quest list and returns it to IClientHelper. The request carries only the
 * callback. The response handler converts each protobuf Quest with Quest.fromProtobufClass. It
 * passes the converted list together with the finished-quest list, the result and the echoed
 * callback.
 */
using System.Collections.Generic;
using WeldaNix.Network;

namespace WeldaNix.ClientHelper
{
    class QueryHelpQuestListHandler
    {
        private IClientHelper clientHelper = null;
        private Transmitter transmitter = null;

        public QueryHelpQuestListHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool QueryHelpQuestList(int callback)
        {
            com.weldanix.corgi.protocol.QueryHelpQuestListReq req = new com.weldanix.corgi.protocol.QueryHelpQuestListReq();
            req.callback = callback;
            return transmitter.Send(req, (int)(com.weldanix.corgi.protocol.Protocol.QUERY_HELP_QUEST_LIST_REQ));
        }

        public HandlerAction OnQueryHelpQuestList(Message message)
        {
            com.weldanix.corgi.protocol.QueryHelpQuestListRes queryHelpQuestListRes = (com.weldanix.corgi.protocol.QueryHelpQuestListRes)message.Protocol;
            List<ClientClass.Quest> questList = new List<ClientClass.Quest>();
            ClientClass.Quest quest;
            // Only questList is converted; each entry gets a new Quest object, in response order.
            foreach (com.weldanix.corgi.protocol.Quest questProtobufClass in queryHelpQuestListRes.questList)
            {
                quest = new ClientClass.Quest();
                quest.fromProtobufClass(questProtobufClass);
                questList.Add(quest);
            }

            // finishedQuestList is handed over exactly as the response holds it, without
            // conversion, so clientHelper receives the protocol's own collection.
            clientHelper.OnQueryHelpQuestList(queryHelpQuestListRes.result, questList, queryHelpQuestListRes.finishedQuestList, queryHelpQuestListRes.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
