/*
 * Requests a game money exchange and relays the reply. ExchangeGameMoney sends a request holding
 * only the callback value. OnExchangeGameMoney passes the reply's result code and callback to the
 * client helper; no amounts are reported.
 */
using com.weldanix.corgi.protocol;

using ProtoBuf;


using WeldaNix.ClientClass;
using WeldaNix.Common;

namespace WeldaNix.ClientHelper
{
    public class ExchangeGameMoneyHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;
        public ExchangeGameMoneyHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool ExchangeGameMoney(int callback)
        {
            ExchangeGameMoneyReq req = new ExchangeGameMoneyReq();
            req.callback = callback;
            bool result = transmitter.Send<ExchangeGameMoneyReq>(req, (int)Protocol.PROTOCOL_EXCHANGE_GAME_MONEY_REQ);
            return result;
        }

        public HandlerAction OnExchangeGameMoney(Message message)
        {
            // The cast throws InvalidCastException for a payload of another type.
            ExchangeGameMoneyRes res = (ExchangeGameMoneyRes)message.Protocol;
            clientHelper.OnExchangeGameMoney(res.result, res.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
