/*
 * Applies for a tournament at a given level with game-money and real-money wagers and a buff flag,
 * then relays the result and the callback to the client helper.
 */
using com.weldanix.corgi.protocol;


namespace WeldaNix.ClientHelper
{
	public class ApplyTournamentHandler
	{
		private IClientHelper clientHelper;
		private Transmitter transmitter;

		public ApplyTournamentHandler(IClientHelper clientHelper, Transmitter transmitter)
		{
			this.clientHelper = clientHelper;
			this.transmitter = transmitter;
		}

		//ApplyTournamentReq
		public bool ApplyTournament(int levelID,int gameMoneyWager,int realMoneyWager,bool buffOpen,int callback)
		{
			ApplyTournamentReq req = new ApplyTournamentReq();
			req.callback = callback;
			req.gameMoneyWager = gameMoneyWager;
			req.realMoneyWager = realMoneyWager;
			req.buffOpen = buffOpen;
			req.levelID = levelID;
			// All five inputs go into the request unchecked; any validation of the wagers or the
			// level is outside this method.
			return transmitter.Send<ApplyTournamentReq>(req,Protocols.P_GAME_APPLY_TOURNAMENT_REQ);
		}

		//ApplyTournamentRes
		public HandlerAction OnApplyTournament(Message message)
		{
			ApplyTournamentRes res = (ApplyTournamentRes)message.Protocol;
			// Only the result and the callback come back; the reply includes none of the wager
			// details.
			clientHelper.OnApplyTournament.Invoke(res.result,res.callback);
			return HandlerAction.TERMINAL;
		}
	}
}
