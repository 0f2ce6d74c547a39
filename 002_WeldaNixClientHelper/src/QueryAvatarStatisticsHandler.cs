/*
 * Requests the avatar's statistics and converts each protobuf AvatarStatistics entry into a
 * client-side one. The list keeps the server's order and is passed with the result and echoed
 * callback to IClientHelper.OnQueryAvatarStatistics.
 */
using System.Collections.Generic;
using System.Net.Sockets;
using WeldaNix.ClientClass;
using WeldaNix.Common;
using com.weldanix.corgi.protocol;

namespace WeldaNix.ClientHelper
{
    class QueryAvatarStatisticsHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public QueryAvatarStatisticsHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool QueryAvatarStatistics(int callback)
        {
            QueryAvatarStatisticsReq protobufClass = new QueryAvatarStatisticsReq();
            protobufClass.callback = callback;
            return this.transmitter.Send(protobufClass, Protocols.P_GAME_QUERY_AVATAR_STATISTICS_REQ);
        }

        public HandlerAction OnQueryAvatarStatistics(Message message)
        {
            QueryAvatarStatisticsRes protobufClass = (QueryAvatarStatisticsRes)message.Protocol;

            // An empty statistics collection gives an empty list, not null.
            List<WeldaNix.ClientClass.AvatarStatistics> avatarStatisticsList = new List<WeldaNix.ClientClass.AvatarStatistics>();
			
			foreach (com.weldanix.corgi.protocol.AvatarStatistics pbAvatarStatistics in protobufClass.statistics)
			{
				WeldaNix.ClientClass.AvatarStatistics avatarStatistics = new WeldaNix.ClientClass.AvatarStatistics();
				avatarStatistics.fromProtobufClass(pbAvatarStatistics);
				avatarStatisticsList.Add(avatarStatistics);
			}
            clientHelper.OnQueryAvatarStatistics(protobufClass.result, avatarStatisticsList, protobufClass.callback);
            // TERMINAL stops any later handler for this protocol ID from receiving the message.
            return HandlerAction.TERMINAL;
        }
    }
}
