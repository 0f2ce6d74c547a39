/*
 * Handles only the reply for removing a follower from work. OnRemoveFollowerAtWork casts the
 * payload, forwards the result code and echoed callback to the client helper, and returns
 * TERMINAL.
 */
namespace WeldaNix.ClientHelper
{
    public class RemoveFollowerAtWorkHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public RemoveFollowerAtWorkHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public HandlerAction OnRemoveFollowerAtWork(Message message)
        {
            com.weldanix.corgi.protocol.RemoveFollowerAtWorkRes response = (com.weldanix.corgi.protocol.RemoveFollowerAtWorkRes)
                message.Protocol;
            clientHelper.OnRemoveFollowerAtWork(response.result, response.callback);

            return HandlerAction.TERMINAL;
        }
    }
}
