/*
 * Describes timed events inside a combat action and loads them from "Event" XML elements.
 * LoadEvent maps the Type attribute to a subclass, fills the shared fields (index, KeyFrameID,
 * Delay) and then calls the virtual LoadData. Each subclass reads its own attributes and then
 * calls down the chain to ActionEvent.LoadData, which turns child "Effect" elements into
 * ActionEffect objects. ActionEvent_AddBuff also hands every child element to Buff.Load and stores
 * the result in ConfigDatabase.actionConfig, so loading it changes that shared configuration.
 * After loading, events are read-only except DamageWeight, LastDamageEvent and BuffID, which have
 * setters.
 */
using System;
using System.Collections.Generic;
using System.Security;

namespace ClientServerCommon
{
	public class ActionEvent
    {
		public class _Type : TypeNameContainer<_Type>
		{
			public const int Unknown = 0;
			//战斗类
			public const int Damage = 1;
			public const int ThrowDamage = 2;
			public const int Heal = 3;
			public const int Disarm = 4;
			public const int DrawWeapon = 5;
			public const int ThrowWeapon = 6;
			public const int AddBuff = 7;
			public const int RefreshBuff = 8;
			public const int BuffTimeUp = 9;
			public const int RemoveBuff = 10;
			public const int EnterState = 11;				//进入临时状态（怒气状态，变身状态等）
			public const int LeaveState = 12;				//离开临时状态（怒气状态，变身状态等）
			public const int DoPosssiveAction = 13;			//释放被动技(如金钟罩、铜头铁臂)
			public const int CheckRepulse = 14;				//击退检查
			public const int SkillStart = 15;			//开始一个技能
			public const int ResetCooldown = 16;			//重置技能CD
			public const int SetTurnTimer = 17;				//重置当前技能计时器
			
			//表现控制类
			public const int PlayEffect = 241;				//特效

			/// <summary>
			/// Registers the strings accepted in the Type attribute; because &amp;= does not
			/// short-circuit, every RegisterType call runs, and the result is false if any fails.
			/// </summary>
			public static bool Initialize()
			{
				bool bOk = true;
				bOk &= RegisterType("Damage", Damage);
				bOk &= RegisterType("ThrowDamage", ThrowDamage);
				bOk &= RegisterType("Heal", Heal);
				bOk &= RegisterType("Disarm", Disarm);
				bOk &= RegisterType("DrawWeapon", DrawWeapon);
				bOk &= RegisterType("ThrowWeapon", ThrowWeapon);
				bOk &= RegisterType("AddBuff", AddBuff);
				bOk &= RegisterType("BuffTimeUp", BuffTimeUp);
				bOk &= RegisterType("RemoveBuff", RemoveBuff);
				bOk &= RegisterType("EnterState", EnterState);
				bOk &= RegisterType("LeaveState", LeaveState);
				bOk &= RegisterType("DoPosssiveAction", DoPosssiveAction);
				bOk &= RegisterType("CheckRepulse", CheckRepulse);
				bOk &= RegisterType("SkillStart", SkillStart);
				bOk &= RegisterType("ResetCooldown", ResetCooldown);
				bOk &= RegisterType("SetTurnTimer", SetTurnTimer);
				bOk &= RegisterType("PlayEffect", PlayEffect);
				return (bOk);
			}
		}
    	
		/// <summary>
		/// Stays -1 until LoadEvent assigns the eventIdx it was given.
		/// </summary>
		private int index = -1;
		private int keyFrameID;
		private int eventType;
		private float delay;						//相对发出点的延迟(秒)，由于是逻辑控制，精度并不重要
		private List<ActionEffect> effects = new List<ActionEffect>();		//之所以可以拥有多个效果，是为了以后实现动作事件模块化
		private int sourceTurnID;
		
		public ActionEvent(int eventType, int sourceTurnID)
		{
			this.eventType = eventType;
			this.sourceTurnID = sourceTurnID;
		}
		
