/*
 * Turns an accept-friend response into a client helper notification, forwarding the result code,
 * the friend's account ID and the callback number unchanged.
 */
using com.weldanix.corgi.protocol;
using WeldaNix.ClientClass;

namespace WeldaNix.ClientHelper
{
	public class AcceptFriendHandler
	{
		private IClientHelper clientHelper;
		private Transmitter transmitter;

		public AcceptFriendHandler(IClientHelper clientHelper, Transmitter transmitter)
		{
			this.clientHelper = clientHelper;
			this.transmitter = transmitter;
		}

		//AcceptFriendRes
		public HandlerAction OnAcceptFriend(Message message)
		{
			AcceptFriendRes res = (AcceptFriendRes)message.Protocol;
			// The callback value comes from the server reply, so the listener can match it to
			// whatever request carried it.
			clientHelper.OnAcceptFriend.Invoke(res.result,res.friendAccountID,res.callback);
			return HandlerAction.TERMINAL;
		}
	}
}
