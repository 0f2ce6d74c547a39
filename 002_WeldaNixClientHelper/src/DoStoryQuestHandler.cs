/*
 * Relays a story-quest response to the client helper. The payload is cast to DoStoryQuestRes, and
 * its result code and callback value go to OnDoStoryQuest; this class sends no request.
 */
using com.weldanix.corgi.protocol;

namespace WeldaNix.ClientHelper
{
    class DoStoryQuestHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public DoStoryQuestHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public HandlerAction OnDoStoryQuest(Message message)
        {
            DoStoryQuestRes doStoryQuestRes = (DoStoryQuestRes)message.Protocol;

            clientHelper.OnDoStoryQuest(doStoryQuestRes.result, doStoryQuestRes.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
