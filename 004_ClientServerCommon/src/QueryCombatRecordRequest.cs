/*
 * Requests the combat record for a combat Guid once base.Execute succeeds.
 */
using System;

public class QueryCombatRecordRequest : Request
{
	public QueryCombatRecordRequest(Guid combatID)
	{
        this.combatID = combatID;
	}
	
	public override bool Execute(IBusiness bsn)
	{
		if (false == base.Execute(bsn))
            return false;
			
        return bsn.QueryCombatRecord(combatID, ID);
	}
	
	private Guid combatID;
}
