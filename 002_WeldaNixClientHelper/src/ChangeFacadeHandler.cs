/*
 * Sends a list of facade IDs to change and relays the server's result and callback number to the
 * client helper.
 */
using com.weldanix.corgi.protocol;
using System.Collections.Generic;
using WeldaNix.ClientClass;

namespace WeldaNix.ClientHelper
{
	public class ChangeFacadeHandler
	{
		private IClientHelper clientHelper;
		private Transmitter transmitter;

		public ChangeFacadeHandler(IClientHelper clientHelper, Transmitter transmitter)
		{
			this.clientHelper = clientHelper;
			this.transmitter = transmitter;
		}

		//ChangeFacadeReq
		public bool ChangeFacade(List<int> facadeID,int callback)
		{
			ChangeFacadeReq req = new ChangeFacadeReq();
			req.callback = callback;
			// The IDs are appended in order to the request's facadeID collection, which starts
			// empty on a new request. A null list makes AddRange throw before anything is sent.
			req.facadeID.AddRange(facadeID);
			return transmitter.Send<ChangeFacadeReq>(req,Protocols.P_GAME_CHANGE_FACADE_REQ);
		}

		//ChangeFacadeRes
		public HandlerAction OnChangeFacade(Message message)
		{
			ChangeFacadeRes res = (ChangeFacadeRes)message.Protocol;
			// Only the result and the callback return; the applied IDs are not echoed.
			clientHelper.OnChangeFacade.Invoke(res.result,res.callback);
			return HandlerAction.TERMINAL;
		}
	}
}
