/*
 * Requests follower work info for one account and returns it to IClientHelper.
 * QueryFollowerWorkInfo sends the account ID and callback. OnQueryFollowerWorkInfo converts each
 * protobuf FollowerWorkInfo into a ClientClass.FollowerWorkInfo and reports result, account, list
 * and callback.
 */
using System.Collections.Generic;
using WeldaNix.Network;

namespace WeldaNix.ClientHelper
{
    public class QueryFollowerWorkInfoHandler
    {
        private IClientHelper clientHelper = null;
        private Transmitter transmitter = null;

        public QueryFollowerWorkInfoHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool QueryFollowerWorkInfo(int accountID, int callback)
        {
            com.weldanix.corgi.protocol.QueryFollowerWorkInfoReq req = new com.weldanix.corgi.protocol.QueryFollowerWorkInfoReq();
            req.callback = callback;
            // Field assignment order has no effect; both values are set before Send serializes the
            // request.
            req.accountID = accountID;

            return transmitter.Send(req, (int)(com.weldanix.corgi.protocol.Protocol.QUERY_FOLLOWER_WORK_INFO_REQ));
        }

        public HandlerAction OnQueryFollowerWorkInfo(Message message)
        {
            com.weldanix.corgi.protocol.QueryFollowerWorkInfoRes res = (com.weldanix.corgi.protocol.QueryFollowerWorkInfoRes)message.Protocol;
            List<ClientClass.FollowerWorkInfo> workInfoList = new List<ClientClass.FollowerWorkInfo>();
            ClientClass.FollowerWorkInfo workInfo;
            // Each entry is converted into a new object in response order; an empty field yields
            // an empty list.
            foreach (com.weldanix.corgi.protocol.FollowerWorkInfo workInfoProtobufClass in res.followerWorkInfo)
            {
                workInfo = new ClientClass.FollowerWorkInfo();
                workInfo.FromProtoBufClass(workInfoProtobufClass);
                workInfoList.Add(workInfo);
            }

            // The accountID passed on comes from the response, so a reply is tied to the account
            // the server reports rather than to the argument of the request call.
            clientHelper.OnQueryFollowerWorkInfo(res.result, res.accountID, workInfoList, res.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
