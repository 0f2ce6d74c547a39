/*
 * Requests one tournament by ID and returns its details to IClientHelper. QueryTournament sends
 * the tournament ID and callback. OnQueryTournament converts the tournament and the applying info
 * on every reply, and converts the tournament result only when present. It reports result, status
 * and the three objects with the echoed callback.
 */
using WeldaNix.Network;

namespace WeldaNix.ClientHelper
{
    class QueryTournamentHandler
    {
        private IClientHelper clientHelper = null;
        private Transmitter transmitter = null;

        public QueryTournamentHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool QueryTournament(int tournamentID, int callback)
        {
            com.weldanix.corgi.protocol.QueryTournamentReq req = new com.weldanix.corgi.protocol.QueryTournamentReq();
            req.callback = callback;
            req.tournamentID = tournamentID;

            return transmitter.Send(req, (int)(com.weldanix.corgi.protocol.Protocol.QUERY_TOURNAMENT_REQ));
        }

        public HandlerAction OnQueryTournament(Message message)
        {
            com.weldanix.corgi.protocol.QueryTournamentRes res = (com.weldanix.corgi.protocol.QueryTournamentRes)message.Protocol;
            ClientClass.Tournament tournament = new ClientClass.Tournament();
            // The tournament and applying info are converted without a null check, so both objects
            // are always created and handed on.
            tournament.fromProtobufClass(res.tournament);

            ClientClass.TournamentApplyingInfo info = new ClientClass.TournamentApplyingInfo();
            info.fromProtobufClass(res.tournamentApplyingInfo);

            // Stays null when the response has no tournamentResult, so clientHelper must accept a
            // null result.
            ClientClass.TournamentResult result = null;
            if (res.tournamentResult != null)
            {
                result = new ClientClass.TournamentResult();
                result.fromProtobufClass(res.tournamentResult);
            }

            // res.status is passed through from the response unchanged, next to res.result.
            clientHelper.OnQueryTournament(res.result, res.status, tournament, info, result, res.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
