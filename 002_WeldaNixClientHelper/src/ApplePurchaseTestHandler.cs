/*
 * Sends a purchase request that names a commodity ID and count directly, with no receipt, and
 * relays the reply to a separate test listener on the client helper.
 */
using com.weldanix.corgi.protocol;


namespace WeldaNix.ClientHelper
{
	internal class ApplePurchaseTestHandler
	{
		private IClientHelper clientHelper;
		private Transmitter transmitter;

		public ApplePurchaseTestHandler(IClientHelper clientHelper, Transmitter transmitter)
		{
			this.clientHelper = clientHelper;
			this.transmitter = transmitter;
		}

		//ApplePurchaseReq
		public bool ApplePurchaseTest(int commodityID,int commodityCount,int callback)
		{
			// It reuses ApplePurchaseReq but fills only the commodity fields and the callback,
			// leaving the receipt unset.
			ApplePurchaseReq req = new ApplePurchaseReq();
			req.commodityCount = commodityCount;
			req.commodityID = commodityID;
			req.callback = callback;
			// The literal protocol ID differs from ApplePurchase's, which is how the two requests
			// are told apart.
			return transmitter.Send<ApplePurchaseReq>(req,262224);
		}

		//ApplePurchaseRes
		public HandlerAction OnApplePurchaseTest(Message message)
		{
			ApplePurchaseRes res = (ApplePurchaseRes)message.Protocol;
			// The transaction identifier is not forwarded on this path.
			clientHelper.OnApplePurchaseTest.Invoke(res.result,res.commodityID,res.commodityCount,res.callback);
			return HandlerAction.TERMINAL;
		}
	}
}
