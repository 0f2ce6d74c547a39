/*
 * Requests the story quest list and returns it to IClientHelper. The request carries only the
 * callback. The response handler converts each protobuf Quest in storyQuestList. It passes the
 * list with the finished story quests, the result and the echoed callback.
 */
using System.Collections.Generic;
using WeldaNix.Network;

namespace WeldaNix.ClientHelper
{
    class QueryStoryQuestListHandler
    {
        private IClientHelper clientHelper = null;
        private Transmitter transmitter = null;

        public QueryStoryQuestListHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        /// <summary>
        /// Returns what Transmitter.Send reports.
        /// </summary>
        public bool QueryStoryQuest(int callback)
        {
            com.weldanix.corgi.protocol.QueryStoryQuestListReq req = new com.weldanix.corgi.protocol.QueryStoryQuestListReq();
            req.callback = callback;
            return transmitter.Send(req, (int)(com.weldanix.corgi.protocol.Protocol.QUERY_STORY_QUEST_LIST_REQ));
        }

        public HandlerAction OnQueryStoryQuest(Message message)
        {
            com.weldanix.corgi.protocol.QueryStoryQuestListRes queryStoryQuestRes = (com.weldanix.corgi.protocol.QueryStoryQuestListRes)message.Protocol;
            List<ClientClass.Quest> questList = new List<ClientClass.Quest>();
            ClientClass.Quest quest;
            // Only storyQuestList is converted, one new Quest per entry in response order.
            foreach (com.weldanix.corgi.protocol.Quest questProtobufClass in queryStoryQuestRes.storyQuestList)
            {
                quest = new ClientClass.Quest();
                quest.fromProtobufClass(questProtobufClass);
                questList.Add(quest);
            }

            // finishedStoryQuestList goes to clientHelper unconverted, as the response holds it.
            clientHelper.OnQueryStoryQuest(queryStoryQuestRes.result, questList, queryStoryQuestRes.finishedStoryQuestList, queryStoryQuestRes.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
