/*
 * Requests a list of opponents and returns them to IClientHelper as ClientClass.SocialUnit
 * objects. QueryOpponents logs and sends the id with the callback. OnQueryOpponentsRes checks the
 * response type, converts each opponent and reports result, list, cdTime and the echoed callback.
 */
using System.Collections.Generic;
using WeldaNix.Common;
using WeldaNix.Network;

namespace WeldaNix.ClientHelper
{
    class QueryOpponentsHandler
    {
        private IClientHelper clientHelper = null;
        private Transmitter transmitter = null;

        public QueryOpponentsHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool QueryOpponents(int id, int callback)
        {
            Logger.Debug("Query Opponents");
            com.weldanix.corgi.protocol.QueryOpponentsReq req = new com.weldanix.corgi.protocol.QueryOpponentsReq();
            req.callback = callback;
            // The id value is copied into the request unchanged.
            req.id = id;
            return transmitter.Send(req, (int)(com.weldanix.corgi.protocol.Protocol.QUERY_OPPONENTS_REQ));
        }

        public HandlerAction OnQueryOpponentsRes(Message message)
        {
            // The runtime type is checked before the cast. A mismatch is logged with the protocol
            // id and reported as fixed code 4 with a null list, cdTime 0 and callback 0, because
            // no response fields can be read.
            if (message.Protocol.GetType() != typeof(com.weldanix.corgi.protocol.QueryOpponentsRes))
            {
                Logger.Error("Protocol object doesn't match the protocol id {0}", message.ProtocolID);
                clientHelper.OnQueryOpponents(4, null, 0, 0);
                return HandlerAction.TERMINAL;
            }

            Logger.Debug("Query Opponents Response");
            com.weldanix.corgi.protocol.QueryOpponentsRes queryOpponentsRes = (com.weldanix.corgi.protocol.QueryOpponentsRes)message.Protocol;
            List<ClientClass.SocialUnit> socialUnits = new List<ClientClass.SocialUnit>();
            ClientClass.SocialUnit socialUnit;
            // Only reached with a correctly typed response; an empty opponent field yields an
            // empty, non-null list.
            foreach (com.weldanix.corgi.protocol.SocialUnit socialUnitProtobufClass in queryOpponentsRes.opponent)
            {
                socialUnit = new ClientClass.SocialUnit();
                socialUnit.FromProtoBufClass(socialUnitProtobufClass);
                socialUnits.Add(socialUnit);
            }

            // cdTime is passed through from the response without conversion.
            clientHelper.OnQueryOpponents(queryOpponentsRes.result, socialUnits, queryOpponentsRes.cdTime, queryOpponentsRes.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
