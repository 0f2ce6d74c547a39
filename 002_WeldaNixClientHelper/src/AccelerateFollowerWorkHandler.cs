/*
 * Handles the accelerate-follower-work response: the message payload is cast to
 * AccelerateFollowerWorkRes and handling ends with TERMINAL, with nothing passed to the client
 * helper.
 */
using com.weldanix.corgi.protocol;

namespace WeldaNix.ClientHelper
{
	internal class AccelerateFollowerWorkHandler
	{
		private IClientHelper clientHelper;
		private Transmitter transmitter;

		public AccelerateFollowerWorkHandler(IClientHelper clientHelper, Transmitter transmitter)
		{
			this.clientHelper = clientHelper;
			this.transmitter = transmitter;
		}

		//AccelerateFollowerWorkRes
		public HandlerAction OnAccelerateFollowerWork(Message message)
		{
			// The cast throws InvalidCastException if the message carries a different protocol
			// type.
			AccelerateFollowerWorkRes res = (AccelerateFollowerWorkRes)message.Protocol;
			return HandlerAction.TERMINAL;
		}
	}
}
