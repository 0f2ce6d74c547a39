/*
 * Fuses one weapon into another and reports the resulting attributes. FuseWeapon sends both weapon
 * Guids as converted bytes, plus a lucky stone id and a random buffer index. OnFuseWeapon rebuilds
 * both Guids from the reply, converts its weapon attributes to client objects and passes them to
 * the client helper with the result and callback.
 */
using System;
using System.Collections.Generic;

using com.weldanix.corgi.protocol;

using ProtoBuf;


using WeldaNix.ClientClass;
using WeldaNix.Common;

using WeaponAttribute = WeldaNix.ClientClass.WeaponAttribute;

namespace WeldaNix.ClientHelper
{
    class FuseWeaponHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;

        public FuseWeaponHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool FuseWeapon(Guid baseWeapon, Guid fusionWeapon, int luckyStoneID, int randomBufferIndex, int callback)
        {
            FuseWeaponReq req = new FuseWeaponReq();
            // Both Guids pass through BigEndianTransfer.GUIDToBytes after ToByteArray, the same
            // call OnFuseWeapon uses to read them back.
            req.baseWeapon = BigEndianTransfer.GUIDToBytes(baseWeapon.ToByteArray());
            req.fusionWeapon = BigEndianTransfer.GUIDToBytes(fusionWeapon.ToByteArray());
            req.randomBufferIndex = randomBufferIndex;
            req.luckyStoneID = luckyStoneID;
            req.callback = callback;
            bool result = transmitter.Send<FuseWeaponReq>(req, (int)Protocol.PROTOCOL_FUSE_WEAPON_REQ);
            return result;
        }

        public HandlerAction OnFuseWeapon(Message message)
        {
            FuseWeaponRes res = (FuseWeaponRes)message.Protocol;
            // new Guid throws ArgumentException unless the converted array is exactly 16 bytes, so
            // the reply must fill both weapon fields.
            Guid baseWeaponGuid = new Guid(BigEndianTransfer.GUIDToBytes(res.baseWeapon));
            Guid fusionGuid = new Guid(BigEndianTransfer.GUIDToBytes(res.fusionWeapon));

            List<WeaponAttribute> weaponAttribute = new List<WeaponAttribute>();
            // A null attribute list leaves weaponAttribute empty rather than null, so the client
            // helper always receives a list.
            if (res.weaponAttribute != null)
            {
                foreach (com.weldanix.corgi.protocol.WeaponAttribute attribute in res.weaponAttribute)
                {
                    WeaponAttribute newAttribute = new WeaponAttribute();
                    newAttribute.FromProtoBufClass(attribute);
                    weaponAttribute.Add(newAttribute);
                }
            }

            clientHelper.OnFuseWeapon(res.result, baseWeaponGuid, fusionGuid, weaponAttribute, res.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
