/*
 * Requests a ranking list of a given type and returns it to IClientHelper. QueryRankList sends the
 * type and callback. OnQueryRankList converts rank units only when the result is the success code.
 * It always reports result, type, list and callback from the response.
 */
using System.Collections.Generic;
using WeldaNix.Network;

namespace WeldaNix.ClientHelper
{
    public class QueryRankListHandler
    {
        private IClientHelper clientHelper = null;
        private Transmitter transmitter = null;

        public QueryRankListHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool QueryRankList(int type, int callback)
        {
            com.weldanix.corgi.protocol.QueryRankListReq req = new com.weldanix.corgi.protocol.QueryRankListReq();
            req.callback = callback;
            req.type = type;
            return transmitter.Send(req, (int)(com.weldanix.corgi.protocol.Protocol.QUERY_RANK_LIST_REQ));
        }

        public HandlerAction OnQueryRankList(Message message)
        {
            com.weldanix.corgi.protocol.QueryRankListRes res = (com.weldanix.corgi.protocol.QueryRankListRes)message.Protocol;
            List<ClientClass.RankUnit> rankUnitList = new List<ClientClass.RankUnit>();

            // On any result other than E_GAME_QUERY_RANK_LIST_SUCCESS the rank units are skipped,
            // so clientHelper gets an empty list rather than partial entries.
            if (res.result == com.weldanix.corgi.protocol.Protocols.E_GAME_QUERY_RANK_LIST_SUCCESS)
            {
                ClientClass.RankUnit rankUnit;
                foreach (com.weldanix.corgi.protocol.RankUnit rankUnitProtobufClass in res.rankUnit)
                {
                    rankUnit = new ClientClass.RankUnit();
                    rankUnit.FromProtoBufClass(rankUnitProtobufClass);
                    rankUnitList.Add(rankUnit);
                }
            }

            // The type passed on is the one in the response, which lets replies for different
            // ranking types be told apart.
            clientHelper.OnQueryRankList(res.result, res.type, rankUnitList, res.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
