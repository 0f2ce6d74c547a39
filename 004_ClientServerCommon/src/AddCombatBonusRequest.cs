/// <summary>
/// Passes the gold and skill stone amounts with the request ID to IBusiness.AddCombatBonus once
/// base Execute succeeds.
/// </summary>
public class AddCombatBonusRequest : Request
{
	public AddCombatBonusRequest(int golds, int skillStones)
	{
		this.golds = golds;
		this.skillStones = skillStones;
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.AddCombatBonus(golds, skillStones, ID);
	}

	private int golds;
	private int skillStones;
}
