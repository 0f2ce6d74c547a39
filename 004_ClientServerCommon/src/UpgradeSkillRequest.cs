/// <summary>
/// Upgrades one skill by ID, passing isVipLevelUp as given, through IBusiness once base.Execute
/// succeeds.
/// </summary>
public class UpgradeSkillRequest : Request
{
    public UpgradeSkillRequest(int skillID, bool isVipLevelUp)
	{
		this.skillID = skillID;
        this.isVipLevelUp = isVipLevelUp;
	}
	
	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;
			
        return bsn.UpgradeSkill(skillID, isVipLevelUp, ID);
	}

	private int skillID;
	private bool isVipLevelUp;
}
