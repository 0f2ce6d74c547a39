/*
 * Sends a batch of avatar statistics to the server and relays the server's reply to the client
 * helper. UpdateAvatarStatistics converts each item to its protocol form, attaches the caller's
 * callback number and passes the request to the transmitter. OnUpdateAvatarStatistics casts the
 * incoming message to the matching response and passes its result and callback to clientHelper.
 */
using System.Collections.Generic;
using WeldaNix.ClientClass;
using WeldaNix.ClientHelper;

namespace WeldaNix.ClientHelper
{
    class UpdateAvatarStatisticsHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public UpdateAvatarStatisticsHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        /// <summary>
        /// Returns the bool from transmitter.Send. A null list throws in the foreach before
        /// anything is sent, and an empty list sends a request with no statistics.
        /// </summary>
        public bool UpdateAvatarStatistics(List<AvatarStatistics> avatarStatisticsList, int callback)
        {
            com.weldanix.corgi.protocol.UpdateAvatarStatisticsReq req = new com.weldanix.corgi.protocol.UpdateAvatarStatisticsReq();
            foreach (AvatarStatistics s in avatarStatisticsList)
            {
                req.statistics.Add(s.toProtobufClass());
            }
            req.callback = callback;
            return transmitter.Send(req, com.weldanix.corgi.protocol.Protocols.P_GAME_UPDATE_AVATAR_STATISTICS_REQ);
        }

        public HandlerAction OnUpdateAvatarStatistics(Message message)
        {
            // The direct cast throws InvalidCastException if message.Protocol holds any other
            // protocol type.
            com.weldanix.corgi.protocol.UpdateAvatarStatisticsRes res = (com.weldanix.corgi.protocol.UpdateAvatarStatisticsRes)message.Protocol;
            clientHelper.OnUpdateAvatarStatistics(res.result, res.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
