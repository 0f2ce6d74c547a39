/*
 * Turns one "Action" SecurityElement into an immutable-looking action record: numeric ID, weapon,
 * action and combat-state type codes, a loop flag, the turn it came from, and ordered lists of
 * animations, events and combat contexts. Load reads the attributes, passing each field's initial
 * value as the parse fallback, then hands each child element to the loader that matches its tag.
 * It then flags the final damage event. _Type.Initialize registers name-to-code pairs in
 * TypeNameContainer<_Type>, the same container Load uses to parse the ActionType attribute. Later
 * code reads the result through lookups by index, resource type or level.
 */
using System;
using System.Collections.Generic;
using System.Security;

namespace ClientServerCommon
{
    public class AvatarAction
    {
        private int id = 0;
        private int weaponType = 0;
        private int actionType = 0;
        private int stateType = 0;
        private bool loop= false;
        private int sourceTurnID = 0;

        private List<AvatarAnimation> animations = new List<AvatarAnimation>();
        private List<ActionEvent> events = new List<ActionEvent>();
        private List<CombatContext> combatContexts = new List<CombatContext>();

        private static Dictionary<string, int> at;

        /// <summary>
        /// Integer codes for action kinds, grouped in separate numeric ranges (combat 0–21 and 129,
        /// non-combat 160–164, blocking 240, buff 241–244); IsBuffActionID relies on these values
        /// fitting in one byte.
        /// </summary>
        public class _Type : TypeNameContainer<_Type>
        {
            public const int Unknown = 0;
            public const int CombatIdle = 1;
            public const int CombatRandomIdle = 2;
            public const int NormalAttack = 3;
            public const int Repulse = 4;
            public const int Dodge = 5;
            public const int DodgeBack = 6;
            public const int GetHit = 7;
            public const int Counter = 8;
            public const int DrawWeapon = 9;
            public const int ThrowWeaponAttack = 10;
            public const int Die = 11;
            public const int Die_KO = 12;
            public const int TurnRush = 13;
            public const int TurnBack = 14;
            public const int Win = 15;
            public const int Lose = 16;
            public const int ThrowWeapon = 17;
            public const int SkillStart = 18;
            public const int PlayerSkillStart = 19;
            public const int MultiAttackStart = 20;
			public const int UseItem = 21;
            public const int Skill = 129;

            public const int Idle = 160;
            public const int RandomIdle = 161;
            public const int Walk = 162;
            public const int ChangleCloth = 163;
            public const int Run = 164;

            public const int EnterBlockingState = 240;

            public const int OnCreateBuff = 241;
            public const int OnUpdateBuff = 242;
            public const int OnDeleteBuff = 243;
            public const int BuffTimeUp = 244;

            public _Type()
            { }

