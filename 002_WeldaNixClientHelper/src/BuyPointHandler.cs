/*
 * Requests the purchase of a point of a given type and relays the server's result and callback
 * number to the client helper.
 */
using com.weldanix.corgi.protocol;


namespace WeldaNix.ClientHelper
{
	internal class BuyPointHandler
	{
		private IClientHelper clientHelper;
		private Transmitter transmitter;

		public BuyPointHandler(IClientHelper clientHelper, Transmitter transmitter)
		{
			this.clientHelper = clientHelper;
			this.transmitter = transmitter;
		}

		//BuyPointReq
		public bool BuyPoint(int pointType,int callback)
		{
			BuyPointReq req = new BuyPointReq();
			req.callback = callback;
			// The pointType parameter is written to the request's type field.
			req.type = pointType;
			return transmitter.Send<BuyPointReq>(req,Protocols.P_GAME_BUY_POINT_REQ);
		}

		//BuyPointRes
		public HandlerAction OnBuyPoint(Message message)
		{
			BuyPointRes res = (BuyPointRes)message.Protocol;
			// The result is forwarded unchanged; whether the purchase succeeded is for listeners
			// to decide.
			clientHelper.OnBuyPoint.Invoke(res.result,res.callback);
			return HandlerAction.TERMINAL;
		}
	}
}
