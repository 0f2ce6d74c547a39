/*
 * Requests goods for a set of facade IDs at a given avatar level and returns them to IClientHelper
 * as ClientClass.Goods objects. QueryFacadeGoodsList copies the level, the IDs and the callback
 * into the request. OnQueryFacadeGoodsList converts every protobuf Goods entry and passes the
 * result code and the list on.
 */
using System.Collections.Generic;
using WeldaNix.Network;

namespace WeldaNix.ClientHelper
{
    class QueryFacadeGoodsListHandler
    {
        private IClientHelper clientHelper = null;
        private Transmitter transmitter = null;

        public QueryFacadeGoodsListHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool QueryFacadeGoodsList(int avatarLevel, List<int> facadeIDList, int callback)
        {
            com.weldanix.corgi.protocol.QueryFacadeGoodsListReq req = new com.weldanix.corgi.protocol.QueryFacadeGoodsListReq();
            req.avatarLevel = avatarLevel;
            // The IDs are appended in their given order to the request's own list, which is filled
            // rather than replaced. Duplicates are sent as given.
            req.facadeIDList.AddRange(facadeIDList);
            req.callback = callback;
            return transmitter.Send(req, (int)(com.weldanix.corgi.protocol.Protocol.QUERY_FACADE_GOODS_LIST_REQ));
        }

        public HandlerAction OnQueryFacadeGoodsList(Message message)
        {
            com.weldanix.corgi.protocol.QueryFacadeGoodsListRes res = (com.weldanix.corgi.protocol.QueryFacadeGoodsListRes)message.Protocol;
            List<ClientClass.Goods> goodsList = new List<ClientClass.Goods>();
            ClientClass.Goods goods;
            // An empty goods field in the response yields an empty, non-null list for
            // clientHelper. Each entry gets its own new Goods object.
            foreach (com.weldanix.corgi.protocol.Goods goodsProtobufClass in res.goods)
            {
                goods = new ClientClass.Goods();
                goods.FromProtoBufClass(goodsProtobufClass);
                goodsList.Add(goods);
            }

            clientHelper.OnQueryFacadeGoodsList(res.result, goodsList, res.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
