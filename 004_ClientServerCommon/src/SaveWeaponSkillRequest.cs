/*
 * Saves a list of skill IDs for the weapon with the given Guid through IBusiness once base.Execute
 * succeeds.
 */
using System;
using System.Collections.Generic;

public class SaveWeaponSkillRequest : Request
{
    /// <summary>
    /// The skill list is held by reference, not copied.
    /// </summary>
    public SaveWeaponSkillRequest(Guid weaponGuid, List<int> skillIDs)
	{
        this.weaponGuid = weaponGuid;
        this.skillIDs = skillIDs;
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

        return bsn.SaveWeaponSkill(weaponGuid, skillIDs, ID);
	}

    private Guid weaponGuid;
    private List<int> skillIDs;
}
