/*
 * Sends a follower removal request by follower account ID and reports the server's result code.
 * RemoveFollower fills the request and sends it through the Transmitter. OnRemoveFollower passes
 * the result and echoed callback to the client helper.
 */
namespace WeldaNix.ClientHelper
{
    public class RemoveFollowerHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public RemoveFollowerHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        /// <summary>
        /// The outcome arrives later through OnRemoveFollower; the returned bool only says whether
        /// the request was handed to the connection.
        /// </summary>
        public bool RemoveFollower(int followerAccountID, int callback)
        {
            com.weldanix.corgi.protocol.RemoveFollowerReq request = new com.weldanix.corgi.protocol.RemoveFollowerReq();
            request.followerAccountID = followerAccountID;
            request.callback = callback;
            return transmitter.Send(request, com.weldanix.corgi.protocol.Protocols.P_GAME_REMOVE_FOLLOWER_REQ);
        }

        public HandlerAction OnRemoveFollower(Message message)
        {
            com.weldanix.corgi.protocol.RemoveFollowerRes response = (com.weldanix.corgi.protocol.RemoveFollowerRes)message.Protocol;
            // The reply carries no follower data, so only the result and callback are forwarded.
            clientHelper.OnRemoveFollower(response.result, response.callback);

            return HandlerAction.TERMINAL;
        }
    }
}
