/*
 * Sends a friend request by account name and relays the outcome. On success the reply's friend
 * record is converted into a ClientClass.Friend; otherwise listeners receive null for it.
 */
using com.weldanix.corgi.protocol;
using WeldaNix.ClientClass;

namespace WeldaNix.ClientHelper
{
	public class AddFriendHandler
	{
		private IClientHelper clientHelper;
		private Transmitter transmitter;

		public AddFriendHandler(IClientHelper clientHelper, Transmitter transmitter)
		{
			this.clientHelper = clientHelper;
			this.transmitter = transmitter;
		}

		//AddFriendReq
		public bool AddFriend(string name,int callback)
		{
			AddFriendReq req = new AddFriendReq();
			// The name parameter is stored in the request's accountName field.
			req.accountName = name;
			req.callback = callback;
			return transmitter.Send<AddFriendReq>(req,Protocols.P_GAME_ADD_FRIEND_REQ);
		}

		//AddFriendRes
		public HandlerAction OnAddFriend(Message message)
		{
			AddFriendRes res = (AddFriendRes)message.Protocol;
			ClientClass.Friend friend = null;
			// Only E_GAME_ADD_FRIEND_SUCCESS builds a Friend. Any other result leaves friend null,
			// even if the reply contains one.
			if(Protocols.E_GAME_ADD_FRIEND_SUCCESS == res.result)
			{
				friend = new ClientClass.Friend();
				friend.FromProtoBufClass(res.friend);
			}
			clientHelper.OnAddFriend.Invoke(res.result,friend,res.callback);
			return HandlerAction.TERMINAL;
		}
	}
}
