/*
 * Requests a name change and relays the outcome. UpdateName puts newName and the callback number
 * in a request and returns the result of transmitter.Send. OnUpdateName passes the response's
 * result and callback to clientHelper and returns TERMINAL.
 */
using WeldaNix.ClientClass;
using WeldaNix.ClientHelper;


namespace WeldaNix.ClientHelper
{
    class UpdateNameHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public UpdateNameHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        /// <summary>
        /// newName goes into the request as given, with no length or empty check before sending.
        /// </summary>
        public bool UpdateName(string newName, int callback)
        {
            com.weldanix.corgi.protocol.UpdateNameReq req = new com.weldanix.corgi.protocol.UpdateNameReq();
            req.name = newName;
            req.callback = callback;
            return transmitter.Send(req, com.weldanix.corgi.protocol.Protocols.P_GAME_UPDATE_NAME_REQ);
        }

        public HandlerAction OnUpdateName(Message message)
        {
            com.weldanix.corgi.protocol.UpdateNameRes res = (com.weldanix.corgi.protocol.UpdateNameRes)message.Protocol;
            clientHelper.OnUpdateName(res.result, res.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
