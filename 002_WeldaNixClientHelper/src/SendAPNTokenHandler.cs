/*
 * Sends a token byte array to the server and reports the result code. SendAPNToken places the
 * array and callback in the request and sends it. OnSendAPNToken forwards the result and echoed
 * callback.
 */
namespace WeldaNix.ClientHelper
{
    class SendAPNTokenHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public SendAPNTokenHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool SendAPNToken(byte[] token, int callback)
        {
            com.weldanix.corgi.protocol.SendAPNTokenReq request = new com.weldanix.corgi.protocol.SendAPNTokenReq();
            // The request holds a reference to the caller's array rather than a copy, so changing
            // the array before Send runs changes what is serialized.
            request.token = token;
            request.callback = callback;
            return transmitter.Send(request, com.weldanix.corgi.protocol.Protocols.P_GAME_SEND_APNTOKEN_REQ);
        }

        public HandlerAction OnSendAPNToken(Message message)
        {
            com.weldanix.corgi.protocol.SendAPNTokenRes response = (com.weldanix.corgi.protocol.SendAPNTokenRes)message.Protocol;

            clientHelper.OnSendAPNToken(response.result, response.callback);

            return HandlerAction.TERMINAL;
        }
    }
}