		public static ActionEvent LoadEvent(System.Security.SecurityElement element, int eventIdx, int sourceTurnID)
		{
			if (element.Tag != "Event")
				return null;
			
			int eventType = _Type.Parse(element.Attribute("Type"));
			ActionEvent newEvent = null;
			switch(eventType)
			{
			// A parsed Unknown (0) makes LoadEvent return null, so the caller gets no event for
			// it.
			case _Type.Unknown:
				return null;
			case _Type.Damage:
				newEvent = new ActionEvent_Damage(sourceTurnID);
				break;
			case _Type.ThrowDamage:
				newEvent = new ActionEvent_ThrowDamage(sourceTurnID);
				break;
			case _Type.Heal:
				newEvent = new ActionEvent_Heal(sourceTurnID);
				break;
			case _Type.AddBuff:
				newEvent = new ActionEvent_AddBuff(sourceTurnID);
				break;
			case _Type.BuffTimeUp:
				newEvent = new ActionEvent_BuffTimeUp(sourceTurnID);
				break;
			case _Type.RemoveBuff:
				newEvent = new ActionEvent_RemoveBuff(sourceTurnID);
				break;
			case _Type.DoPosssiveAction:
				newEvent = new ActionEvent_DoPosssiveAction(sourceTurnID);
				break;
			case _Type.EnterState:
				newEvent = new ActionEvent_EnterState(sourceTurnID);
				break;
			case _Type.LeaveState:
				newEvent = new ActionEvent_LeaveState(sourceTurnID);
				break;
			case _Type.CheckRepulse:
				newEvent = new ActionEvent_CheckRepulse(sourceTurnID);
				break;
			case _Type.SkillStart:
				newEvent = new ActionEvent_SkillStart(sourceTurnID);
				break;
			case _Type.ResetCooldown:
				newEvent = new ActionEvent_ResetCooldown(sourceTurnID);
				break;
			case _Type.SetTurnTimer:
				newEvent = new ActionEvent_SetTurnTimer(sourceTurnID);
				break;
			case _Type.PlayEffect:
				newEvent = new ActionEvent_PlayEffect(sourceTurnID);
				break;
			// Any other parsed value, such as Disarm, DrawWeapon or ThrowWeapon, which have no
			// subclass, gets a base ActionEvent whose sourceTurnID is 0 rather than the one passed
			// in. Its eventType is restored from the parsed value a few lines below.
			default:
				newEvent = new ActionEvent(_Type.Unknown, 0);
				break;
			}
			newEvent.index = eventIdx;
			// Shared attributes are read here before LoadData, with each field's current value as
			// the fallback (keyFrameID and delay start at 0).
			newEvent.keyFrameID = StrParser.ParseDecInt(element.Attribute("KeyFrameID"), newEvent.keyFrameID);
			newEvent.eventType = eventType;
			newEvent.delay = StrParser.ParseFloat(element.Attribute("Delay"), newEvent.delay);
			// Virtual dispatch runs the subclass reader, which in turn reaches
			// ActionEvent.LoadData to collect the effects.
			newEvent.LoadData(element);
			return newEvent;
		}
		
		/// <summary>
		/// True for every type except PlayEffect, including Unknown and the base objects made by
		/// the default case.
		/// </summary>
		public bool IsLogicEvent()
		{
			return EventType != _Type.PlayEffect;
		}
		
		public int GetEffectCount()
		{
			return effects.Count;
		}
		
		/// <summary>
		/// Indexes the list directly; an index outside 0 to GetEffectCount()-1 throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public ActionEffect GetEffectByIndex(int index)
		{
			return effects[index];
		}
		
		public int Index{ get {return index;} }
		public int KeyFrameID{ get {return keyFrameID;} }
		public int EventType{ get {return eventType;} }
		public float Delay{ get {return delay;} }
		public int SourceTurnID{ get {return sourceTurnID;} }

		/// <summary>
		/// Children whose tag is not "Effect" come back null from LoadEffect and are skipped, so an
		/// event can mix effects with other child elements. An element with no children leaves the
		/// list empty.
		/// </summary>
		protected virtual void LoadData(System.Security.SecurityElement element)
		{
			if (element.Children != null)
			{
				foreach (System.Security.SecurityElement childElement in element.Children)
				{
					ActionEffect newEffect = ActionEffect.LoadEffect(childElement);
					if (newEffect == null)
						continue;
					effects.Add(newEffect);
				}
			}
		}
		
	}
	
	public class ActionEvent_Damage : ActionEvent
	{
		/// <summary>
		/// The initial values (weight 1.0, critical check on) are what LoadData passes as
		/// fallbacks.
		/// </summary>
		private float damageWeight = 1.0f;
		private bool checkCriticalHit = true;	//是否检查暴击（Buff，毒药这类计算的伤害是不需要检查暴击的）

