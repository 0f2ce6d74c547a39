/*
 * Builds particle, sound, camera and time-scale effect descriptions from "Effect" XML elements.
 * LoadEffect reads the Type attribute through the _Type name table and picks the matching
 * subclass, or a plain ActionEffect for any other value. It then stamps the numeric type and calls
 * the virtual LoadData, where each subclass reads its own attributes after the base has read
 * IsGetHitFX. The _Type and _DestroyType Initialize methods register the strings that their Parse
 * calls map to these constants. Once loaded, objects expose only read-only properties.
 */
using System;
using System.Security;
using UnityEngine;

namespace ClientServerCommon
{
	public class ActionEffect
	{
		protected int effectType;
		private bool isGetHitFX;
		public ActionEffect()
		{}
		
		protected virtual void LoadData(System.Security.SecurityElement element)
		{
			// Passes the field's current value as the second argument, the same pattern every
			// LoadData in this file follows for its attributes.
			isGetHitFX = StrParser.ParseBool(element.Attribute("IsGetHitFX"), isGetHitFX);
		}
		
		/// <summary>
		/// Returns null when the tag is not "Effect"; ActionEvent.LoadData relies on this to skip
		/// other child elements.
		/// </summary>
		public static ActionEffect LoadEffect(System.Security.SecurityElement element)
		{
			if (element.Tag != "Effect")
				return null;
			
			int effectType = _Type.Parse(element.Attribute("Type"));
			ActionEffect effect = null;
			
			switch(effectType)
			{
			case _Type.PFX:
				effect = new ActionEffect_Pfx();
				break;
			case _Type.SFX:
				effect = new ActionEffect_Sfx();
				break;
			case _Type.CameraFX:
				effect = new ActionEffect_Camerafx();
				break;
			case _Type.TimeFX:
				effect = new ActionEffect_TimeFX();
				break;
			case _Type.PlayerTimeFX:
				effect = new ActionEffect_PlayerTimeFX();
				break;
			// Unknown (0) and any value without a case still produce an object: a plain
			// ActionEffect that carries only IsGetHitFX.
			default:
				effect = new ActionEffect();
				break;
			}
			
			// Overwrites the type set by the subclass constructor; the two agree for the handled
			// cases, and for the default case this is the only assignment.
			effect.effectType = effectType;
			effect.LoadData(element);
			return effect;
		}
		
		public int EffectType{ get {return effectType;}}
		public bool IsGetHitFX{ get {return isGetHitFX;}}
		
		public class _Type : TypeNameContainer<_Type>
		{
			public const int Unknown = 0;
			public const int PFX = 1;
			public const int SFX = 2;
			public const int CameraFX = 3;
			public const int TimeFX = 4;
			public const int PlayerTimeFX = 5;
			
			public static bool Initialize()
			{
				// The &= operator does not short-circuit, so every RegisterType call runs even
				// after one fails, and the result is false if any of them returned false.
				bool bOk = true;
				bOk &= RegisterType("PFX", PFX);
				bOk &= RegisterType("SFX", SFX);
				bOk &= RegisterType("CameraFX", CameraFX);
				bOk &= RegisterType("TimeFX", TimeFX);
				bOk &= RegisterType("PlayerTimeFX", PlayerTimeFX);
				return (bOk);
			}
		}
		
		public class _DestroyType : TypeNameContainer<_DestroyType>
		{
			public const int Normal = 0; //默认
			public const int Action = 1; //动作结束销毁（溅血）
			public const int Buff = 2; //对象对应的Buff结束时销毁（流血）
			
			public static bool Initialize()
			{
				bool bOk = true;
				bOk &= RegisterType("Normal", Normal);
				bOk &= RegisterType("Action", Action);
				bOk &= RegisterType("Buff", Buff);
				return (bOk);
			}
		}
	}
	
	public class ActionEffect_Pfx : ActionEffect
	{
		/// <summary>
		/// String fields start as empty strings, and those values are passed as the fallbacks in
		/// LoadData.
		/// </summary>
		private string model = string.Empty;
		private string bone = string.Empty;
		private Vector3 offset;
		private bool boneFollow;
		private bool playOnTarget;

		private bool curveToTarget;
		private int destroyType;
		private float animDuration;

		private string animCurve = string.Empty;
		private string animCurve_Miss = string.Empty;
		private string targetBone = string.Empty;
		private Vector3 targetOffset;
		
		public ActionEffect_Pfx()
		{
			effectType = _Type.PFX;
		}
		
