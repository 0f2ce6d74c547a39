/*
 * Equips or unequips the weapon with the given Guid, choosing EquipWeapon or UnequipWeapon by the
 * equip flag, once base.Execute succeeds.
 */
using System;

public class EquipWeaponRequest : Request
{
	public EquipWeaponRequest(Guid pWpnID, bool equip)
	{
		wpnID = pWpnID;
		this.equip = equip;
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
			
		if (equip)
		{
			return bsn.EquipWeapon(wpnID, ID);
		}
		else
		{
			return bsn.UnequipWeapon(wpnID, ID);
		}
	}

	private Guid wpnID;
	private bool equip;
}
