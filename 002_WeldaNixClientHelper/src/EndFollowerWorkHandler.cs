/*
 * Ends a follower work task and reports its income. EndFollowerWork sends the work id, whether the
 * work was accelerated and an income value. OnEndFollowerWork passes the actual and stolen income
 * from the reply to the client helper, along with the follower work info, converted when present.
 */
using com.weldanix.corgi.protocol;

using ProtoBuf;


using WeldaNix.ClientClass;

using FollowerWorkInfo = WeldaNix.ClientClass.FollowerWorkInfo;

namespace WeldaNix.ClientHelper
{
    public class EndFollowerWorkHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public EndFollowerWorkHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        /// <summary>
        /// callback comes before income in this signature, unlike the other request methods here,
        /// where callback is last.
        /// </summary>
        public bool EndFollowerWork(int workID, bool accelerated, int callback, int income)
        {
            EndFollowerWorkReq req = new EndFollowerWorkReq();
            req.workID = workID;
            req.accelerated = accelerated;
            req.callback = callback;
            req.income = income;
            bool result = transmitter.Send<EndFollowerWorkReq>(req, (int)Protocol.PROTOCOL_END_FOLLOWER_WORK_REQ);
            return result;
        }

        public HandlerAction OnEndFollowerWork(Message message)
        {
            EndFollowerWorkRes res = (EndFollowerWorkRes)message.Protocol;
            // followerInfo is null when the reply omits followerWorkInfo.
            FollowerWorkInfo followerInfo = null;
            if (res.followerWorkInfo != null)
            {
                followerInfo = new FollowerWorkInfo();
                followerInfo.FromProtoBufClass(res.followerWorkInfo);
            }

            clientHelper.OnEndFollowerWork(res.result, res.actualIncome, res.stolenIncome, followerInfo, res.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
