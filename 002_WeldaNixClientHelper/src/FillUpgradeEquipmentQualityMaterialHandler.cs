/*
 * Supplies materials for an equipment quality upgrade. FillUpgradeEquipmentQualityMaterial sends
 * the equipment Guid, converted through BigEndianTransfer.GUIDToBytes, and each DeltaValue in its
 * protobuf form. OnFillUpgradeEquipmentQualityMaterial passes the reply's result code and callback
 * to the client helper.
 */
using System;
using System.Collections.Generic;

using com.weldanix.corgi.protocol;

using ProtoBuf;


using WeldaNix.ClientClass;
using WeldaNix.Common;

using DeltaValue = WeldaNix.ClientClass.DeltaValue;

namespace WeldaNix.ClientHelper
{
    public class FillUpgradeEquipmentQualityMaterialHandler
    {
        private IClientHelper clientHelper;
        private Transmitter transmitter;
        public FillUpgradeEquipmentQualityMaterialHandler(IClientHelper clientHelper, Transmitter transmitter)
        {
            this.clientHelper = clientHelper;
            this.transmitter = transmitter;
        }

        public bool FillUpgradeEquipmentQualityMaterial(Guid guid, List<DeltaValue> materials, int callback)
        {
            FillUpgradeEquipmentQualityMaterialReq req = new FillUpgradeEquipmentQualityMaterialReq();
            req.callback = callback;
            req.guid = BigEndianTransfer.GUIDToBytes(guid.ToByteArray());
            // Materials are added in list order. An empty list sends a request with no materials,
            // while a null list makes the foreach throw NullReferenceException.
            foreach (DeltaValue v in materials)
            {
                req.materials.Add(v.toProtobufClass());
            }
            bool result = transmitter.Send<FillUpgradeEquipmentQualityMaterialReq>(req, (int)Protocol.PROTOCOL_FILL_UPGRADE_EQUIPMENT_QUALITY_MATERIAL_REQ);
            return result;
        }

        public HandlerAction OnFillUpgradeEquipmentQualityMaterial(Message message)
        {
            FillUpgradeEquipmentQualityMaterialRes res = (FillUpgradeEquipmentQualityMaterialRes)message.Protocol;
            // Only the result and callback are reported; no material state is read from the reply.
            clientHelper.OnFillUpgradeEquipmentQualityMaterial(res.result, res.callback);
            return HandlerAction.TERMINAL;
        }
    }
}
