/*
 * Forwards a server-pushed achievement to the client helper. The payload is cast to
 * AddAchievement, and its achievement field is passed on as received, without conversion.
 */
using com.weldanix.corgi.protocol;
using WeldaNix.ClientClass;

namespace WeldaNix.ClientHelper
{
	public class AddAchievementHandler
	{
		private IClientHelper clientHelper;
		private Transmitter transmitter;

		public AddAchievementHandler(IClientHelper clientHelper, Transmitter transmitter)
		{
			this.clientHelper = clientHelper;
			this.transmitter = transmitter;
		}

		//AddAchievement
		public HandlerAction OnAddAchievement(Message message)
		{
			AddAchievement res = (AddAchievement)message.Protocol;
			// The achievement object is handed over in its protocol form.
			clientHelper.OnAddAchievement.Invoke(res.achievement);
			return HandlerAction.TERMINAL;
		}
	}
}
