/*
 * Base for battle playback events. Process runs the subclass DoAI step, then plays the action's
 * sound, particle, camera and time-scale effects, then hands the event's passive action record to
 * SysBtPlayer. An action with a nonzero Delay is first parked on the acting role as a DlyTime
 * whose callback calls Process again. Subclasses change behaviour by overriding DoAI, the record
 * hooks and the particle hooks for model creation, curve, user data and post-play AI. evnTrg,
 * actEvn, actRole and trgRole must be set before Process is called.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using ClientServerCommon;
using WeldaNix;
using WeldaNix.ClientClass;

public class AIEvent 
{
	public EventTargetRecord	evnTrg;
	public ActionEvent	actEvn;

	public BattleRole	actRole;
	public BattleRole	trgRole;
	
	public bool	hasBeenDelayed = false;		// 是否已经被延迟过
	
	public AIEvent()
	{}
	
	public virtual void	Process()
	{
		// The second call, from DelayProcess, skips the delay because hasBeenDelayed is set; an
		// action with Delay 0.3 queues once, then runs after more than 0.3 s.
		if (hasBeenDelayed || actEvn.Delay == 0f)
		{
			DoAI();
			DoEffect();
			
			// 战斗记录的最后处理 (角色被打死后的动作可以不执行)
			if (PrcPsvActRcd() && evnTrg.PassiveActionRecord != null)
			{
				GameMain.Inst.GetSysModule<SysBtPlayer>().PlayActRcd(evnTrg.PassiveActionRecord, PsvActRcdBlock());
			}
		}
		else
		{
			actRole.AddDelayObject(new DlyTime(actEvn.Delay, DelayProcess));
			hasBeenDelayed = true;
		}
	}
	
	protected void	DelayProcess(object userData0, object userData1)
	{
		Process();
	}

	public virtual bool	PrcPsvActRcd()
	{ return true; }

	public virtual bool PsvActRcdBlock()
	{ return false; }

	protected virtual void	DoAI()
	{}

	protected virtual void	DoEffect()
	{
		// Get-hit effects are skipped here; AIEvn_Damage plays them, and only when the damage is
		// above zero.
		for (int	i=0; i<actEvn.GetEffectCount(); ++i)
		{
			ActionEffect e = actEvn.GetEffectByIndex(i);
			
			// 需要角色受击效果时再处理
			if (e.IsGetHitFX)	continue;
			DoEffect(e);
		}
	}

	protected virtual void DoEffect(ActionEffect e)
	{
		if (e is ActionEffect_Sfx)
		{
			PrcSfx((ActionEffect_Sfx)e);			
		}
		else if (e is ActionEffect_Pfx)
		{
			PrcPfx((ActionEffect_Pfx)e);
		}
		else if (e is ActionEffect_Camerafx)
		{
			PrcCameraFx((ActionEffect_Camerafx)e);
		}
		else if (e is ActionEffect_TimeFX)
		{
			PrcTimeFx((ActionEffect_TimeFX)e);
		}
	}

	protected virtual void	PrcCameraFx(ActionEffect_Camerafx e)
	{
		SysCamera	sysCA = GameMain.Inst.GetSysModule<SysCamera>();
		sysCA.Shake(e.Intensity, e.Duration, e.Interval);
	}

	protected virtual void	PrcSfx(ActionEffect_Sfx e)
	{
		// empty sound, then do not play
		if (e.Sound == String.Empty)	return;

		SysFx	sf = GameMain.Inst.GetSysModule<SysFx>();
		sf.PlaySound(e.Sound, e.Loop, e.Volume);		
	}
	
	protected virtual void PrcTimeFx(ActionEffect_TimeFX e)
	{
		SysFx fx = GameMain.Inst.GetSysModule<SysFx>();
		fx.ScaleTime(e.Scale, e.Duration);
	}

	protected virtual void	PrcPfx(ActionEffect_Pfx e)
	{
		// empty model means no effect
		if ( e.Model == String.Empty )	return;

		GameObject	pfxObj = CrtAnimPfx( e );
		if ( pfxObj == null ) return;

		BattleRole role;
		if ((role=PfxRole(e)) == null) return;

		// 特效安装
		Vector3		offset = e.Offset;
		// Offsets assume the left side, so for a right-side role x is mirrored and (0.5, 1, 0)
		// becomes (-0.5, 1, 0).
		if (!role.IsLeft)
			offset.x = -offset.x;

		// AIEvn_AddBuff makes GetPfxUsd return the buff value, and buff removal passes that same
		// value to StopPfxByUsd.
		role.Avt.PlayPfx(pfxObj, e.DestroyType, GetPfxUsd(e), e.Bone, e.BoneFollow, offset);

		// Adjust Rotation
		Vector3 sP, eP;
		if (e.CurveToTarget && GetPfxStartEnd(e, out sP, out eP))
		{
			pfxObj.transform.forward = eP - sP;
			pfxObj.transform.forward.Normalize();
		}
			
		// 特效AI
		PfxAI(e, pfxObj);
	}

	protected virtual BattleRole	PfxRole(ActionEffect_Pfx e)
	{ return e.PlayOnTarget ? trgRole : actRole; }

	protected virtual GameObject		CrtPfx(string pfxName)
	{ 
		GameObject	po = ResWrapper.NewGameObject(PathUtility.CmbPath(GameDefines.pfxPath, pfxName));
		if (po != null) po.name = pfxName;
		return po;
	}

	protected virtual string	GetPfxCrv(ActionEffect_Pfx e)
	{ return e.AnimCurve; }

	protected virtual	Dictionary<string, float>	GetPfxValRange(ActionEffect_Pfx e)
	{
		Dictionary<string, float>	d = new Dictionary<string, float>();
		
		// 跟踪目标特效
		Vector3 startP, endP;
		if (e.CurveToTarget && GetPfxStartEnd(e, out startP, out endP))
		{	
			// The source-target distance is passed as the value range for the curve's
			// m_LocalPosition.z.
			d["m_LocalPosition.z"] = Vector3.Distance(startP, endP);
		}
		
		return d;
	}

	protected virtual GameObject	CrtAnimPfx(ActionEffect_Pfx e)
	{
		GameObject	pfxObj = CrtPfx(e.Model);
		if (pfxObj == null)	return null;
		
		string	ac = GetPfxCrv(e);
		if (GameMain.Inst.GetSysModule<SysFx>().AnmCrv.AddCrvClipToObj(pfxObj, ac, GetPfxValRange(e)))
		{
			if (e.AnimDuration > 0f)
			{
				// Fits the clip to AnimDuration: a 2 s clip with AnimDuration 0.5 gets speed 4.
				pfxObj.animation[ac].speed = pfxObj.animation[ac].length / e.AnimDuration;
			}

			pfxObj.animation.Play(ac);
		}

		// Wraps the particle in a parent that holds its world transform and original scale, while
		// the child is reset to unit scale. The curve then animates the child inside a parent that
		// PlayPfx and the rotation step place.
		GameObject	po = new GameObject(pfxObj.name);
		ObjectUtility.UnifyWorldTrans(pfxObj, po);
		Vector3		sc = pfxObj.transform.localScale;
		pfxObj.transform.localScale = new Vector3(1f, 1f, 1f);
		ObjectUtility.AttachToParentAndResetLocalPosAndRotation(po, pfxObj);
		po.transform.localScale = sc;

		return po;
	}

	protected virtual int	GetPfxUsd(ActionEffect_Pfx e)
	{ return 0; }

	protected virtual void	PfxAI(ActionEffect_Pfx e, GameObject pfxObj)
	{
		// 延迟销毁
		if ( e.DestroyType == 0 )
		{
			PfxRole(e).AddDelayObject(new DlyGObj(pfxObj));
		}
	}

	// 特效的源、目的地坐标
	protected bool	GetPfxStartEnd(ActionEffect_Pfx e, out Vector3 start, out Vector3 end)
	{
		// 源
		Transform t0 = PfxRole(e).Trans;
		// The destination is the PfxRole's own Target, not trgRole.
		Transform t1 = PfxRole(e).Target.Trans;

		// An empty or unmatched bone name leaves the role's root transform in use.
		if (e.Bone != string.Empty)
		{
			GameObject	bo = ObjectUtility.FindChildObject(PfxRole(e).Avt.AvtObj, e.Bone);
			if (bo != null)
			{
				t0 = bo.transform;
			}
		}
		// Translate works in local space, so this reads the offset point in world coordinates; the
		// reverse Translate restores the transform.
		t0.Translate(e.Offset);
		start = t0.position;
		t0.Translate(-e.Offset);
		
		// 目的
		if (e.TargetBone != string.Empty)
		{
			GameObject	bo = ObjectUtility.FindChildObject(PfxRole(e).Target.Avt.AvtObj, e.TargetBone);
			if (bo != null)
			{
				t1 = bo.transform;
			}				
		}
		t1.Translate(e.TargetOffset);
		end = t1.position;
		t1.Translate(-e.TargetOffset);

		return true;
	}
}
