/*
 * Buff events. Adding applies the buff from evnTrg.Value and Value1, then plays the action's
 * effects and the effects of Buff config Value1, tagging particles with Value. Removal and time-up
 * delete the buff by Value and stop the particles that carry that tag.
 */
using UnityEngine;
using ClientServerCommon;
using WeldaNix;
using WeldaNix.ClientClass;

public class AIEvn_AddBuff : AIEvent
{
	public AIEvn_AddBuff()
	{}
	
	protected override void	DoAI()
	{
		trgRole.AddBuff(evnTrg.Value, evnTrg.Value1);
	}
	
	protected override void DoEffect()
	{
		base.DoEffect();

		ActionConfig a = ConfigDatabase.actionConfig;
		Buff b = a.GetBuffByID(evnTrg.Value1);
		if (b == null) return;
		
		for (int i=0; i<b.GetEffectCount(); ++i)
		{
			DoEffect(b.GetEffect(i));
		}
	}

	protected override int GetPfxUsd(ActionEffect_Pfx e)
	{
		return evnTrg.Value;
	}
}

public class AIEvn_RemoveBuff : AIEvent
{
	public AIEvn_RemoveBuff()
	{}

	protected override void	DoAI()
	{
		trgRole.DelBuff(evnTrg.Value);
		
		trgRole.Avt.StopPfxByUsd(evnTrg.Value);
	}
}

public class AIEvn_BuffTimeUp : AIEvent
{
	public AIEvn_BuffTimeUp()
	{}
	
	protected override void	DoAI()
	{
		trgRole.DelBuff(evnTrg.Value);

		trgRole.Avt.StopPfxByUsd(evnTrg.Value);
	}
}
