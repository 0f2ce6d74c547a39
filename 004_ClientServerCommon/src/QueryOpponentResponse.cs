/*
 * Hands the server's opponent list to the opponents panel and stores the refresh cooldown in the
 * game context.
 */
using System.Collections.Generic;
using WeldaNix.ClientClass;
using ClientServerCommon;

public class QueryOpponentResponse : Response
{
	private List<SocialUnit> opps;

	private long CDTime;

	public QueryOpponentResponse(int pRqstID, List<SocialUnit> pOpps)
		: base(pRqstID)
	{
		this.opps = pOpps;
	}

	public QueryOpponentResponse(int pRqstID, List<SocialUnit> pOpps, long _CDTime)
		: base(pRqstID)
	{
		this.opps = pOpps;
		this.CDTime = _CDTime;
	}

	public QueryOpponentResponse(int pRqstID, string err)
		: base(pRqstID, err)
	{
	}

	public override bool Execute(Request request)
	{
		if (!base.Execute(request))
		{
			return false;
		}
		GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlOpponents>().SetOpponents(this.opps);
		// CDTime stays 0 when the two-argument constructor is used, which resets the delay; the
		// long is narrowed to int.
		PlayerCache.Inst.GameContext.RefreshOpponentDelayTime = (int)this.CDTime;
		return true;
	}
}
