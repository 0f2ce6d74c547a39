/*
 * Completes a story quest. FinishStoryQuest sends the quest id and a weapon Guid converted to
 * bytes through BigEndianTransfer.GUIDToBytes. OnFinishStoryQuest passes the reply's result code,
 * quest id and callback to the client helper.
 */
using System;

using com.weldanix.corgi.protocol;

using ProtoBuf;


using WeldaNix.ClientClass;
using WeldaNix.Common;

namespace WeldaNix.ClientHelper
{
    class FinishStoryQuestHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public FinishStoryQuestHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool FinishStoryQuest(int questID, Guid weaponGuid, int callback)
        {
            FinishStoryQuestReq req = new FinishStoryQuestReq();
            req.callback = callback;
            req.questID = questID;
            req.weaponGuid = BigEndianTransfer.GUIDToBytes(weaponGuid.ToByteArray());

            bool result = transmitter.Send<FinishStoryQuestReq>(req, (int)Protocol.PROTOCOL_FINISH_STORY_QUEST_REQ);
            return result;
        }

        public HandlerAction OnFinishStoryQuest(Message message)
        {
            FinishStoryQuestRes finishStoryQuestRes = (FinishStoryQuestRes)message.Protocol;

            // The quest id reported is the one in the reply, and the weapon Guid that was sent is
            // not read back.
            clientHelper.OnFinishStoryQuest(finishStoryQuestRes.result, finishStoryQuestRes.questID, finishStoryQuestRes.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
