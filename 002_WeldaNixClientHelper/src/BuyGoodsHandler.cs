/*
 * Buys goods and relays the outcome. The request carries the goods ID, count, price and callback.
 * The reply reports the currency type, the money delta and any granted goods items, converted to
 * ClientClass.GoodsItem.
 */
using com.weldanix.corgi.protocol;
using System.Collections.Generic;
using WeldaNix.ClientClass;

namespace WeldaNix.ClientHelper
{
	public class BuyGoodsHandler
	{
		private IClientHelper clientHelper;
		private Transmitter transmitter;

		public BuyGoodsHandler(IClientHelper clientHelper, Transmitter transmitter)
		{
			this.clientHelper = clientHelper;
			this.transmitter = transmitter;
		}

		//BuyGoodsReq
		public bool BuyGoods(int goodsID,int count,int price,int callback)
		{
			BuyGoodsReq req = new BuyGoodsReq();
			req.callback = callback;
			// count and price map to goodsCount and goodsPrice; the parameter names differ from
			// the field names.
			req.goodsCount = count;
			req.goodsID = goodsID;
			req.goodsPrice = price;
			return transmitter.Send<BuyGoodsReq>(req,Protocols.P_GAME_BUY_GOODS_REQ);
		}

		//BuyGoodsRes
		public HandlerAction OnBuyGoods(Message message)
		{
			BuyGoodsRes res = (BuyGoodsRes)message.Protocol;
			List<ClientClass.GoodsItem> goodsItem = new List<ClientClass.GoodsItem>();
			// A null Goodsitem collection is skipped, so listeners always get a list, empty when
			// nothing was granted.
			if(null != res.Goodsitem)
			{
			foreach(com.weldanix.corgi.protocol.GoodsItem _goodsItem in res.Goodsitem)
			{
				ClientClass.GoodsItem element = new ClientClass.GoodsItem();
				element.FromProtoBufClass(_goodsItem);
				goodsItem.Add(element);
			}
			}
			// The money delta and currency type are forwarded as the server sent them, whatever
			// the result.
			clientHelper.OnBuyGoods.Invoke(res.result,res.currencyType,res.moneyDelta,goodsItem,res.callback);
			return HandlerAction.TERMINAL;
		}
	}
}
