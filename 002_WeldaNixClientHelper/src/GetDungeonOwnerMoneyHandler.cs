/*
 * Sends the dungeon-owner-money request and routes the server's answer to the client helper.
 * GetDungeonOwnerMoney tags the request with a caller-chosen callback number, and
 * OnGetDungeonOwnerMoney, run for the matching response, passes the result, the money and the
 * echoed callback to IClientHelper.OnGetDungeonOwnerMoney.
 */
using System.Net.Sockets;
using WeldaNix.ClientClass;
using WeldaNix.Common;
using com.weldanix.corgi.protocol;

namespace WeldaNix.ClientHelper
{
    class GetDungeonOwnerMoneyHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

		public GetDungeonOwnerMoneyHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool GetDungeonOwnerMoney(int callback)
        {
            GetDungeonOwnerMoneyReq protobufClass = new GetDungeonOwnerMoneyReq();
			protobufClass.callback = callback;
            // The bool comes straight from Transmitter.Send.
            return this.transmitter.Send(protobufClass, Protocols.P_GAME_GET_DUNGEON_OWNER_MONEY_REQ);
        }

        public HandlerAction OnGetDungeonOwnerMoney(Message message)
        {
			GetDungeonOwnerMoneyRes protobufClass = (GetDungeonOwnerMoneyRes)message.Protocol;
			clientHelper.OnGetDungeonOwnerMoney(protobufClass.result, protobufClass.money, protobufClass.callback);
			// Returning TERMINAL stops MessageHandlerContext.SendUpstream from passing this
			// message to any later handler registered for the same protocol ID.
			return HandlerAction.TERMINAL;
        }
    }
}
