/*
 * Asks the server for current money values and reports them. SynchronizeMoney sends a request
 * holding only the callback. OnSynchronizeMoney forwards the result code, game money, real money,
 * VIP value and echoed callback to the client helper.
 */
namespace WeldaNix.ClientHelper
{
    class SynchronizeMoneyHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public SynchronizeMoneyHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool SynchronizeMoney(int callback)
        {
            com.weldanix.corgi.protocol.SynchronizeMoneyReq request = new com.weldanix.corgi.protocol.SynchronizeMoneyReq();
            request.callback = callback;
            return transmitter.Send(request, com.weldanix.corgi.protocol.Protocols.P_GAME_SYNCHRONIZE_MONEY_REQ);
        }

        public HandlerAction OnSynchronizeMoney(Message message)
        {
            com.weldanix.corgi.protocol.SynchronizeMoneyRes response = (com.weldanix.corgi.protocol.SynchronizeMoneyRes)message.Protocol;

            // The values are passed exactly as received; this handler keeps no copy of them.
            clientHelper.OnSynchronizeMoney(response.result, response.gameMoney, response.realMoney, response.vip, response.callback);

            return HandlerAction.TERMINAL;
        }
    }
}
