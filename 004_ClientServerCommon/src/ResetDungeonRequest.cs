/// <summary>
/// Calls ResetDungeon with the dungeon ID and reset type from the constructor, in that order,
/// followed by this request's ID.
/// </summary>
public class ResetDungeonRequest : Request
{
	public ResetDungeonRequest(int dungeonID, int resetType)
	{
		this.dungeonID = dungeonID;
		this.resetType = resetType;
	}

	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

		return bsn.ResetDungeon(dungeonID, resetType, ID);
	}

	private int dungeonID;
	private int resetType;
}
