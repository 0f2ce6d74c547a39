/*
 * Sends an inherit call between two equipment Guids, the inheriting one first and the inherited
 * one second, once base.Execute succeeds.
 */
using System;
using WeldaNix.ClientClass;

public class InheritEquipmentRequest : Request
{
    public InheritEquipmentRequest(Guid inheritGuid, Guid beInheritGuid)
    {
        this.inheritGuid = inheritGuid;
        this.beInheritGuid = beInheritGuid;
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

        return bsn.InheritEquipment(inheritGuid, beInheritGuid, ID);
    }

    private Guid inheritGuid;
    private Guid beInheritGuid;
}
