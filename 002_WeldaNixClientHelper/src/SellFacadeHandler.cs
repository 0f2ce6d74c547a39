/*
 * Sells a facade by its int ID and reports the result code. SellFacade sends the ID and callback.
 * OnSellFacade forwards the result and echoed callback to the client helper.
 */
namespace WeldaNix.ClientHelper
{
    class SellFacadeHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public SellFacadeHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool SellFacade(int facadeID, int callback)
        {
            com.weldanix.corgi.protocol.SellFacadeReq request = new com.weldanix.corgi.protocol.SellFacadeReq();
            request.facadeID = facadeID;
            request.callback = callback;
            return transmitter.Send(request, com.weldanix.corgi.protocol.Protocols.P_GAME_SELL_FACADE_REQ);
        }

        /// <summary>
        /// The reply's result code is forwarded without any local change to inventory.
        /// </summary>
        public HandlerAction OnSellFacade(Message message)
        {
            com.weldanix.corgi.protocol.SellFacadeRes response = (com.weldanix.corgi.protocol.SellFacadeRes)message.Protocol;
            clientHelper.OnSellFacade(response.result, response.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
