/*
 * Requests the friend list of a given type and returns two converted lists to IClientHelper.
 * QueryFriendList sends the type and callback. OnQueryFriendList converts the friend entries and
 * the requested-friend entries separately into ClientClass.Friend objects. It then reports result,
 * both lists, the type and the callback, all taken from the response.
 */
using System.Collections.Generic;
using WeldaNix.Network;

namespace WeldaNix.ClientHelper
{
    public class QueryFriendListHandler
    {
        private IClientHelper clientHelper = null;
        private Transmitter transmitter = null;

        public QueryFriendListHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        /// <summary>
        /// Returns the result of Transmitter.Send; the type value is sent unchanged and echoed back
        /// in the response.
        /// </summary>
        public bool QueryFriendList(int type, int callback)
        {
            com.weldanix.corgi.protocol.QueryFriendListReq req = new com.weldanix.corgi.protocol.QueryFriendListReq();
            req.callback = callback;
            req.type = type;
            return transmitter.Send(req, (int)(com.weldanix.corgi.protocol.Protocol.QUERY_FRIEND_LIST_REQ));
        }

        public HandlerAction OnQueryFriendList(Message message)
        {
            com.weldanix.corgi.protocol.QueryFriendListRes res = (com.weldanix.corgi.protocol.QueryFriendListRes)message.Protocol;
            List<ClientClass.Friend> friendList = new List<ClientClass.Friend>();
            ClientClass.Friend friend;
            // Accepted friends are collected first; each protobuf entry gets its own new Friend
            // object.
            foreach (com.weldanix.corgi.protocol.Friend friendProtobufClass in res.friend)
            {
                friend = new ClientClass.Friend();
                friend.FromProtoBufClass(friendProtobufClass);
                friendList.Add(friend);
            }
            List<ClientClass.Friend> requestedFriendList = new List<ClientClass.Friend>();
            ClientClass.Friend requestedFriend;
            // Requested friends go into a separate list, so the two lists never share objects even
            // if the same friend appears in both fields.
            foreach (com.weldanix.corgi.protocol.Friend requestedFriendProtobufClass in res.requestedFriend)
            {
                requestedFriend = new ClientClass.Friend();
                requestedFriend.FromProtoBufClass(requestedFriendProtobufClass);
                requestedFriendList.Add(requestedFriend);
            }

            // res.type is passed on, so a caller with several outstanding queries of different
            // types can tell the replies apart.
            clientHelper.OnQueryFriendList(res.result, friendList, requestedFriendList, res.type, res.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
