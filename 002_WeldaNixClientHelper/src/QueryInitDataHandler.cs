/*
 * Requests the initial data set and passes a ClientClass.InitData built from the whole response to
 * IClientHelper, together with the result and echoed callback.
 */
using WeldaNix.Network;

namespace WeldaNix.ClientHelper
{
    public class QueryInitDataHandler
    {
        private IClientHelper clientHelper = null;
        private Transmitter transmitter = null;

        public QueryInitDataHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool QueryInitData(int callback)
        {
            com.weldanix.corgi.protocol.QueryInitDataReq req = new com.weldanix.corgi.protocol.QueryInitDataReq();
            req.callback = callback;
            return transmitter.Send(req, (int)(com.weldanix.corgi.protocol.Protocol.QUERY_INIT_DATA_REQ));
        }

        public HandlerAction OnQueryInitData(Message message)
        {
            com.weldanix.corgi.protocol.QueryInitDataRes queryInitDataRes = (com.weldanix.corgi.protocol.QueryInitDataRes)message.Protocol;
            ClientClass.InitData initData = new ClientClass.InitData();
            // The entire response object, not one field of it, is given to
            // InitData.FromProtoBufClass, so every field it reads comes straight from the reply.
            initData.FromProtoBufClass(queryInitDataRes);

            clientHelper.OnQueryInitData(queryInitDataRes.result, initData, queryInitDataRes.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
