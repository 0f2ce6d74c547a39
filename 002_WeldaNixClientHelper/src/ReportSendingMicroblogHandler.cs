/*
 * Tells the server that a microblog post was sent and reports the result code.
 * ReportSendingMicroblog sends a request holding only the callback. OnReportSendingMicroblog
 * forwards the result and echoed callback to the client helper.
 */
namespace WeldaNix.ClientHelper
{
    class ReportSendingMicroblogHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public ReportSendingMicroblogHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        /// <summary>
        /// The request carries no content about the post itself, only the callback value.
        /// </summary>
        public bool ReportSendingMicroblog(int callback)
        {
            com.weldanix.corgi.protocol.ReportSendingMicroblogReq request = new com.weldanix.corgi.protocol.ReportSendingMicroblogReq();
            request.callback = callback;
            return transmitter.Send(request, com.weldanix.corgi.protocol.Protocols.P_GAME_REPORT_SENDING_MICROBLOG_REQ);
        }

        public HandlerAction OnReportSendingMicroblog(Message message)
        {
            com.weldanix.corgi.protocol.ReportSendingMicroblogRes response = (com.weldanix.corgi.protocol.ReportSendingMicroblogRes)message.Protocol;

            clientHelper.OnReportSendingMicroblog(response.result, response.callback);

            return HandlerAction.TERMINAL;
        }
    }
}
