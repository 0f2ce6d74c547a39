/*
 * Sends new challenge message text to the server and forwards the reply. UpdateChallengeMessage
 * fills the request with the text and the caller's callback number, then returns the transmitter's
 * send result. OnUpdateChallengeMessage casts the incoming message to the response type, passes
 * its result and callback to clientHelper, and reports TERMINAL.
 */
using WeldaNix.ClientClass;
using WeldaNix.ClientHelper;

namespace WeldaNix.ClientHelper
{
    public class UpdateChallengeMessageHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public UpdateChallengeMessageHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool UpdateChallengeMessage(string message, int callback)
        {
            com.weldanix.corgi.protocol.UpdateChallengeMessageReq req = new com.weldanix.corgi.protocol.UpdateChallengeMessageReq();
            req.message = message;
            req.callback = callback;
            return transmitter.Send(req, com.weldanix.corgi.protocol.Protocols.P_GAME_UPDATE_CHALLENGE_MESSAGE_REQ);
        }

        public HandlerAction OnUpdateChallengeMessage(Message message)
        {
            // Throws InvalidCastException when message.Protocol is not this response type.
            com.weldanix.corgi.protocol.UpdateChallengeMessageRes res = (com.weldanix.corgi.protocol.UpdateChallengeMessageRes)message.Protocol;
            clientHelper.OnUpdateChallengeMessage(res.result, res.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
