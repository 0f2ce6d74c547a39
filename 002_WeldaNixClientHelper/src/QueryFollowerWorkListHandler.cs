/*
 * Handles the follower work list response and hands the converted entries to IClientHelper
 * together with result and echoed callback. No request method is defined here.
 */
using System.Collections.Generic;
using WeldaNix.Network;

namespace WeldaNix.ClientHelper
{
    class QueryFollowerWorkListHandler
    {
        private IClientHelper clientHelper = null;
        private Transmitter transmitter = null;

        public QueryFollowerWorkListHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }
        public HandlerAction OnQueryFollowerWork(Message message)
        {
            com.weldanix.corgi.protocol.QueryFollowerWorkListRes res = (com.weldanix.corgi.protocol.QueryFollowerWorkListRes)message.Protocol;
            List<ClientClass.FollowerWorkInfo> followerList = new List<ClientClass.FollowerWorkInfo>();
            
            // The null check lets a response without the work list still reach clientHelper, with
            // an empty list instead of a NullReferenceException from foreach.
            if (res.followerWorkInfo != null)
            { 
	            ClientClass.FollowerWorkInfo masterFollowerUnit;
	            foreach (com.weldanix.corgi.protocol.FollowerWorkInfo masterFollowerWorkProtobufClass in res.followerWorkInfo)
	            {
	                // Despite the variable name, each entry becomes a
	                // ClientClass.FollowerWorkInfo, the same type as the list.
	                masterFollowerUnit = new ClientClass.FollowerWorkInfo();
	                masterFollowerUnit.FromProtoBufClass(masterFollowerWorkProtobufClass);
	                followerList.Add(masterFollowerUnit);
	            }
            }

            clientHelper.OnQueryFollowerWorkList(res.result, followerList, res.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
