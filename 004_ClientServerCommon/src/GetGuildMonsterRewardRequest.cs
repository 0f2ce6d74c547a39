/// <summary>
/// Calls GetGuildMonsterReward with the ID RequestMgr gave it, after the base Execute.
/// </summary>
public class GetGuildMonsterRewardRequest : Request
{
	public GetGuildMonsterRewardRequest()
	{
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.GetGuildMonsterReward(ID);
	}
}
