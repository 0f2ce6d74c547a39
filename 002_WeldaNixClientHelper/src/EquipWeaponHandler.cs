/*
 * Equips a weapon identified by Guid. EquipWeapon converts the Guid to bytes for the request.
 * OnEquipWeapon rebuilds the Guid from the reply and passes it to the client helper with the
 * result code and callback.
 */
using System;

using com.weldanix.corgi.protocol;

using ProtoBuf;


using WeldaNix.ClientClass;
using WeldaNix.Common;

namespace WeldaNix.ClientHelper
{
    class EquipWeaponHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;
        public EquipWeaponHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool EquipWeapon(Guid newWeaponGuid, int callback)
        {
            EquipWeaponReq req = new EquipWeaponReq();
            req.callback = callback;
            // The ToByteArray output is passed through BigEndianTransfer.GUIDToBytes. The reply's
            // bytes go through the same call before new Guid, which throws unless it is given
            // exactly 16 bytes.
            req.newWeaponGuid = BigEndianTransfer.GUIDToBytes(newWeaponGuid.ToByteArray());
            bool result = transmitter.Send<EquipWeaponReq>(req, (int)Protocol.PROTOCOL_EQUIP_WEAPON_REQ);
            return result;
        }

        public HandlerAction OnEquipWeapon(Message message)
        {
            EquipWeaponRes res = (EquipWeaponRes)message.Protocol;
            Guid guid = new Guid(BigEndianTransfer.GUIDToBytes(res.newWeaponGuid));

            clientHelper.OnEquipWeapon(res.result, guid, res.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
