/*
 * Requests the tournament wager and forwards the answer. The request carries a callback number.
 * The response handler passes the result code, the game-money and real-money wager amounts and the
 * callback echoed by the server to IClientHelper.OnGetTournamentWager.
 */
using System.Net.Sockets;
using WeldaNix.ClientClass;
using WeldaNix.Common;
using com.weldanix.corgi.protocol;

namespace WeldaNix.ClientHelper
{
    class GetTournamentWagerHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

		public GetTournamentWagerHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool GetTournamentWager(int callback)
        {
            GetTournamentWagerReq protobufClass = new GetTournamentWagerReq();
			protobufClass.callback = callback;
            // The return value is Transmitter.Send's own success flag.
            return this.transmitter.Send(protobufClass, Protocols.P_GAME_GET_TOURNAMENT_WAGER_REQ);
        }

        public HandlerAction OnGetTournamentWager(Message message)
        {
			GetTournamentWagerRes protobufClass = (GetTournamentWagerRes)message.Protocol;
			clientHelper.OnGetTournamentWager(protobufClass.result, protobufClass.gameMoneyWager, protobufClass.realMoneyWager, protobufClass.callback);
			// TERMINAL keeps later handlers for this protocol ID from seeing the message.
			return HandlerAction.TERMINAL;
        }
    }
}
