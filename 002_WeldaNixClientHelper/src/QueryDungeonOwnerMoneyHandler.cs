/*
 * Asks the server for the dungeon owner's money and forwards the response's result, money and
 * echoed callback unchanged to IClientHelper. The request carries only the callback value.
 */
using WeldaNix.Network;

namespace WeldaNix.ClientHelper
{
    class QueryDungeonOwnerMoneyHandler
    {
        private IClientHelper clientHelper = null;
        private Transmitter transmitter = null;

        public QueryDungeonOwnerMoneyHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool QueryDungeonOwnerMoney(int callback)
        {
            com.weldanix.corgi.protocol.QueryDungeonOwnerMoneyReq req = new com.weldanix.corgi.protocol.QueryDungeonOwnerMoneyReq();
            req.callback = callback;
            return transmitter.Send(req, (int)(com.weldanix.corgi.protocol.Protocol.QUERY_DUNGEON_OWNER_MONEY_REQ));
        }

        public HandlerAction OnQueryDungeonOwnerMoney(Message message)
        {
            // The cast has no type check, so a response object of another type throws
            // InvalidCastException before clientHelper is called.
            com.weldanix.corgi.protocol.QueryDungeonOwnerMoneyRes queryDungeonOwnerMoneyRes = (com.weldanix.corgi.protocol.QueryDungeonOwnerMoneyRes)message.Protocol;
            clientHelper.OnQueryDungeonOwnerMoney(queryDungeonOwnerMoneyRes.result, queryDungeonOwnerMoneyRes.money, queryDungeonOwnerMoneyRes.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
