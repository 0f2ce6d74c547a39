/*
 * Asks the server to use one consumable by ID and relays the outcome. UseConsumable sends the ID
 * with the callback number and returns the result of transmitter.Send. OnUseConsumable casts the
 * reply to the matching response, forwards result and callback to clientHelper, and returns
 * TERMINAL.
 */
using WeldaNix.ClientClass;
using WeldaNix.ClientHelper;
using WeldaNix.Common;

namespace WeldaNix.ClientHelper
{
    public class UseConsumableHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public UseConsumableHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool UseConsumable(int consumableID, int callback)
        {
            com.weldanix.corgi.protocol.UseConsumableReq req = new com.weldanix.corgi.protocol.UseConsumableReq();
            req.callback = callback;
            req.consumableID = consumableID;
            return transmitter.Send(req, com.weldanix.corgi.protocol.Protocols.P_GAME_USE_CONSUMABLE_REQ);
        }

        public HandlerAction OnUseConsumable(Message message)
        {
            // The direct cast throws InvalidCastException if message.Protocol holds any other
            // response type.
            com.weldanix.corgi.protocol.UseConsumableRes res = (com.weldanix.corgi.protocol.UseConsumableRes)message.Protocol;
            clientHelper.OnUseConsumable(res.result, res.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
