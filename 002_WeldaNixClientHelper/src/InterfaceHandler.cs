/*
 * Authenticates with the interface server using an account ID and a token, and reports the
 * outcome. AuthToken sends the request. OnAuthTokeRes reads the result and picks a path from the
 * helper's isReconnecting flag: during a reconnect it clears the flag and calls OnISDisconnected
 * only on failure, and otherwise it reports the result and callback through OnISConnected.
 */
using System.Net.Sockets;
using WeldaNix.ClientClass;
using WeldaNix.Common;
using com.weldanix.corgi.protocol;

namespace WeldaNix.ClientHelper
{
    public class InterfaceHandler
    {
        /// <summary>
        /// The concrete ClientHelper is needed here because its isReconnecting flag and
        /// OnISConnected and OnISDisconnected delegates are read.
        /// </summary>
        private ClientHelper clientHelper;
        private Transmitter transmitter;

        public InterfaceHandler(ClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool AuthToken(int accountID, string token, int callback)
        {
            AuthTokenReq protobufClass = new AuthTokenReq();
            protobufClass.accountID = accountID;
            protobufClass.token = token;
            protobufClass.callback = callback;
            return this.transmitter.Send(protobufClass, Protocols.P_INTERFACE_AUTH_TOKEN_REQ);
        }

        public HandlerAction OnAuthTokeRes(Message message)
        {
            int result = 0;
            if (message.Protocol.GetType() != typeof(AuthTokenRes))
			{
				Logger.Error("Protocol object doesn't match the protocol id {0}", message.ProtocolID);
				// A response object of the wrong type is reported with the fixed code 4 in place
				// of a server result.
				result = 4;
			}
			else
            {
                result = ((AuthTokenRes)message.Protocol).result;
            }

            if (clientHelper != null && clientHelper.isReconnecting)
            {
                // Cleared before any callback runs, so the next auth response takes the
                // OnISConnected path.
                clientHelper.isReconnecting = false;
                // A successful reconnect raises no event; only a failed one is reported.
                if (result != Protocols.E_INTERFACE_TOKEN_SUCCESS && clientHelper.OnISDisconnected != null)
                {
                    clientHelper.OnISDisconnected();
                }
            }
            else if(clientHelper != null && clientHelper.OnISConnected != null)
            {
                clientHelper.OnISConnected(result, ((AuthTokenRes)message.Protocol).callback);
            }
            return HandlerAction.TERMINAL;
        }
    }
}