            /// <summary>
            /// Unknown, CombatRandomIdle and Repulse are not registered here, so only the other
            /// names are added to the container.
            /// </summary>
            public static bool Initialize()
            {
                // The bool &= does not short-circuit, so every registration still runs after one
                // fails and the method returns false if any single one returned false.
                bool ret = true;
                ret &= RegisterType("CombatIdle", _Type.CombatIdle);
                ret &= RegisterType("NormalAttack", _Type.NormalAttack);
                ret &= RegisterType("Dodge", _Type.Dodge);
                ret &= RegisterType("DodgeBack", _Type.DodgeBack);
                ret &= RegisterType("GetHit", _Type.GetHit);
                ret &= RegisterType("Counter", _Type.Counter);
                ret &= RegisterType("DrawWeapon", _Type.DrawWeapon);
                ret &= RegisterType("ThrowWeaponAttack", _Type.ThrowWeaponAttack);
                ret &= RegisterType("Die", _Type.Die);
                ret &= RegisterType("Die_KO", _Type.Die_KO);
                ret &= RegisterType("TurnRush", _Type.TurnRush);
                ret &= RegisterType("TurnBack", _Type.TurnBack);
                ret &= RegisterType("Win", _Type.Win);
                ret &= RegisterType("Lose", _Type.Lose);
                ret &= RegisterType("ThrowWeapon", _Type.ThrowWeapon);
                ret &= RegisterType("SkillStart", _Type.SkillStart);
				ret &= RegisterType("UseItem", _Type.UseItem);
            ret &= RegisterType("PlayerSkillStart", _Type.PlayerSkillStart);
            ret &= RegisterType("MultiAttackStart", _Type.MultiAttackStart);
                ret &= RegisterType("Skill", _Type.Skill);

                ret &= RegisterType("Idle", _Type.Idle);
                ret &= RegisterType("RandomIdle", _Type.RandomIdle);
                ret &= RegisterType("Walk", _Type.Walk);
                ret &= RegisterType("ChangleCloth", _Type.ChangleCloth);
                ret &= RegisterType("Run", _Type.Run);

                ret &= RegisterType("EnterBlockingState", _Type.EnterBlockingState);

                ret &= RegisterType("OnCreateBuff", _Type.OnCreateBuff);
                ret &= RegisterType("OnUpdateBuff", _Type.OnUpdateBuff);
                ret &= RegisterType("OnDeleteBuff", _Type.OnDeleteBuff);
                ret &= RegisterType("BuffTimeUp", _Type.BuffTimeUp);

                return ret;
            }
        };
        
        public class AvatarAnimation
        {
            public int avatarResType;    //avatar resource animation type. 
            public string animationName = string.Empty;

            /// <summary>
            /// Returns null for any tag other than "Animation"; otherwise the fields' initial
            /// values (0 and an empty string) are passed as the fallbacks for the two attributes.
            /// </summary>
            public static AvatarAnimation LoadAnimation(SecurityElement element)
            {
                if (element.Tag != "Animation")
                    return null;

                AvatarAnimation anim = new AvatarAnimation();
		    
                anim.avatarResType = TypeNameContainer<_AvatarResType>.Parse(element.Attribute("AvatarResType"), anim.avatarResType);
                anim.animationName = StrParser.ParseStr(element.Attribute("Animation"), anim.animationName);

                return anim;
            }
        };
        
        /// <summary>
        /// Returns null unless the tag is "Action"; sourceTurnID is both stored on the action and
        /// passed to every event it loads.
        /// </summary>
        public static AvatarAction Load(SecurityElement element, int sourceTurnID) 
        {
            if (element.Tag != "Action")
                return null;

            AvatarAction avatarAction = new AvatarAction();
            // The ID attribute is read as hexadecimal, which matches the byte layout that
            // IsBuffActionID takes apart.
            avatarAction.id = StrParser.ParseHexInt(element.Attribute("ID"), avatarAction.id);
            avatarAction.weaponType = TypeNameContainer<EquipmentConfig._WeaponType>.Parse(element.Attribute("WeaponType"), avatarAction.weaponType);
            avatarAction.actionType = TypeNameContainer<AvatarAction._Type>.Parse(element.Attribute("ActionType"), avatarAction.actionType);
            avatarAction.stateType = TypeNameContainer<_CombatStateType>.Parse(element.Attribute("StateType"), avatarAction.stateType);
            avatarAction.loop = StrParser.ParseBool(element.Attribute("Loop"), avatarAction.loop);
            avatarAction.sourceTurnID = sourceTurnID;
            
            // Children are kept in document order within each list; tags other than the three
            // handled ones are skipped, and a child whose loader returns null is dropped.
            if (element.Children != null)
            {
                foreach (SecurityElement child in element.Children)
                {
                    switch (child.Tag)
                    {
                        case "Animation":
                            {
                                AvatarAnimation anim = AvatarAnimation.LoadAnimation(child);
                                if (anim != null)
                                    avatarAction.animations.Add(anim);

                                break;
                            }
                        case "Event":
                            {
                                // The current event count is passed as the new event's index, so
                                // it equals the position it will take if added; after a dropped
                                // event the next one reuses that index.
                                ActionEvent combatEvent = ActionEvent.LoadEvent(child, avatarAction.events.Count, sourceTurnID);
                                if (combatEvent != null)
                                    avatarAction.events.Add(combatEvent);

                                break;
                            }
                        case "CombatContext":
                            {
                                CombatContext combatContext = CombatContext.Load(child);
                                if (combatContext != null)
                                    avatarAction.combatContexts.Add(combatContext);

                                break;
                            }
                        default:
                            break;
                    }
                }
            }

            // Scans backward so only the last ActionEvent_Damage gets LastDamageEvent set. For
            // events [Damage, Sound, Damage, Sound] the scan stops at index 2 and index 0 stays
            // unflagged; with no damage events nothing is set.
            for (int i = avatarAction.events.Count - 1; i >= 0; --i)
            {
                ActionEvent combatEvent = avatarAction.events[i];
                if (combatEvent is ActionEvent_Damage)
                {
                    ActionEvent_Damage damage = combatEvent as ActionEvent_Damage;
                    damage.LastDamageEvent = true;
                    break;
                }
            }

            return avatarAction;
        }

