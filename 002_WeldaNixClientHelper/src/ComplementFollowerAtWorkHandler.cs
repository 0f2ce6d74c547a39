/*
 * Forwards a complement-follower-at-work response to the client helper, passing only its result
 * code and callback value to OnComplementFollowerAtWork.
 */
using com.weldanix.corgi.protocol;

using ProtoBuf;


namespace WeldaNix.ClientHelper
{
    public class ComplementFollowerAtWorkHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public ComplementFollowerAtWorkHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public HandlerAction OnComplementFollowerAtWork(Message message)
        {
            // The cast throws InvalidCastException if the payload is any other type.
            ComplementFollowerAtWorkRes res = (ComplementFollowerAtWorkRes)message.Protocol;

            clientHelper.OnComplementFollowerAtWork(res.result, res.callback);

            return HandlerAction.TERMINAL;
        }
    }
}
