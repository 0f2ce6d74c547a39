/*
 * Requests one combat record by its Guid and delivers the decoded record to IClientHelper.
 * QueryCombatRecord converts the Guid to bytes for the request and sends it.
 * OnQueryCombatRecordRes checks the response type, converts the protobuf record into a
 * ClientClass.CombatResult and rebuilds the Guid from the response bytes. It then reports result,
 * Guid, record and echoed callback.
 */
using System;
using WeldaNix.Common;
using WeldaNix.Network;

namespace WeldaNix.ClientHelper
{
    class QueryCombatRecordHandler
    {
        private IClientHelper clientHelper = null;
        private Transmitter transmitter = null;

        public QueryCombatRecordHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool QueryCombatRecord(System.Guid combatGuid, int callback)
        {
            com.weldanix.corgi.protocol.QueryCombatRecordReq req = new com.weldanix.corgi.protocol.QueryCombatRecordReq();
            // The same BigEndianTransfer.GUIDToBytes call is applied to the response bytes before
            // new Guid rebuilds them, so any change to the byte layout must be made in both
            // methods together.
            req.combatGuid = WeldaNix.Common.BigEndianTransfer.GUIDToBytes(combatGuid.ToByteArray());
            req.callback = callback;
            return transmitter.Send(req, (int)(com.weldanix.corgi.protocol.Protocol.QUERY_COMBAT_RECORD_REQ));
        }

        public HandlerAction OnQueryCombatRecordRes(Message message)
        {
            // The runtime type is checked before the cast. On a mismatch the handler logs the
            // protocol id and reports fixed code 4 with a default Guid, a null record and callback
            // 0, because the real callback cannot be read from an object of another type.
            if (message.Protocol.GetType() != typeof(com.weldanix.corgi.protocol.QueryCombatRecordRes))
            {
                Logger.Error("Protocol object doesn't match the protocol id {0}", message.ProtocolID);
                clientHelper.OnQueryCombatRecord(4, new Guid(), null, 0);
                return HandlerAction.TERMINAL;
            }

            com.weldanix.corgi.protocol.QueryCombatRecordRes queryCombatRecordRes = (com.weldanix.corgi.protocol.QueryCombatRecordRes)message.Protocol;
            ClientClass.CombatResult combatResult = new ClientClass.CombatResult();
            combatResult.FromProtoBufClass(queryCombatRecordRes.combatRecord);
            // Stays the default Guid when the response carries no combatGuid bytes, so new Guid is
            // never called with null.
            Guid combatGuid = new Guid();
            if (queryCombatRecordRes.combatGuid != null)
            {
                combatGuid = new Guid( WeldaNix.Common.BigEndianTransfer.GUIDToBytes(queryCombatRecordRes.combatGuid) );
            }
            clientHelper.OnQueryCombatRecord(queryCombatRecordRes.result, combatGuid, combatResult, queryCombatRecordRes.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
