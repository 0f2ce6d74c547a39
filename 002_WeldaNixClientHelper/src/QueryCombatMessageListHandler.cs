/*
 * Sends a combat message list request and turns the matching response into client-side objects
 * handed to IClientHelper. QueryCombatMessageList puts only the caller's callback value into the
 * request and returns what Transmitter.Send reports. OnQueryCombatMessageList converts each
 * protobuf CombatMessage into a ClientClass.CombatMessage. It then passes the result code, the
 * list and the callback echoed by the response to clientHelper.
 */
using System.Collections.Generic;
using WeldaNix.Network;

namespace WeldaNix.ClientHelper
{
    public class QueryCombatMessageListHandler
    {
        private IClientHelper clientHelper = null;
        private Transmitter transmitter = null;

        public QueryCombatMessageListHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool QueryCombatMessageList(int callback)
        {
            com.weldanix.corgi.protocol.QueryCombatMessageListReq req = new com.weldanix.corgi.protocol.QueryCombatMessageListReq();
            req.callback = callback;
            return transmitter.Send(req, (int)(com.weldanix.corgi.protocol.Protocol.QUERY_COMBAT_MESSAGE_LIST_REQ));
        }

        public HandlerAction OnQueryCombatMessageList(Message message)
        {
            // The cast assumes message.Protocol is a QueryCombatMessageListRes; any other runtime
            // type throws InvalidCastException here, because this handler has no type check.
            com.weldanix.corgi.protocol.QueryCombatMessageListRes queryCombatMessageListRes = (com.weldanix.corgi.protocol.QueryCombatMessageListRes)message.Protocol;
            List<ClientClass.CombatMessage> combatMessagePlainClassList = new List<ClientClass.CombatMessage>();
            ClientClass.CombatMessage combatMessagePlainClass;
            // Entries are converted one by one in response order. The list handed on has the same
            // length and order, and an empty response list yields an empty, non-null list.
            foreach (com.weldanix.corgi.protocol.CombatMessage combatMessageProtobufClass in queryCombatMessageListRes.combatMessage)
            {
                combatMessagePlainClass = new ClientClass.CombatMessage();
                combatMessagePlainClass.FromProtoBufClass(combatMessageProtobufClass);
                combatMessagePlainClassList.Add(combatMessagePlainClass);
            }
            Common.Logger.Debug("OnQueryCombatMessageList");

            // The callback comes from the response, not from a stored field, so the caller's value
            // reaches clientHelper only if the server echoes it.
            clientHelper.OnQueryCombatMessageList(queryCombatMessageListRes.result, combatMessagePlainClassList, queryCombatMessageListRes.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
