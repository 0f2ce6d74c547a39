/// <summary>
/// Queries opponents, sending any pending SpecificRandomRivalListID and resetting it to 0 so it
/// applies to one query only.
/// </summary>
public class QueryOppponetRequest : Request
{
    public QueryOppponetRequest()
    {
    }

    public override bool Execute(IBusiness bsn)
    {
        if (false == base.Execute(bsn))
            return false;

        int specCheckpointID = PlayerCache.Inst.GameContext.SpecificRandomRivalListID;
        PlayerCache.Inst.GameContext.SpecificRandomRivalListID = 0;
        return bsn.QueryOpponents(specCheckpointID, ID);
    }
}
