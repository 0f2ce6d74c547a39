/*
 * Sells a consumable by its ID and reports the result code. SellConsumable sends the ID and
 * callback through the Transmitter. OnSellConsumable forwards the result and echoed callback to
 * the client helper.
 */
namespace WeldaNix.ClientHelper
{
    public class SellConsumableHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public SellConsumableHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        /// <summary>
        /// The request names a consumable ID but no quantity, so each call covers one sale request.
        /// </summary>
        public bool SellConsumable(int consumableID, int callback)
        {
            com.weldanix.corgi.protocol.SellConsumableReq request = new com.weldanix.corgi.protocol.SellConsumableReq();
            request.callback = callback;
            request.consumableID = consumableID;
            return transmitter.Send(request, com.weldanix.corgi.protocol.Protocols.P_GAME_SELL_CONSUMABLE_REQ);
        }

        public HandlerAction OnSellConsumable(Message message)
        {
            com.weldanix.corgi.protocol.SellConsumableRes response = (com.weldanix.corgi.protocol.SellConsumableRes)message.Protocol;

            clientHelper.OnSellConsumable(response.result, response.callback);

            return HandlerAction.TERMINAL;
        }
    }

}
