/*
 * Weapon events. Drawing calls the target's DrawWeapon, and throwing uses the model name
 * "CurrentWeapon" to turn the actor's weapon itself into the flying particle. AIEvn_ThrowDamage
 * defers the damage: DoAI only resets a flag, and the delay callback of the first DestroyType 0
 * particle applies PrcDamage and then plays the passive record.
 */
using UnityEngine;
using ClientServerCommon;
using WeldaNix;
using WeldaNix.ClientClass;

// 拿出武器 
public class AIEvn_DrawWeapon : AIEvent
{
	public AIEvn_DrawWeapon()
	{}

	protected override void	DoAI()
	{
		trgRole.DrawWeapon(evnTrg.Value);
	}
}

// 投掷武器
public class AIEvn_ThrowWeapon : AIEvent
{
	public AIEvn_ThrowWeapon()
	{}
	
	protected override void DoAI()
	{
	}
	
	protected override GameObject	CrtPfx(string pfxName)
	{ 
		GameObject	po = null;
		if (pfxName == "CurrentWeapon")
		{
			po = actRole.ThrowWeapon();
		}
		else
		{
			po = base.CrtPfx(pfxName);
		}
		return po;
	}
}

// 投掷伤害
public class	AIEvn_ThrowDamage : AIEvn_Damage
{
	protected bool	hasPrcDamage = false;
	
	public AIEvn_ThrowDamage()
	{}
	
	protected override void	DoAI()
	{
		// Reset on each run so that the first DestroyType 0 particle of this run arms the damage
		// callback.
		hasPrcDamage = false;
	}
	
	/// <summary>
	/// The record is played from ThrowWeaponCb after the damage instead.
	/// </summary>
	public override bool	PrcPsvActRcd()
	{ return false; }
	
	// 复制一个武器特效
	protected override GameObject	CrtPfx(string pfxName)
	{ 
		GameObject	po = null;
		if (pfxName == "CurrentWeapon")
		{
			po = actRole.ThrowWeapon();
		}
		else if (pfxName == "CloneCurrentWeapon")
		{
			po = actRole.CloneWeapon();
		}
		else
		{
			po = base.CrtPfx(pfxName);
		}
		return po;
	}

	protected override string	GetPfxCrv(ActionEffect_Pfx e)
	{
		// TestType bit 2 selects the miss curve.
		if ((evnTrg.TestType & 2) != 0)
		{
			return e.AnimCurve_Miss;
		}
		return e.AnimCurve; 
	}

	protected override void	PfxAI(ActionEffect_Pfx e, GameObject pfxObj)
	{
		// 延迟销毁
		if ( e.DestroyType == 0 )
		{
			if (!hasPrcDamage)
			{
				hasPrcDamage = true;
				PfxRole(e).AddDelayObject(new DlyGObj(pfxObj, ThrowWeaponCb));
			}
			else
			{
				PfxRole(e).AddDelayObject(new DlyGObj(pfxObj));
			}
		}
	}
			
	protected	void		ThrowWeaponCb(object userData0, object userData1)
	{ 
		PrcDamage();

		if (evnTrg.PassiveActionRecord != null)
		{
			SysBtPlayer	sbp = GameMain.Inst.GetSysModule<SysBtPlayer>();
			sbp.PlayActRcd(evnTrg.PassiveActionRecord, PsvActRcdBlock());
		}
	}
}
