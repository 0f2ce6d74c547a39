/*
 * Handles the requested-friend list response; no request method is defined here. Each protobuf
 * Friend is converted into a ClientClass.Friend. The list goes to IClientHelper with the result
 * and the echoed callback.
 */
using System.Collections.Generic;
using WeldaNix.Common;
using WeldaNix.Network;

namespace WeldaNix.ClientHelper
{
    /// <summary>
    /// 查詢請求自己為好友的清單（申請加好友的那群人）
    /// </summary>
    public class QueryRequestedFriendListHandler
    {
        private IClientHelper clientHelper = null;
        private Transmitter transmitter = null;

        public QueryRequestedFriendListHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }
       

        public HandlerAction OnQueryRequestedFriendList(Message message)
        {
            // Unchecked cast: a response object of another type throws InvalidCastException.
            com.weldanix.corgi.protocol.QueryRequestedFriendListRes res = (com.weldanix.corgi.protocol.QueryRequestedFriendListRes)message.Protocol;
            List<ClientClass.Friend> friendList = new List<ClientClass.Friend>();
            ClientClass.Friend friend;
            // Entries are converted in response order; an empty requestedFriend field yields an
            // empty list.
            foreach (com.weldanix.corgi.protocol.Friend friendProtobufClass in res.requestedFriend)
            {
                friend = new ClientClass.Friend();
                friend.FromProtoBufClass(friendProtobufClass);
                friendList.Add(friend);
            }

            Logger.Debug("OnQueryRequestedFriendList");
            clientHelper.OnQueryRequestedFriendList(res.result, friendList, res.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
