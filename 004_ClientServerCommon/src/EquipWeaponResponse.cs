/*
 * Equip or unequip reply that holds the weapon ID and flag; Execute returns the base check's
 * result and changes no local state.
 */
using System;

public class EquipWeaponResponse : Response
{
	private Guid wpnID;

	private bool equip;

	public EquipWeaponResponse(int pRqstID, Guid pWpnID, bool equip)
		: base(pRqstID)
	{
		this.wpnID = pWpnID;
		this.equip = equip;
	}

	public EquipWeaponResponse(int pRqstID, string err)
		: base(pRqstID, err)
	{
	}

	public override bool Execute(Request request)
	{
		if (!base.Execute(request))
		{
			return false;
		}
		return true;
	}
}
