/*
 * State events add or remove a combat state by evnTrg.Value; CheckRepulse waits on a moving actor
 * and replays the passive record later.
 */
using UnityEngine;
using ClientServerCommon;
using WeldaNix;
using WeldaNix.ClientClass;

// 进入状态
public class AIEvn_EnterState : AIEvent
{
	public AIEvn_EnterState()
	{}
	
	protected override void DoAI()
	{
		trgRole.AddCmbState(evnTrg.Value);
	}
}

// 离开状态 
public class AIEvn_LeaveState : AIEvent
{
	public AIEvn_LeaveState()
	{}

	protected override void DoAI()
	{
		trgRole.DelCmbState(evnTrg.Value);
	}
}

// 检查角色是否还处于移动状态
public class	AIEvn_CheckRepulse : AIEvent
{
	public AIEvn_CheckRepulse()
	{}

	protected override void DoAI()
	{
		// 若角色还在移动，在移动时间后检查一次
		if (actRole.IsMoving)
		{
			if (evnTrg.PassiveActionRecord != null)
			{
				// The move duration is read as milliseconds, so 400 becomes 0.4 s, after which the
				// record plays with blocking on.
				actRole.AddDelayObject(new DlyTime(actRole.GetMoveDuration() * 0.001f, 
										CheckRepulse, 
										evnTrg.PassiveActionRecord));
			}
		}
	}

	/// <summary>
	/// Stops Process from playing the record immediately.
	/// </summary>
	public override bool	PrcPsvActRcd()
	{ return false; }

	protected void CheckRepulse(object userData0, object userData1)
	{
		ActionRecord	rAr = (ActionRecord)userData0;

		SysBtPlayer	sbp = GameMain.Inst.GetSysModule<SysBtPlayer>();
		sbp.PlayActRcd(rAr, true);
	}
}
