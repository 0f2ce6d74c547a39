/// <summary>
/// Raffles a weapon for a level and raffle type, sending any pending SpecificRaffleWeaponID and
/// resetting it to 0 so only this raffle uses it.
/// </summary>
public class RaffleWeaponRequest : Request
{
    public RaffleWeaponRequest(int level, int pRflType)
	{
		this.level = level;
        rflType = pRflType;
	}

    public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;
			
        int specWeaponID = PlayerCache.Inst.GameContext.SpecificRaffleWeaponID;
        PlayerCache.Inst.GameContext.SpecificRaffleWeaponID = 0;
        return bsn.RaffleWeapon(specWeaponID, rflType, level, ID);
	}

    private int level;
    private int rflType;
}
