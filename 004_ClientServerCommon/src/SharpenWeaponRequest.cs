/*
 * Sharpens the weapon with the given Guid using a sharpen stone ID and time, once base.Execute
 * succeeds.
 */
using System;
using WeldaNix.ClientClass;

public class SharpenWeaponRequest : Request
{
	public SharpenWeaponRequest(Guid weapon, int sharpenStoneID, long sharpenStoneTime)
	{
		this.weapon = weapon;
		this.sharpenStoneID = sharpenStoneID;
		this.sharpenStoneTime = sharpenStoneTime;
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
		
		// In an unchecked context, a time above int.MaxValue wraps, so 2147483648 is sent as
		// -2147483648.
		return bsn.SharpenWeapon(weapon, sharpenStoneID, (int)sharpenStoneTime, ID);
	}

	private Guid weapon;
	private int sharpenStoneID;
	private long sharpenStoneTime;
}
