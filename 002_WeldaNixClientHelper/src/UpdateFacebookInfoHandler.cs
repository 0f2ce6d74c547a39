/*
 * Sends facebookID and facebookToken to the server and relays the reply. UpdateFacebookInfo sets
 * both values and the callback number on the request and returns the transmitter's send result.
 * OnUpdateFacebookInfo casts the message to the matching response and forwards its result and
 * callback to clientHelper.
 */
using WeldaNix.ClientClass;
using WeldaNix.ClientHelper;

namespace WeldaNix.ClientHelper
{
    class UpdateFacebookInfoHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public UpdateFacebookInfoHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool UpdateFacebookInfo(long facebookID, string facebookToken, int callback)
        {
            com.weldanix.corgi.protocol.UpdateFacebookInfoReq req = new com.weldanix.corgi.protocol.UpdateFacebookInfoReq();
            req.facebookID = facebookID;
            req.facebookToken = facebookToken;
            req.callback = callback;

            return transmitter.Send(req, com.weldanix.corgi.protocol.Protocols.P_GAME_UPDATE_FACEBOOK_INFO_REQ);
        }

        public HandlerAction OnUpdateFacebookInfo(Message message)
        {
            // Throws InvalidCastException if the message carries a different protocol type.
            com.weldanix.corgi.protocol.UpdateFacebookInfoRes res = (com.weldanix.corgi.protocol.UpdateFacebookInfoRes)message.Protocol;
            clientHelper.OnUpdateFacebookInfo(res.result, res.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
