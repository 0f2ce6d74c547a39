/*
 * Handles only the follower list response; no request method is defined here, so the request must
 * be sent elsewhere. Each protobuf MasterFollowerUnit in the response is converted into a
 * ClientClass.MasterFollowerUnit. The list, the result code and the echoed callback are then
 * passed to IClientHelper.
 */
using System.Collections.Generic;
using WeldaNix.Common;
using WeldaNix.Network;

namespace WeldaNix.ClientHelper
{
    public class QueryFollowerListHandler
    {
        private IClientHelper clientHelper = null;
        private Transmitter transmitter = null;

        public QueryFollowerListHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public HandlerAction OnQueryFollowerList(Message message)
        {
            // Unchecked cast: a response object of another type throws InvalidCastException here.
            com.weldanix.corgi.protocol.QueryFollowerRes res = (com.weldanix.corgi.protocol.QueryFollowerRes)message.Protocol;
            List<ClientClass.MasterFollowerUnit> followerList = new List<ClientClass.MasterFollowerUnit>();
            ClientClass.MasterFollowerUnit masterFollowerUnit;
            // Conversion keeps response order, and an empty follower field gives an empty list.
            foreach (com.weldanix.corgi.protocol.MasterFollowerUnit masterFollowerUnitProtobufClass in res.follower)
            {
                masterFollowerUnit = new ClientClass.MasterFollowerUnit();
                masterFollowerUnit.FromProtoBufClass(masterFollowerUnitProtobufClass);
                followerList.Add(masterFollowerUnit);
            }

            clientHelper.OnQueryFollowerList(res.result, followerList, res.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
