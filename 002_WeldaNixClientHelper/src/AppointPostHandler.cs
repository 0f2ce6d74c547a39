/*
 * Appoints an avatar to an authority post and relays the server's result and callback number to
 * the client helper.
 */
using com.weldanix.corgi.protocol;


namespace WeldaNix.ClientHelper
{
	public class AppointPostHandler
	{
		private IClientHelper clientHelper;
		private Transmitter transmitter;

		public AppointPostHandler(IClientHelper clientHelper, Transmitter transmitter)
		{
			this.clientHelper = clientHelper;
			this.transmitter = transmitter;
		}

		//AppointPostReq
		public bool AppointPost(int avatarID,int authorityID,int callback)
		{
			AppointPostReq req = new AppointPostReq();
			req.callback = callback;
			req.avatarID = avatarID;
			req.authorityID = authorityID;
			// The avatar ID and authority ID are copied as given; Send's boolean is returned
			// directly.
			return transmitter.Send<AppointPostReq>(req,Protocols.P_GAME_APPOINT_POST_REQ);
		}

		//AppointPostRes
		public HandlerAction OnAppointPost(Message message)
		{
			AppointPostRes res = (AppointPostRes)message.Protocol;
			// The result code is forwarded without being checked.
			clientHelper.OnAppointPost.Invoke(res.result,res.callback);
			return HandlerAction.TERMINAL;
		}
	}
}
