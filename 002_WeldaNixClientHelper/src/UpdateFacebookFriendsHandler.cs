/*
 * Uploads a list of friend UIDs and turns the server's reply into client Friend objects.
 * UpdateFacebookFriends copies the UIDs and the callback number into the request and sends it.
 * OnUpdateFacebookFriends converts each protocol friend with FromProtoBufClass, then passes the
 * result code, the converted list and the callback to clientHelper.
 */
using System.Collections.Generic;
using WeldaNix.ClientClass;
using WeldaNix.ClientHelper;

namespace WeldaNix.ClientHelper
{
    class UpdateFacebookFriendsHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public UpdateFacebookFriendsHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool UpdateFacebookFriends(List<long> friendsFacebookUID, int callback)
        {
            com.weldanix.corgi.protocol.UpdateFacebookFriendsReq req = new com.weldanix.corgi.protocol.UpdateFacebookFriendsReq();
            req.friendUIDs.AddRange(friendsFacebookUID);
            req.callback = callback;

            return transmitter.Send(req, com.weldanix.corgi.protocol.Protocols.P_GAME_UPDATE_FACEBOOK_FRIENDS_REQ);
        }

        public HandlerAction OnUpdateFacebookFriends(Message message)
        {
            com.weldanix.corgi.protocol.UpdateFacebookFriendsRes res = (com.weldanix.corgi.protocol.UpdateFacebookFriendsRes)message.Protocol;

            // friendList is never null. If res.friends is null, the helper receives an empty list.
            // With three friends in the response, it receives three converted entries in the same
            // order.
            List<Friend> friendList = new List<Friend>();
            if (res.friends != null)
            {
                foreach (com.weldanix.corgi.protocol.Friend friendsClass in res.friends)
                {
                    Friend friend = new Friend();
                    friend.FromProtoBufClass(friendsClass);
                    friendList.Add(friend);
                }
            }
            clientHelper.OnUpdateFacebookFriends(res.result, friendList, res.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
