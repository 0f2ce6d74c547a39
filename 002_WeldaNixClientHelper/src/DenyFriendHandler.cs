/*
 * Relays a deny-friend response to the client helper, passing the reply's result code, friend
 * account id and callback value to OnDenyFriend.
 */
using com.weldanix.corgi.protocol;

using ProtoBuf;


namespace WeldaNix.ClientHelper
{
    public class DenyFriendHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;
        public DenyFriendHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public HandlerAction OnDenyFriend(Message message)
        {
            // The cast throws InvalidCastException for any other payload type.
            DenyFriendRes res = (DenyFriendRes)message.Protocol;
            clientHelper.OnDenyFriend(res.result, res.friendAccountID, res.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
