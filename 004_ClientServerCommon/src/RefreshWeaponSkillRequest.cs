/*
 * Refreshes a weapon's skills through IBusiness, passing currency type, weapon Guid and locked
 * number in that order, once base.Execute succeeds.
 */
using System;
using WeldaNix.ClientClass;

public class RefreshWeaponSkillRequest : Request
{
	public RefreshWeaponSkillRequest(int currencyType, Guid weaponGuid, int lockedNumber)
	{
		this.currencyType = currencyType;
        this.weaponGuid = weaponGuid;
        this.lockedNumber = lockedNumber;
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

        return bsn.RefreshWeaponSkill(currencyType, weaponGuid, lockedNumber, ID);
	}

    private Guid weaponGuid;
    private int currencyType;
    private int lockedNumber;
}
