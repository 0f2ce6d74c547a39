/*
 * Reports to the server how many friends were added and passes the server's result code back.
 * ReportAddingQQFriend sends the friend count with a callback. OnReportAddingQQFriend forwards the
 * result and echoed callback to the client helper and returns TERMINAL.
 */
namespace WeldaNix.ClientHelper
{
    class ReportAddingQQFriendHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public ReportAddingQQFriendHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool ReportAddingQQFriend(int friendCount, int callback)
        {
            com.weldanix.corgi.protocol.ReportAddingQQFriendReq request = new com.weldanix.corgi.protocol.ReportAddingQQFriendReq();
            // The count is sent as given; no range check is done here.
            request.friendCount = friendCount;
            request.callback = callback;
            return transmitter.Send(request, com.weldanix.corgi.protocol.Protocols.P_GAME_REPORT_ADDING_QQ_FRIEND_REQ);
        }

        public HandlerAction OnReportAddingQQFriend(Message message)
        {
            com.weldanix.corgi.protocol.ReportAddingQQFriendRes response = (com.weldanix.corgi.protocol.ReportAddingQQFriendRes)message.Protocol;

            clientHelper.OnReportAddingQQFriend(response.result, response.callback);

            return HandlerAction.TERMINAL;
        }
    }
}
