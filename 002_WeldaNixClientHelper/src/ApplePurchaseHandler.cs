/*
 * Submits a purchase receipt and relays the server's verdict. The reply's commodity ID, count and
 * transaction identifier are forwarded with the result and the callback.
 */
using com.weldanix.corgi.protocol;


namespace WeldaNix.ClientHelper
{
	internal class ApplePurchaseHandler
	{
		private IClientHelper clientHelper;
		private Transmitter transmitter;

		public ApplePurchaseHandler(IClientHelper clientHelper, Transmitter transmitter)
		{
			this.clientHelper = clientHelper;
			this.transmitter = transmitter;
		}

		//ApplePurchaseReq
		public bool ApplePurchase(byte[] receipt,int callback)
		{
			ApplePurchaseReq req = new ApplePurchaseReq();
			// The receipt bytes are placed in the request as given, without any processing.
			req.receipt = receipt;
			req.callback = callback;
			// The protocol ID is written as a numeric literal and differs from the one used by
			// ApplePurchaseTest.
			return transmitter.Send<ApplePurchaseReq>(req,262226);
		}

		//ApplePurchaseRes
		public HandlerAction OnApplePurchase(Message message)
		{
			ApplePurchaseRes res = (ApplePurchaseRes)message.Protocol;
			// The transaction identifier is forwarded so listeners can associate the reply with a
			// specific purchase.
			clientHelper.OnApplePurchase.Invoke(res.result,res.commodityID,res.commodityCount,res.transactionIdentifier,res.callback);
			return HandlerAction.TERMINAL;
		}
	}
}
