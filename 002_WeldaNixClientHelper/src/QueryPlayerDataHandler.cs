/*
 * Requests player info for one account and returns it to IClientHelper through OnQueryMyData.
 * QueryPlayerData sends a QueryPlayerInfoReq with the account ID and callback.
 * OnQueryPlayerDataRes checks the response type, converts playerData into a ClientClass.PlayerData
 * and passes the result, the data, thirdPartyName and the echoed callback.
 */
using WeldaNix.Network;
using WeldaNix.Common;

namespace WeldaNix.ClientHelper
{
    class QueryPlayerDataHandler
    {
        private IClientHelper clientHelper = null;
        private Transmitter transmitter = null;

        public QueryPlayerDataHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }
        public bool QueryPlayerData(int accountID, int callback)
        {
            com.weldanix.corgi.protocol.QueryPlayerInfoReq req = new com.weldanix.corgi.protocol.QueryPlayerInfoReq();
            req.accountID = accountID;
            req.callback = callback;
            return transmitter.Send(req, (int)(com.weldanix.corgi.protocol.Protocol.QUERY_PLAYER_INFO_REQ));
        }
        public HandlerAction OnQueryPlayerDataRes(Message message)
        {
            // A response of another type is logged and reported as fixed code 4 with null data, a
            // null name and callback 0, before any cast can throw.
            if (message.Protocol.GetType() != typeof(com.weldanix.corgi.protocol.QueryPlayerInfoRes))
            {
                Logger.Error("Protocol object doesn't match the protocol id {0}", message.ProtocolID);
                clientHelper.OnQueryMyData(4, null, null, 0);
                return HandlerAction.TERMINAL;
            }

            com.weldanix.corgi.protocol.QueryPlayerInfoRes queryMyDataRes = (com.weldanix.corgi.protocol.QueryPlayerInfoRes)message.Protocol;
            ClientClass.PlayerData playerData = new ClientClass.PlayerData();
            // A new PlayerData object is filled on every reply, so earlier results held by the
            // caller are not changed.
            playerData.fromProtobufClass(queryMyDataRes.playerData);

            // thirdPartyName is handed over as the response holds it.
            clientHelper.OnQueryMyData(queryMyDataRes.result, playerData, queryMyDataRes.thirdPartyName, queryMyDataRes.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
