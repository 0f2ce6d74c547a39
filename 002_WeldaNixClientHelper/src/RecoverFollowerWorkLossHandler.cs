/*
 * Handles only the server's reply to a follower work loss recovery. OnRecoverFollowerWorkLoss
 * casts the message payload, forwards the result code and echoed callback to the client helper,
 * and marks the message as handled with TERMINAL.
 */
namespace WeldaNix.ClientHelper
{
    public class RecoverFollowerWorkLossHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public RecoverFollowerWorkLossHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public HandlerAction OnRecoverFollowerWorkLoss(Message message)
        {
            com.weldanix.corgi.protocol.RecoverFollowerWorkLossRes response = (com.weldanix.corgi.protocol.
                RecoverFollowerWorkLossRes
                )message.Protocol;

            clientHelper.OnRecoverFollowerWorkLoss(response.result, response.callback);

            return HandlerAction.TERMINAL;
        }
    }
}
