/*
 * Requests one avatar's info for a given combat type and hands the converted player data to the
 * client helper. OnQueryAvatarDataRes checks the response object's type before casting. On a
 * mismatch it logs and reports code 4 with null data and zero exp, money and callback.
 */
using System.Net.Sockets;
using WeldaNix.ClientClass;
using WeldaNix.Common;
using com.weldanix.corgi.protocol;

namespace WeldaNix.ClientHelper
{
    class QueryAvatarDataHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

		public QueryAvatarDataHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool QueryAvatarData(int avatarID, int combatType, int callback)
        {
            QueryAvatarInfoReq protobufClass = new QueryAvatarInfoReq();
			protobufClass.avatarID = avatarID;
            protobufClass.callback = callback;
            protobufClass.combatType = combatType;
			return this.transmitter.Send(protobufClass, Protocols.P_GAME_QUERY_AVATARINFO_REQ);
        }

        public HandlerAction OnQueryAvatarDataRes(Message message)
        {
            if (message.Protocol.GetType() != typeof(QueryAvatarInfoRes))
            {
                Logger.Error("Protocol object doesn't match the protocol id {0}", message.ProtocolID);
				// The callback argument here is 0, not the one sent with the request, because the
				// mismatched object is not read.
				this.clientHelper.OnQueryPlayerData(4, null, 0, 0, 0);
                return HandlerAction.TERMINAL;
            }

			QueryAvatarInfoRes protobufClass = (QueryAvatarInfoRes)message.Protocol;
            WeldaNix.ClientClass.PlayerData playerData = new WeldaNix.ClientClass.PlayerData();
            // Converts the protobuf playerData into the client PlayerData that OnQueryPlayerData
            // receives along with exp and money.
            playerData.fromProtobufClass(protobufClass.playerData);
			
			this.clientHelper.OnQueryPlayerData(protobufClass.result, playerData, protobufClass.exp, protobufClass.money,  protobufClass.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