		private bool canKO;		 //是否可以打死对方
		/// <summary>
		/// Never read from XML; it changes only through the LastDamageEvent setter.
		/// </summary>
		private bool lastDamageEvent;

		public ActionEvent_Damage(int sourceTurnID)
			: base(_Type.Damage, sourceTurnID)
		{}

		/// <summary>
		/// Lets ActionEvent_ThrowDamage reuse the damage fields while reporting its own event type.
		/// </summary>
		protected ActionEvent_Damage(int eventType, int sourceTurnID)
			: base(eventType, sourceTurnID)
		{}

		/// <summary>
		/// Reads the damage attributes, then lets the base collect child effects; these fields do
		/// not depend on the effects.
		/// </summary>
		protected override void LoadData(System.Security.SecurityElement element)
		{
			damageWeight = StrParser.ParseFloat(element.Attribute("DamageWeight"), damageWeight);
			checkCriticalHit = StrParser.ParseBool(element.Attribute("CheckCriticalHit"), checkCriticalHit);
			canKO = StrParser.ParseBool(element.Attribute("CanKO"), canKO);
			base.LoadData(element);
		}
				
		//技能伤害加权系数（用于群攻技能）
		public float DamageWeight
		{
			set {damageWeight = value;}
			get {return damageWeight;}
		}
		
		//是否计算暴击
		public bool CheckCriticalHit{ get {return checkCriticalHit;} }
		
		public bool CanKO{ get {return canKO;} }
		public bool LastDamageEvent{ get {return lastDamageEvent;} set {lastDamageEvent=value;}	}
	}
	public class ActionEvent_ThrowDamage : ActionEvent_Damage
	{
		private bool removeWeapon;
		
		public ActionEvent_ThrowDamage(int sourceTurnID)
			: base(_Type.ThrowDamage, sourceTurnID)
		{}
		
		/// <summary>
		/// The chain runs in order: RemoveWeapon here, then the damage attributes in
		/// ActionEvent_Damage.LoadData, then the effect children in ActionEvent.LoadData.
		/// </summary>
		protected override void LoadData(System.Security.SecurityElement element)
		{
			removeWeapon = StrParser.ParseBool(element.Attribute("RemoveWeapon"), removeWeapon);
			base.LoadData(element);
		}
		public bool RemoveWeapon{ get {return removeWeapon;}}
	}
	public class ActionEvent_Heal : ActionEvent
	{
		private float healValue;		//回血的值（可以是百分比或者固定数值）
		public ActionEvent_Heal(int sourceTurnID)
			: base(_Type.Heal, sourceTurnID)
		{}

		protected override void LoadData(System.Security.SecurityElement element)
		{
			healValue = StrParser.ParseFloat(element.Attribute("HealValue"), healValue);
			base.LoadData(element);
		}

		public float HealValue {get {return healValue;}}
	}
	public class ActionEvent_AddBuff : ActionEvent
	{
		private int buffID;
		public ActionEvent_AddBuff(int sourceTurnID)
			: base(_Type.AddBuff, sourceTurnID)
		{}
		
		protected override void LoadData(System.Security.SecurityElement element)
		{
			// Uses ParseHexInt, as ActionID and TurnID do, whereas KeyFrameID uses ParseDecInt.
			buffID = StrParser.ParseHexInt(element.Attribute("BuffID"), buffID);
			if (element.Children != null)
			{
				foreach (System.Security.SecurityElement childElement in element.Children)
				{
					// Every child, whatever its tag, goes to Buff.Load with this event's
					// SourceTurnID, and the result is added to the shared actionConfig.
					// base.LoadData then walks the same children again looking for Effect
					// elements.
					ConfigDatabase.actionConfig.AddBuff(Buff.Load(childElement, SourceTurnID));
				}
			}
			base.LoadData(element);
		}
		
		public int BuffID{ get {return buffID;} set{buffID=value;} }
	}
	public class ActionEvent_BuffTimeUp : ActionEvent
	{
		public ActionEvent_BuffTimeUp(int sourceTurnID)
			: base(_Type.BuffTimeUp, sourceTurnID)
		{}
	}
	public class ActionEvent_RemoveBuff : ActionEvent
	{
		private int buffID;		//仅当为0是，移除所有的Buff
		/// <summary>
		/// Starts true and is passed as the fallback to ParseBool.
		/// </summary>
		private bool processEvent = true;
		
