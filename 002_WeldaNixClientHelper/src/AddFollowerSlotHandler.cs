/*
 * Pairs an add-follower-slot request with its response handler. The request carries only the
 * callback number, and the reply returns the result together with that same callback.
 */
using com.weldanix.corgi.protocol;


namespace WeldaNix.ClientHelper
{
	internal class AddFollowerSlotHandler
	{
		private IClientHelper clientHelper;
		private Transmitter transmitter;
		
		public AddFollowerSlotHandler(IClientHelper clientHelper, Transmitter transmitter)
		{
			this.clientHelper = clientHelper;
			this.transmitter = transmitter;
		}

		//AddFollowerSlotReq
		public bool AddFollowerSlot(int callback)
		{
			AddFollowerSlotReq req = new AddFollowerSlotReq();
			req.callback = callback;
			// Send's return value is passed straight back to the caller.
			return transmitter.Send<AddFollowerSlotReq>(req,Protocols.P_GAME_ADD_FOLLOWER_SLOT_REQ);
		}

		//AddFollowerSlotRes
		public HandlerAction OnAddFollowerSlot(Message message)
		{
			AddFollowerSlotRes res = (AddFollowerSlotRes)message.Protocol;
			// The result code is forwarded as is; no success check is made here.
			clientHelper.OnAddFollowerSlot.Invoke(res.result,res.callback);
			return HandlerAction.TERMINAL;
		}
	}
}
