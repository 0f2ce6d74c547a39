/*
 * Reports a daily task step to the server and relays the outcome. UpdateDailyTask packs the step
 * and the callback number into a request and returns the result of transmitter.Send.
 * OnUpdateDailyTask reads result and callback from the response and hands both to clientHelper.
 */
using WeldaNix.ClientClass;
using WeldaNix.ClientHelper;
using WeldaNix.Common;


namespace WeldaNix.ClientHelper
{
    class UpdateDailyTaskHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public UpdateDailyTaskHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool UpdateDailyTask(int step, int callback)
        {
            com.weldanix.corgi.protocol.UpdateDailyTaskReq req = new com.weldanix.corgi.protocol.UpdateDailyTaskReq();
            req.callback = callback;
            req.step = step;
            return transmitter.Send(req, com.weldanix.corgi.protocol.Protocols.P_GAME_UPDATE_DAILY_TASK_REQ);
        }

        public HandlerAction OnUpdateDailyTask(Message message)
        {
            // The callback given to clientHelper is read from the response, not kept from the
            // outgoing request, because this class stores no per-request state.
            com.weldanix.corgi.protocol.UpdateDailyTaskRes res = (com.weldanix.corgi.protocol.UpdateDailyTaskRes)message.Protocol;
            clientHelper.OnUpdateDailyTask(res.result, res.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