		public ActionEvent_RemoveBuff(int sourceTurnID)
			: base(_Type.RemoveBuff, sourceTurnID)
		{}
		
		protected override void LoadData(System.Security.SecurityElement element)
		{
			buffID = StrParser.ParseHexInt(element.Attribute("BuffID"), buffID);
			processEvent = StrParser.ParseBool(element.Attribute("ProcessEvent"), processEvent);
			base.LoadData(element);
		}
		
		public int BuffID{ get {return buffID;} }
		public bool ProcessEvent{ get {return processEvent;} }
	}
	public class ActionEvent_EnterState : ActionEvent
	{
		private int stateID;
		public ActionEvent_EnterState(int sourceTurnID)
			: base(_Type.EnterState, sourceTurnID)
		{}
		
		protected override void LoadData(System.Security.SecurityElement element)
		{
			// StateID goes through the _CombatStateType names rather than a raw number;
			// ActionEvent_LeaveState reads it the same way.
			stateID = _CombatStateType.Parse(element.Attribute("StateID"), stateID);
			base.LoadData(element);
		}

		public int StateID{ get {return stateID;}}
	}
	public class ActionEvent_LeaveState : ActionEvent
	{
		private int stateID;
		public ActionEvent_LeaveState(int sourceTurnID)
			: base(_Type.LeaveState, sourceTurnID)
		{}
		
		protected override void LoadData(System.Security.SecurityElement element)
		{
			stateID = _CombatStateType.Parse(element.Attribute("StateID"), stateID);
			base.LoadData(element);
		}
		
		public int StateID{ get {return stateID;}}
	}
	public class ActionEvent_DoPosssiveAction : ActionEvent
	{
		private int actionID;
		public ActionEvent_DoPosssiveAction(int sourceTurnID)
			: base(_Type.DoPosssiveAction, sourceTurnID)
		{}
		
		protected override void LoadData(System.Security.SecurityElement element)
		{
			// ActionID is parsed with ParseHexInt, with the current value as the fallback.
			actionID = StrParser.ParseHexInt(element.Attribute("ActionID"), actionID);
			base.LoadData(element);
		}

		public int ActionID{ get {return actionID;}}
	}
	public class ActionEvent_CheckRepulse : ActionEvent
	{
		public ActionEvent_CheckRepulse(int sourceTurnID)
			: base(_Type.CheckRepulse, sourceTurnID)
		{}
		
		protected override void LoadData(System.Security.SecurityElement element)
		{
			base.LoadData(element);
		}
	}
	public class ActionEvent_SkillStart : ActionEvent
	{
		public ActionEvent_SkillStart(int sourceTurnID)
			: base(_Type.SkillStart, sourceTurnID)
		{}
		
		protected override void LoadData(System.Security.SecurityElement element)
		{
			base.LoadData(element);
		}
	}
	public class ActionEvent_ResetCooldown: ActionEvent
	{
		private int turnID;
		public ActionEvent_ResetCooldown(int sourceTurnID)
			: base(_Type.ResetCooldown, sourceTurnID)
		{}
		
		protected override void LoadData(System.Security.SecurityElement element)
		{
			// Parsed with ParseHexInt, like BuffID and ActionID.
			turnID = StrParser.ParseHexInt(element.Attribute("TurnID"), turnID);
			base.LoadData(element);
		}
		
		public int TurnID {get{return turnID;}}
	}
	public class ActionEvent_SetTurnTimer: ActionEvent
	{
		float timer;
		public ActionEvent_SetTurnTimer(int sourceTurnID)
			: base(_Type.SetTurnTimer, sourceTurnID)
		{}
		
		protected override void LoadData(System.Security.SecurityElement element)
		{
			// Timer is read as a float before the effect children are collected.
			timer = StrParser.ParseFloat(element.Attribute("Timer"), timer);
			base.LoadData(element);
		}
		
		public float Timer{get{return timer;}}
	}
	/// <summary>
	/// Carries only effect children and is the one type for which IsLogicEvent returns false.
	/// </summary>
	public class ActionEvent_PlayEffect : ActionEvent
	{
		public ActionEvent_PlayEffect(int sourceTurnID)
			: base(_Type.PlayEffect, sourceTurnID)
		{}
		
		protected override void LoadData(System.Security.SecurityElement element)
		{
			base.LoadData(element);
		}
	}
}
