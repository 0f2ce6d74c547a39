/*
 * Sends a friend removal request and reports which friend the server answered for. RemoveFriend
 * puts the account ID and callback into the request. OnRemoveFriend forwards the result, the
 * friend account ID and the callback.
 */
namespace WeldaNix.ClientHelper
{
    public class RemoveFriendHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public RemoveFriendHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool RemoveFriend(int friendAccountID, int callback)
        {
            com.weldanix.corgi.protocol.RemoveFriendReq request = new com.weldanix.corgi.protocol.RemoveFriendReq();
            request.friendAccountID = friendAccountID;
            request.callback = callback;
            return transmitter.Send(request, com.weldanix.corgi.protocol.Protocols.P_GAME_REMOVE_FRIEND_REQ);
        }

        public HandlerAction OnRemoveFriend(Message message)
        {
            com.weldanix.corgi.protocol.RemoveFriendRes response = (com.weldanix.corgi.protocol.RemoveFriendRes)message.Protocol;
            // The friend account ID comes from the reply rather than from the value sent, so the
            // client helper sees the server's echo.
            clientHelper.OnRemoveFriend(response.result, response.friendAccountID, response.callback);

            return HandlerAction.TERMINAL;
        }
    }
}