		/// <summary>
		/// Calls base first so IsGetHitFX is read before the particle settings, in the same order
		/// as the other subclasses.
		/// </summary>
		protected override void LoadData(System.Security.SecurityElement element)
		{
			base.LoadData(element);
			playOnTarget = StrParser.ParseBool(element.Attribute("PlayOnTarget"), playOnTarget);
			model = StrParser.ParseStr(element.Attribute("Model"), model);
			bone = StrParser.ParseStr(element.Attribute("Bone"), bone);
			// Offset and TargetOffset are parsed without a fallback argument, unlike the other
			// fields here.
			offset = StrParser.ParseVec3(element.Attribute("Offset"));
			boneFollow = StrParser.ParseBool(element.Attribute("BoneFollow"), boneFollow);

			animCurve = StrParser.ParseStr(element.Attribute("AnimCurve"), animCurve);
			animCurve_Miss = StrParser.ParseStr(element.Attribute("AnimCurve_Miss"), animCurve_Miss);
			curveToTarget = StrParser.ParseBool(element.Attribute("CurveToTarget"), curveToTarget);
			// Parsed through the _DestroyType names (Normal, Action, Buff) rather than read as a
			// raw number.
			destroyType = _DestroyType.Parse(element.Attribute("DestroyType"), destroyType);
			animDuration = StrParser.ParseFloat(element.Attribute("AnimDuration"), animDuration);
			targetBone = StrParser.ParseStr(element.Attribute("TargetBone"), targetBone);
			targetOffset = StrParser.ParseVec3(element.Attribute("TargetOffset"));
		}
		
		public bool PlayOnTarget{ get {return playOnTarget;}}
		public string Model{ get {return model;}}
		public string Bone{ get {return bone;}}
		public Vector3 Offset{ get {return offset;}}
		public bool BoneFollow {get {return boneFollow;}}
		public string AnimCurve{ get {return animCurve;}}
		public string AnimCurve_Miss { get {return animCurve_Miss;}}
		public bool CurveToTarget{ get {return curveToTarget;}}
		public int DestroyType{ get {return destroyType;}}
		public float AnimDuration{ get {return animDuration;}}
		public string TargetBone{ get {return targetBone;}}
		public Vector3 TargetOffset{ get {return targetOffset;} }
	}
	
	public class ActionEffect_Sfx : ActionEffect
	{
		private string sound = string.Empty;
		private bool loop;
		private float volume;
		
		public ActionEffect_Sfx()
		{
			effectType = _Type.SFX;
		}
		
		/// <summary>
		/// Reads Sound, Loop and Volume after the shared base attribute.
		/// </summary>
		protected override void LoadData(System.Security.SecurityElement element)
		{
			base.LoadData(element);
			sound = StrParser.ParseStr(element.Attribute("Sound"), sound);
			loop = StrParser.ParseBool(element.Attribute("Loop"), loop);
			volume = StrParser.ParseFloat(element.Attribute("Volume"), volume);
		}
		
		public string Sound{ get {return sound;}}
		public bool Loop{ get {return loop;}}
		public float Volume { get {return volume;}}
	}
	
	public class ActionEffect_Camerafx : ActionEffect
	{
		private float intensity;
		private float duration;
		private float interval;
		
		public ActionEffect_Camerafx()
		{
			effectType = _Type.CameraFX;
		}
		
		/// <summary>
		/// Intensity, Duration and Interval are each read as floats, with the current field value
		/// as the fallback.
		/// </summary>
		protected override void LoadData(System.Security.SecurityElement element)
		{
			base.LoadData(element);
			intensity = StrParser.ParseFloat(element.Attribute("Intensity"), intensity);
			duration = StrParser.ParseFloat(element.Attribute("Duration"), duration);
			interval = StrParser.ParseFloat(element.Attribute("Interval"), interval);
		}
		
		public float Intensity{ get {return intensity;}}
		public float Duration{ get {return duration;}}
		public float Interval{ get {return interval;}}
	}
	
	public class ActionEffect_TimeFX : ActionEffect
	{
		private float scale;
		private float duration;
		
		public ActionEffect_TimeFX()
		{
			effectType = _Type.TimeFX;
		}
		
		protected override void LoadData(System.Security.SecurityElement element)
		{
			base.LoadData(element);
			scale = StrParser.ParseFloat(element.Attribute("Scale"), scale);
			duration = StrParser.ParseFloat(element.Attribute("Duration"), duration);
		}
		
		public float Scale{ get {return scale;}}
		public float Duration{ get {return duration;}}
	}
	
	/// <summary>
	/// Holds only a Scale, unlike ActionEffect_TimeFX, which also reads a Duration.
	/// </summary>
	public class ActionEffect_PlayerTimeFX : ActionEffect
	{
		private float scale;

		public ActionEffect_PlayerTimeFX()
		{
			effectType = _Type.PlayerTimeFX;
		}
		
		protected override void LoadData(System.Security.SecurityElement element)
		{
			base.LoadData(element);
			scale = StrParser.ParseFloat(element.Attribute("Scale"), scale);
		}
		
		public float Scale{ get {return scale;}}
	}
}
