/*
 * Relays the add-money response, its result code and callback number, to the client helper without
 * any conversion.
 */
using com.weldanix.corgi.protocol;


namespace WeldaNix.ClientHelper
{
	internal class AddMoneyHandler
	{
		private IClientHelper clientHelper;
		private Transmitter transmitter;
		
		public AddMoneyHandler(IClientHelper clientHelper, Transmitter transmitter)
		{
			this.clientHelper = clientHelper;
			this.transmitter = transmitter;
		}

		//AddMoneyRes
		public HandlerAction OnAddMoney(Message message)
		{
			AddMoneyRes res = (AddMoneyRes)message.Protocol;
			// The result is not checked here; listeners interpret it.
			clientHelper.OnAddMoney.Invoke(res.result,res.callback);
			return HandlerAction.TERMINAL;
		}
	}
}
