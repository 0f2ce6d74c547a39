using com.weldanix.corgi.protocol;
using WeldaNix.ClientClass;

namespace WeldaNix.ClientHelper
{
	internal class ChatHandler
	{
		private IClientHelper clientHelper;
		private Transmitter transmitter;

		public ChatHandler(IClientHelper clientHelper, Transmitter transmitter)
		{
			this.clientHelper = clientHelper;
			this.transmitter = transmitter;
		}

		//ChatReq
		public bool Chat(int accountID,string content,int chatType,int callback)
		{
			ChatReq req = new ChatReq();
			// The account ID, content and chat type are sent as given. How chatType is read is up
			// to the server.
			req.accountID = accountID;
			req.content = content;
			req.chatType = chatType;
			req.callback = callback;
			return transmitter.Send<ChatReq>(req,Protocols.P_GAME_CHAT_REQ);
		}

		//ChatRes
		public HandlerAction OnChat(Message message)
		{
			ChatRes res = (ChatRes)message.Protocol;
			// The reply holds only the result code and the callback token. Chat messages arrive
			// through separate pushed messages.
			clientHelper.OnChat.Invoke(res.result,res.callback);
			return HandlerAction.TERMINAL;
		}
	}
}
