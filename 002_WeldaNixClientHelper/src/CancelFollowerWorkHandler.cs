/*
 * Relays the cancel-follower-work response to the client helper, passing its result code and
 * callback number unchanged.
 */
using com.weldanix.corgi.protocol;


namespace WeldaNix.ClientHelper
{
	internal class CancelFollowerWorkHandler
	{
		private IClientHelper clientHelper;
		private Transmitter transmitter;

		public CancelFollowerWorkHandler(IClientHelper clientHelper, Transmitter transmitter)
		{
			this.clientHelper = clientHelper;
			this.transmitter = transmitter;
		}

		//CancelFollowerWorkRes
		public HandlerAction OnCancelFollowerWork(Message message)
		{
			CancelFollowerWorkRes res = (CancelFollowerWorkRes)message.Protocol;
			// No request method is shown here; only the reply is handled.
			clientHelper.OnCancelFollowerWork.Invoke(res.result,res.callback);
			return HandlerAction.TERMINAL;
		}
	}
}
