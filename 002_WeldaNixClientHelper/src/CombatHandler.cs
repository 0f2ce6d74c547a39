/*
 * Sends combat requests and unpacks combat responses. Combat fills a CombatReq and hands it to the
 * transmitter under the combat request protocol id. The reply reaches OnCombatRes, which converts
 * each optional protobuf part into its client-side class and reports everything in a single
 * clientHelper.OnCombat call. The callback integer is placed in the request, and the response's
 * callback field is handed back to OnCombat, so the caller can pair the two.
 */
using System;
using System.Collections.Generic;

using com.weldanix.corgi.protocol;

using ProtoBuf;


using WeldaNix.ClientClass;
using WeldaNix.Common;

using CombatResult = WeldaNix.ClientClass.CombatResult;
using DungeonReward = WeldaNix.ClientClass.DungeonReward;
using Guild = WeldaNix.ClientClass.Guild;
using SocialUnit = WeldaNix.ClientClass.SocialUnit;
using MasterFollowerUnit = WeldaNix.ClientClass.MasterFollowerUnit;

namespace WeldaNix.ClientHelper
{
    class CombatHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;
        public CombatHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        /// <summary>
        /// Returns whatever transmitter.Send reports. The response is not awaited here; it is
        /// handled later by OnCombatRes.
        /// </summary>
        public bool Combat(int id,int opponentID, int combatType, int dungeonMasterID, int callback)
        {
            Logger.Debug("Challenge with {0}", opponentID);

            CombatReq req = new CombatReq();
            req.opponentID = opponentID;
            req.callback = callback;
            req.combatType = combatType;
            req.id = id;
            req.dungeonMasterID = dungeonMasterID;
            bool result = transmitter.Send<CombatReq>(req, (int)Protocol.PROTOCOL_COMBAT_REQ);
            return result;
        }

        public HandlerAction OnCombatRes(Message message)
        {
            // Checks for a missing or wrong-typed payload before the cast below. In that case
            // OnCombat is still called, with the server-process-exception error, zero ids, null
            // parts, an empty Guid and callback 0, because the real callback cannot be read
            // without the payload.
            if (message.Protocol == null || message.Protocol.GetType() != typeof(CombatRes))
            {
                Logger.Error("Invalid message content, protocol id {0}", message.ProtocolID);
                clientHelper.OnCombat(com.weldanix.corgi.protocol.Error.ERR_SERVER_PROCESS_EXCEPTION, 0, null, false, new Guid(), null, 0, null, null, 0, null,0);
                return HandlerAction.TERMINAL;
            }

            CombatRes combatRes = (CombatRes)message.Protocol;
            CombatResult result = new CombatResult();
            result.FromProtoBufClass(combatRes.combatRecord);
            // Stays the default Guid when the response has no guid bytes. Otherwise the bytes pass
            // through BigEndianTransfer.GUIDToBytes before Guid construction; new Guid throws
            // unless it gets exactly 16 bytes.
            Guid additionPlayerGUDID = new Guid();
            if (combatRes.guid != null)
                additionPlayerGUDID = new Guid(BigEndianTransfer.GUIDToBytes(combatRes.guid));

            List<MasterFollowerUnit> auditionPlayerFollower = new List<MasterFollowerUnit>();
            // Each protobuf follower becomes a MasterFollowerUnit, in reply order, so an empty
            // follower list gives OnCombat an empty list, not null.
            foreach (var oneFollower in combatRes.follower)
            {
                MasterFollowerUnit unit = new MasterFollowerUnit();
                unit.FromProtoBufClass(oneFollower);
                auditionPlayerFollower.Add(unit);
            }

            int auditionPlayerID = combatRes.additionPlayerID;

            // dungeonOwner, dungeonReward and guildCombat all follow one pattern: null when the
            // response omits that part, otherwise a new client object filled by FromProtoBufClass.
            SocialUnit dungeonOwner = null;

            if (combatRes.dungeonOwner != null)
            {
                dungeonOwner = new SocialUnit();
                dungeonOwner.FromProtoBufClass(combatRes.dungeonOwner);
            }

            DungeonReward dungeonReward = null;

            if (combatRes.dungeonReward != null)
            {
                dungeonReward = new DungeonReward();
                dungeonReward.FromProtoBufClass(combatRes.dungeonReward);
            }

            Guild guildCombat = null;
            if (combatRes.guildCombat != null)
            {
                guildCombat = new Guild();
                guildCombat.FromProtoBufClass(combatRes.guildCombat);
            }

            // result and combatType come from the response, not from the request that Combat sent.
            clientHelper.OnCombat(combatRes.result, combatRes.combatType, result, combatRes.opponentHasFollower, additionPlayerGUDID, auditionPlayerFollower, auditionPlayerID, dungeonOwner, dungeonReward, combatRes.titleID, guildCombat,combatRes.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