        /// <summary>
        /// Bits 16–23 of the ID hold the action type. For 0x00F20003, (0x00F20003 &amp; 0x00FF0000)
        /// &gt;&gt; 16 = 0xF2 = 242, OnUpdateBuff, so it returns true. BuffTimeUp (244) is not in
        /// the case list and returns false.
        /// </summary>
        public static bool IsBuffActionID(int actionID)
        {
            int actionType = (actionID & 0x00ff0000) >> 16;
            switch (actionType)
            {
                case _Type.OnCreateBuff:
                case _Type.OnUpdateBuff:
                case _Type.OnDeleteBuff:
                    return true;
            }

            return false;
        }

        public int ID { get { return this.id; } }
        public int WeaponType { get { return this.weaponType; } }
        public int ActionType { get { return this.actionType; } }
        public int StateType { get { return this.stateType; } }
        public bool Loop { get { return this.loop; } }
        public int SourceTurnID { get { return this.sourceTurnID; } }

        public int GetAvatarAnimationCount() { return this.animations.Count; }
        /// <summary>
        /// Indexes the list directly, so an index outside 0 to GetAvatarAnimationCount() - 1 makes
        /// List throw ArgumentOutOfRangeException.
        /// </summary>
        public AvatarAnimation GetAvatarAnimation(int index) { return this.animations[index]; }
        /// <summary>
        /// Returns the first animation in load order whose resource type matches, or null when none
        /// does.
        /// </summary>
        public AvatarAnimation GetAvatarAnimationByAvatarResType(int type)
        {
            foreach (AvatarAnimation animation in this.animations)
            {
                if (type == animation.avatarResType)
                    return animation;
            }

            return null;
        }

        public int GetCombatContextCount() { return this.combatContexts.Count; }
        /// <summary>
        /// Returns the first context in load order that either carries the invalid-value level
        /// filter, which acts as a wildcard, or has a filter equal to level. A wildcard listed
        /// before an exact match therefore wins, and null comes back when nothing matches.
        /// </summary>
        public CombatContext GetCombatContext(int level)
        {
            foreach (CombatContext combatContext in this.combatContexts)
            {
                if (combatContext.LevelFilter == CombatContext._InvalidValue.levelFilter || combatContext.LevelFilter == level)
                    return combatContext; 
            }

            return null;
        }

        public int GetEventCount() { return this.events.Count; }
        /// <summary>
        /// Throws ArgumentOutOfRangeException for an index outside 0 to GetEventCount() - 1.
        /// </summary>
        public ActionEvent GetEvent(int index) { return this.events[index]; }
        /// <summary>
        /// Appends after loading without touching LastDamageEvent, so a damage event added here is
        /// never flagged as last, and the event loaded earlier keeps its flag.
        /// </summary>
        public void AddEvent(ActionEvent newEvent) { this.events.Add(newEvent); }
    };
}
