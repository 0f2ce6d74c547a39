/*
 * Heal event that adds evnTrg.Value to the target's HP and pops hurt-text style 5; record playback
 * is blocked when the target's HP is zero or below.
 */
using UnityEngine;
using ClientServerCommon;
using WeldaNix;
using WeldaNix.ClientClass;

public class	AIEvn_Heal : AIEvent 
{
	public AIEvn_Heal()
	{}
	
	protected override void DoAI()
	{
		PrcHeal();
	}

	public override bool PsvActRcdBlock()
	{ return (trgRole.HP <= 0); }

	// 恢复
	protected void PrcHeal()
	{
		trgRole.HP =  trgRole.HP + evnTrg.Value;
		
		SysFx sf = GameMain.Inst.GetSysModule<SysFx>();
		sf.PopHurtText(trgRole.Trans.position, evnTrg.Value, 5);
	}
}
