/*
 * Handles only the reply for starting follower work. OnStartFollowerWork casts the payload,
 * forwards the result code and echoed callback to the client helper, and returns TERMINAL.
 */
namespace WeldaNix.ClientHelper
{
    public class StartFollowerWorkHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public StartFollowerWorkHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public HandlerAction OnStartFollowerWork(Message message)
        {
            com.weldanix.corgi.protocol.StartFollowerWorkRes response = (com.weldanix.corgi.protocol.StartFollowerWorkRes)message.Protocol;
            clientHelper.OnStartFollowerWork(response.result, response.callback);

            return HandlerAction.TERMINAL;
        }
    }
}
