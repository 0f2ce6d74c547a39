/*
 * Relays a follower coin-bonus response to the client helper. The payload is cast to
 * CollectFollowerCoinBonusRes, and its result code, coin bonus and callback value go to
 * OnCollectFollowerBonus.
 */
using com.weldanix.corgi.protocol;

using ProtoBuf;


using WeldaNix.ClientClass;

namespace WeldaNix.ClientHelper
{
    class CollectFollowerBonusHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public CollectFollowerBonusHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public HandlerAction OnCollectFollowerBonus(Message message)
        {
            CollectFollowerCoinBonusRes res = (CollectFollowerCoinBonusRes)message.Protocol;
            // The delegate is null-checked first, so with no subscriber the response is dropped
            // and TERMINAL is still returned.
            if (clientHelper.OnCollectFollowerBonus != null)
            {
                clientHelper.OnCollectFollowerBonus(res.result, res.coinBonus, res.callback);
            }
            return HandlerAction.TERMINAL;
        }
    }
}
