/*
 * Asks IBusiness.FuseWeapon to fuse one weapon into a base weapon, using a material ID and a
 * random index, once base.Execute succeeds.
 */
using System;
using WeldaNix.ClientClass;

public class FusionWeaponRequest : Request
{
	public FusionWeaponRequest(Guid baseWeapon, Guid fusionWeapon, int fusionMaterial, int randomIdx)
	{
		baseWpn = baseWeapon;
		fsnWpn = fusionWeapon;
		fsnMat = fusionMaterial;
        this.randomIdx = randomIdx;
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
			
		return bsn.FuseWeapon(baseWpn, fsnWpn, fsnMat, randomIdx, ID);
	}

	private Guid baseWpn;
	private Guid fsnWpn;
	private int fsnMat;
	private int randomIdx;
}
