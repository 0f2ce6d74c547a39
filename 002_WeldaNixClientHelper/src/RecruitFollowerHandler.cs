/*
 * Sends a follower recruitment request and reports the outcome together with the follower's work
 * details. RecruitFollower encodes the GUID and copies the account IDs, duration and callback into
 * the request. OnRecruitFollower builds a FollowerWorkInfo only when the result equals the success
 * code.
 */
namespace WeldaNix.ClientHelper
{
    public class RecruitFollowerHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public RecruitFollowerHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool RecruitFollower(System.Guid guid, int opponentAccountID, int followerAccountID, long timeDuration, int callback)
        {
            com.weldanix.corgi.protocol.RecruitFollowerReq request = new com.weldanix.corgi.protocol.RecruitFollowerReq();
            // The 16 bytes from Guid.ToByteArray pass through BigEndianTransfer.GUIDToBytes before
            // being stored, the same call the handlers in this document apply to GUID bytes read
            // from replies.
            request.guid = WeldaNix.Common.BigEndianTransfer.GUIDToBytes(guid.ToByteArray());
            request.callback = callback;
            request.opponentAccountID = opponentAccountID;
            request.followerAccountID = followerAccountID;
            request.timeDuration = timeDuration;
            return transmitter.Send(request, com.weldanix.corgi.protocol.Protocols.P_GAME_RECRUIT_FOLLOWER_REQ);
        }

        public HandlerAction OnRecruitFollower(Message message)
        {
            com.weldanix.corgi.protocol.RecruitFollowerRes response = (com.weldanix.corgi.protocol.RecruitFollowerRes)message.Protocol;

            WeldaNix.ClientClass.FollowerWorkInfo followerWorkInfo = null;

            // Any other result code leaves followerWorkInfo null, so the client helper receives
            // null on failure.
            if (response.result == com.weldanix.corgi.protocol.Protocols.E_GAME_RECRUIT_FOLLOWER_SUCCESS)
            {
                followerWorkInfo = new WeldaNix.ClientClass.FollowerWorkInfo();
                followerWorkInfo.FromProtoBufClass(response.followerWorkInfo);
            }

            clientHelper.OnRecruitFollower(response.result, followerWorkInfo, response.callback);

            return HandlerAction.TERMINAL;
        }
    }
}
