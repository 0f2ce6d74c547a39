/*
 * Requests the income from another account's follower work and reports the amount with updated
 * work details. StealFollowerWorkIncome sends the account ID, work ID and callback.
 * OnStealFollowerWorkIncome converts the work info when present and forwards it with the result,
 * income and callback.
 */
namespace WeldaNix.ClientHelper
{
    class StealFollowerWorkIncomeHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public StealFollowerWorkIncomeHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool StealFollowerWorkIncome(int accountID, int workID, int callback)
        {
            com.weldanix.corgi.protocol.StealFollowerWorkIncomeReq request = new com.weldanix.corgi.protocol.StealFollowerWorkIncomeReq();
            request.accountID = accountID;
            request.workID = workID;
            request.callback = callback;
            return transmitter.Send(request, com.weldanix.corgi.protocol.Protocols.P_GAME_STEAL_FOLLOWERWORK_INCOME_REQ);
        }

        public HandlerAction OnStealFollowerWorkIncome(Message message)
        {
            com.weldanix.corgi.protocol.StealFollowerWorkIncomeRes response = (com.weldanix.corgi.protocol.StealFollowerWorkIncomeRes)message.Protocol;

            WeldaNix.ClientClass.FollowerWorkInfo followerWorkInfo = null;

            // This checks the field for null rather than the result code, so the info is built
            // whenever the reply carries it, even on a non-success result.
            if (response.followerWorkInfo != null)
            {
                followerWorkInfo = new WeldaNix.ClientClass.FollowerWorkInfo();
                followerWorkInfo.FromProtoBufClass(response.followerWorkInfo);
            }

            // income is forwarded even when followerWorkInfo is null.
            clientHelper.OnStealFollowerWorkIncome(response.result, followerWorkInfo, response.income, response.callback);

            return HandlerAction.TERMINAL;
        }
    }
}
