/*
 * Replays a stored combat: after initializing avatar data for every participant, Execute opens the
 * battle state with the record's result.
 */
using System;
using WeldaNix.ClientClass;
using System.Collections.Generic;

public class QueryCombatRecordResponse : Response
{
	private Guid cmbGuid;

	private CombatResult cmbRes;

	public QueryCombatRecordResponse(int pRqstID, Guid guid, CombatResult pCmbRes)
		: base(pRqstID)
	{
		this.cmbGuid = guid;
		this.cmbRes = pCmbRes;
	}

	public QueryCombatRecordResponse(int pRqstID, string err)
		: base(pRqstID, err)
	{
	}

	public override bool Execute(Request request)
	{
		if (!base.Execute(request))
		{
			return false;
		}
		foreach (PlayerData current in this.cmbRes.PlayerDatas)
		{
			PlayerCache.InitializeAvatarData(current.AvatarData);
		}
		// Uses the same four-slot layout as CombatResponse (result, flag, GUID, followers), but
		// with the flag true and an empty follower list.
		List<object> list = new List<object>();
		list.Add(this.cmbRes);
		list.Add(true);
		list.Add(this.cmbGuid);
		list.Add(new List<MasterFollowerUnit>());
		GameMain.Inst.ChangeState(GameState.BATTLE, list);
		return true;
	}
}
