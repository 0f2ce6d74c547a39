/*
 * Requests a password change and relays the server's reply. UpdatePassword places newPassword and
 * the callback number in a request, sends it through the transmitter and returns its bool.
 * OnUpdatePassword casts the reply and forwards its result and callback to clientHelper.
 */
using WeldaNix.ClientClass;
using WeldaNix.ClientHelper;
using WeldaNix.Common;

namespace WeldaNix.ClientHelper
{
    public class UpdatePasswordHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public UpdatePasswordHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool UpdatePassword(string newPassword, int callback)
        {
            com.weldanix.corgi.protocol.UpdatePasswordReq req = new com.weldanix.corgi.protocol.UpdatePasswordReq();
            // The password is copied into the request exactly as passed in, and this method
            // neither checks nor alters it.
            req.newPassword = newPassword;
            req.callback = callback;
            return transmitter.Send(req, com.weldanix.corgi.protocol.Protocols.P_GAME_UPDATE_PASSWORD_REQ);
        }

        public HandlerAction OnUpdatePassword(Message message)
        {
            com.weldanix.corgi.protocol.UpdatePasswordRes res = (com.weldanix.corgi.protocol.UpdatePasswordRes)message.Protocol;
            clientHelper.OnUpdatePassword(res.result, res.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
