/*
 * Sends a list of material delta values for upgrading the quality of the equipment with the given
 * Guid, once base.Execute succeeds.
 */
using System;
using System.Collections.Generic;
using WeldaNix.ClientClass;

public class FillUpgradeEquipmentQualityMaterialRequest : Request
{
    /// <summary>
    /// Keeps the caller's list by reference rather than copying it, so edits made before Execute
    /// are sent.
    /// </summary>
    public FillUpgradeEquipmentQualityMaterialRequest(Guid guid, List<DeltaValue> valueList)
    {
        this.valueList = valueList;
        this.guid = guid;
    }

    public override bool WaitingResponse
    {
        get
        {
            return false;
        }
    }

    public override bool Execute(IBusiness bsn)
    {
        if (false == base.Execute(bsn))
            return false;

        return bsn.FillUpgradeEquipmentQualityMaterial(guid, valueList, ID);
    }

    private Guid guid;
    private List<DeltaValue> valueList;
}
