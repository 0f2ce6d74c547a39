/*
 * Damage event. DoAI subtracts evnTrg.Value from the target's HP and pops hurt text chosen from
 * the TestType bits. For positive damage it also runs the get-hit effects and, when the local
 * player attacks, spawns gold and skill-stone pickups.
 */
using System.Collections.Generic;
using UnityEngine;
using ClientServerCommon;
using WeldaNix;
using WeldaNix.ClientClass;

public class AIEvn_Damage : AIEvent
{	
	public AIEvn_Damage()
	{}
	
	protected override void	DoAI()
	{
		PrcDamage();
	}

	public override bool PsvActRcdBlock()
	{ return (trgRole.HP <= 0); }

	protected void PrcDamage()
	{
		// 角色伤害处理 
		trgRole.HP =  trgRole.HP - evnTrg.Value;
		// Bits are checked in the order 16, 4, 2, and only the first set bit pops text; a TestType
		// of 18 pops style 2 only.
		if ((evnTrg.TestType & 16) != 0)
		{
			SysFx sf = GameMain.Inst.GetSysModule<SysFx>();
			sf.PopHurtText(trgRole.Trans.position, evnTrg.Value, 2);
		}
		else if ((evnTrg.TestType & 4) != 0)
		{
			SysFx sf = GameMain.Inst.GetSysModule<SysFx>();
			sf.PopHurtText(trgRole.Trans.position, evnTrg.Value, 4);
		}
		else if ((evnTrg.TestType & 2) != 0)
		{
			SysFx sf = GameMain.Inst.GetSysModule<SysFx>();
			sf.PopHurtText(trgRole.Trans.position, evnTrg.Value, 1);

		}

		// Zero or negative values skip the get-hit effects and the drops.
		if (evnTrg.Value > 0)
		{
			// 受击角色处理
			SysFx sf = GameMain.Inst.GetSysModule<SysFx>();
			sf.PopHurtText(trgRole.Trans.position, evnTrg.Value, 3);

			// 受击特效 (配置在动作上的受击特效)
			DoGetHitEffect();	

			// 金币掉落处理
			if (actRole.AvatarID == PlayerCache.Inst.MyAvatarId)
			{
				SysBtPlayer	sbp = GameMain.Inst.GetSysModule<SysBtPlayer>();
				List<int>	golds = sbp.GetDamageGolds();
				
				foreach (int g in golds)
				{
					// Pickups appear 1.5 units above the target, one for each entry returned by
					// SysBtPlayer.
					sf.PopPickableObject(PickableObject._ItemType.Gold, g, trgRole.Position + new Vector3(0f, 1.5f, 0f));
				}

                List<int> skillStones = sbp.GetDamageSkillStone();
                foreach (int stone in skillStones)
                {
                    sf.PopPickableObject(PickableObject._ItemType.SkillStone, stone, trgRole.Position + new Vector3(0f, 1.5f, 0f));
                }
			}
		}
	}

	protected void DoGetHitEffect()
	{
		for (int	i=0; i<actEvn.GetEffectCount(); ++i)
		{
			ActionEffect e = actEvn.GetEffectByIndex(i);
			if (!e.IsGetHitFX)	continue;
			DoEffect(e);
		}
	}
}
