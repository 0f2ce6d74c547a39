/*
 * Requests the quest list and returns it to IClientHelper as ClientClass.Quest objects. The
 * request carries only the callback. The response handler converts each protobuf Quest with
 * fromProtobufClass and passes result, list and echoed callback on.
 */
using System.Collections.Generic;
using WeldaNix.Common;
using WeldaNix.Network;

namespace WeldaNix.ClientHelper
{
    class QueryQuestHandler
    {
        private IClientHelper clientHelper = null;
        private Transmitter transmitter = null;

        public QueryQuestHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool QueryQuest(int callback)
        {
            com.weldanix.corgi.protocol.QueryQuestReq req = new com.weldanix.corgi.protocol.QueryQuestReq();
            req.callback = callback;
            return transmitter.Send(req, (int)(com.weldanix.corgi.protocol.Protocol.QUERY_QUEST_REQ));
        }

        public HandlerAction OnQueryQuest(Message message)
        {
            // Unchecked cast: a response object of another type throws InvalidCastException.
            com.weldanix.corgi.protocol.QueryQuestRes queryQuestRes = (com.weldanix.corgi.protocol.QueryQuestRes)message.Protocol;
            List<ClientClass.Quest> questList = new List<ClientClass.Quest>();
            ClientClass.Quest quest;
            // Conversion keeps response order and creates one new Quest for each entry; an empty
            // field gives an empty list.
            foreach (com.weldanix.corgi.protocol.Quest questProtobufClass in queryQuestRes.quests)
            {
                quest = new ClientClass.Quest();
                quest.fromProtobufClass(questProtobufClass);
                questList.Add(quest);
            }

            clientHelper.OnQueryQuest(queryQuestRes.result, questList, queryQuestRes.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
