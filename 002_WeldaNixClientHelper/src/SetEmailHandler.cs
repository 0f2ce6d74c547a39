/*
 * Sends an email address to the server and reports the result code. SetEmail places the string and
 * callback in the request. OnSetEmail forwards the result and echoed callback to the client
 * helper.
 */
namespace WeldaNix.ClientHelper
{
    public class SetEmailHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public SetEmailHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool SetEmail(string email, int callback)
        {
            com.weldanix.corgi.protocol.SetEmailReq request = new com.weldanix.corgi.protocol.SetEmailReq();
            // The string is sent as given; no format check is made here.
            request.email = email;
            request.callback = callback;
            return transmitter.Send(request, com.weldanix.corgi.protocol.Protocols.P_GAME_SET_EMAIL_REQ);
        }

        public HandlerAction OnSetEmail(Message message)
        {
            com.weldanix.corgi.protocol.SetEmailRes response = (com.weldanix.corgi.protocol.SetEmailRes)message.Protocol;

            clientHelper.OnSetEmail(response.result, response.callback);

            return HandlerAction.TERMINAL;
        }
    }
}
