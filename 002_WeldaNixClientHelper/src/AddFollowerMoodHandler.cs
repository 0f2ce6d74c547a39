/*
 * Relays the add-follower-mood response to the client helper, passing its result code and callback
 * number unchanged.
 */
using com.weldanix.corgi.protocol;


namespace WeldaNix.ClientHelper
{
	internal class AddFollowerMoodHandler
	{
		private IClientHelper clientHelper;
		private Transmitter transmitter;

		public AddFollowerMoodHandler(IClientHelper clientHelper, Transmitter transmitter)
		{
			this.clientHelper = clientHelper;
			this.transmitter = transmitter;
		}

		//AddFollowerMoodRes
		public HandlerAction OnAddFollowerMood(Message message)
		{
			AddFollowerMoodRes res = (AddFollowerMoodRes)message.Protocol;
			// No request method is shown here; this handler only forwards the reply.
			clientHelper.OnAddFollowerMood.Invoke(res.result,res.callback);
			return HandlerAction.TERMINAL;
		}
	}
}
