/// <summary>
/// Queries a player's data for a combat type. Both constructors write the combat type into the
/// shared game context at construction time, and Execute reads it back from there. If another such
/// request is built before this one executes, its type is the one sent. The three-argument form
/// also sets ResponsePlayerProfileUI and stores a profile dialog mode; the two-argument form sets
/// that flag to false.
/// </summary>
public class QueryPlayerDataRequest : Request
{
    public QueryPlayerDataRequest(int playerID, int combatType, UIDlgPlayerProfile.Mode playerProfileUIMode)
	{
        this.playerID = playerID;
        responsePlayerProfileUI = true;
        this.playerProfileUIMode = playerProfileUIMode;

        PlayerCache.Inst.GameContext.CurrentCombatType = combatType;
    }

    public QueryPlayerDataRequest(int playerID, int combatType)
    {
        this.playerID = playerID;
        responsePlayerProfileUI = false;

        PlayerCache.Inst.GameContext.CurrentCombatType = combatType;
    }

    public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
			return false;

        return bsn.QueryPlayerData(playerID, PlayerCache.Inst.GameContext.CurrentCombatType, ID);
	}

    public UIDlgPlayerProfile.Mode PlayerProfileUIMode
    {
        get
        {
            return playerProfileUIMode;
        }
    }

    public bool ResponsePlayerProfileUI
    {
        get
        {
            return responsePlayerProfileUI;
        }
    }

	private UIDlgPlayerProfile.Mode playerProfileUIMode;
    private bool responsePlayerProfileUI;
    private int playerID;
}
