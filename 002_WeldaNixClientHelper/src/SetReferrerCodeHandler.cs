/*
 * Submits a referrer code and, on success, reports the referrer as a Friend. SetReferrerCode sends
 * the code and callback. OnSetReferrerCode builds a Friend from the reply only when the result
 * equals the success code, and forwards it with the result and callback.
 */
namespace WeldaNix.ClientHelper
{
    public class SetReferrerCodeHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public SetReferrerCodeHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool SetReferrerCode(string referrerCode, int callback)
        {
            com.weldanix.corgi.protocol.SetReferrerCodeReq request = new com.weldanix.corgi.protocol.SetReferrerCodeReq();
            // The referrerCode argument goes into the request's referralCode field.
            request.referralCode = referrerCode;
            request.callback = callback;
            return transmitter.Send(request, com.weldanix.corgi.protocol.Protocols.P_GAME_SET_REFERRER_CODE_REQ);
        }

        public HandlerAction OnSetReferrerCode(Message message)
        {
            com.weldanix.corgi.protocol.SetReferrerCodeRes response = (com.weldanix.corgi.protocol.SetReferrerCodeRes)message.Protocol;

            WeldaNix.ClientClass.Friend referrer = null;
            
            // Any other result code leaves referrer null, so the client helper receives null on
            // failure.
            if (response.result == com.weldanix.corgi.protocol.Protocols.E_GAME_SET_REFERRER_CODE_SUCCESS)
            {
                referrer = new WeldaNix.ClientClass.Friend();
                referrer.FromProtoBufClass(response.friend);
            }

            clientHelper.OnSetReferrerCode(response.result, referrer, response.callback);

            return HandlerAction.TERMINAL;
        }
    }
}
