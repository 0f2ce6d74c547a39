/*
 * Two delay handles that store a callback and two user values and report through IsOver when they
 * are finished: one when its GameObject is gone, the other when its BattleRole is idle.
 */
using UnityEngine;

public class DlyGObj : DlyObj {
	protected GameObject dlyObj = null;
	public DlyGObj( GameObject obj, DelayCb cb=null, object usd0=null, object usd1=null )
	{
		dlyObj = obj;
		dlyCb = cb;
		userData0 = usd0;
		userData1 = usd1;
	}

	public override bool IsOver()
	{
		// The field is typed GameObject, so this uses Unity's null check, and a destroyed object
		// also counts as over.
		if( dlyObj == null ){
			return true;
		}
		return false;
	}
}

public class DlyBtRole : DlyObj 
{
	public BattleRole dlyRole;
	public DlyBtRole( BattleRole role, DelayCb cb, object usd0, object usd1 )
	{
		dlyRole = role;
		dlyCb = cb;
		userData0 = usd0;
		userData1 = usd1;
	}
	
	public override bool IsOver()
	{
		if( dlyRole.IsIdle() ){
		return true;
		}
		return false;
	}
}
