/// <summary>
/// Calls GetDungeonOwnerMoney with this request's ID once the base Execute passes.
/// </summary>
public class GetDungeonMasterRewardRequest : Request
{
	public GetDungeonMasterRewardRequest()
	{
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.GetDungeonOwnerMoney(ID);
	}
}
