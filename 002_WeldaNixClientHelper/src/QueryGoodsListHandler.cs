/*
 * Requests the goods list and returns it to IClientHelper as ClientClass.Goods objects. The
 * request carries only the callback. The response handler converts each protobuf Goods entry and
 * passes result, list and echoed callback on.
 */
using System.Collections.Generic;
using WeldaNix.Common;
using WeldaNix.Network;

namespace WeldaNix.ClientHelper
{
    public class QueryGoodsListHandler
    {
        private IClientHelper clientHelper = null;
        private Transmitter transmitter = null;

        public QueryGoodsListHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool QueryGoodsList(int callback)
        {
            com.weldanix.corgi.protocol.QueryGoodsListReq req = new com.weldanix.corgi.protocol.QueryGoodsListReq();
            req.callback = callback;
            return transmitter.Send(req, (int)(com.weldanix.corgi.protocol.Protocol.QUERY_GOODS_LIST_REQ));
        }

        public HandlerAction OnQueryGoodsList(Message message)
        {
            // Unchecked cast: a response object of another type throws InvalidCastException.
            com.weldanix.corgi.protocol.QueryGoodsListRes res = (com.weldanix.corgi.protocol.QueryGoodsListRes)message.Protocol;
            List<ClientClass.Goods> goodsList = new List<ClientClass.Goods>();
            ClientClass.Goods goods;
            // Entries are converted in response order; an empty field yields an empty, non-null
            // list.
            foreach (com.weldanix.corgi.protocol.Goods goodsProtobufClass in res.goods)
            {
                goods = new ClientClass.Goods();
                goods.FromProtoBufClass(goodsProtobufClass);
                goodsList.Add(goods);
            }

            clientHelper.OnQueryGoodsList(res.result, goodsList, res.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
