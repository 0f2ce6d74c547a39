/*
 * Reads combat turn and animation settings from SecurityElement XML trees into objects that are
 * read through getters. CombatTurn.Load reads a "CombatTurn" element's attributes and passes each
 * child by tag to a loader. "TargetCondition" children go to TargetCondition.Load, "TestType"
 * children are OR-ed into a bit mask, "Stage" children go to Stage.Load and "Assemble" children go
 * to AssembleSetting.Load. As a side effect, Stage.Load pushes every action it parses into
 * ConfigDatabase.actionConfig, so loading a turn also fills that shared store.
 * AnimationConfig.Load rebuilds a name-keyed map of animations, each with events keyed by ID. Its
 * lookups return InvalidFrame defaults when a name or event is missing. The nested name containers
 * register their names in Initialize, and the loaders map attribute text to ints through Parse
 * with a fallback value.
 */
using System;
using System.Collections.Generic;
using System.Security;
using System.Security.Permissions;
using UnityEngine;
using System.IO;

namespace ClientServerCommon
{
    // 回合相关配置
    public class CombatTurn
    {
        /// <summary>
        /// Turn kinds read from the CombatTurn "Type" attribute. Unknown (0) is not registered, so
        /// it only appears as the field default when the attribute is missing or unrecognised.
        /// </summary>
        public class _Type : TypeNameContainer<_Type>
        {
            public const int Unknown = 0;
            public const int MeleeAttack = 1;
            public const int RangeAttack = 2;
            public const int ThrowWeaponAttack = 3;
            public const int ActiveSkill = 4;
            public const int AssistSkill = 5;
            public const int CounterSkill = 6;
            public const int ReviveSkill = 7;
            public const int PassiveSkill = 8;
            public const int TerminalSkill = 9;
            public const int UseItem = 10;
            public _Type() { }
            /// <summary>
            /// The bool &amp;= operator does not short-circuit, so every RegisterType call runs
            /// even after one fails. The result is true only if all of them succeeded.
            /// </summary>
            public static bool Initialize()
            {
                bool ret = true;
                ret &= RegisterType("MeleeAttack", MeleeAttack);
                ret &= RegisterType("RangeAttack", RangeAttack);
                ret &= RegisterType("ThrowWeaponAttack", ThrowWeaponAttack);
                ret &= RegisterType("ActiveSkill", ActiveSkill);
                ret &= RegisterType("AssistSkill", AssistSkill);
                ret &= RegisterType("CounterSkill", CounterSkill);
                ret &= RegisterType("ReviveSkill", ReviveSkill);
                ret &= RegisterType("PassiveSkill", PassiveSkill);
                ret &= RegisterType("TerminalSkill", TerminalSkill);
                ret &= RegisterType("UseItem", UseItem);
                return ret;
            }

        }

        // 攻击优先目标的条件？
        public class TargetCondition
        {
            /// <summary>
            /// Count (8) is not registered, so Parse can never yield it from text.
            /// TargetCondition.Load uses it as the "type not recognised" sentinel.
            /// </summary>
            public class _Type : TypeNameContainer<_Type>
            {
                public const int Relationship = 1;
                public const int AliveOrDead = 2;
                public const int AvatarType = 3;
                public const int WithWeapon = 4;
                public const int WithStatus = 5;
                public const int Expression = 6;
                public const int TargetCount = 7;
                public const int Count = 8;
                public _Type() { }
                public static bool Initialize()
                {
                    bool ret = true;
                    ret &= RegisterType("Relationship", Relationship);
                    ret &= RegisterType("AliveOrDead", AliveOrDead);
                    ret &= RegisterType("AvatarType", AvatarType);
                    ret &= RegisterType("WithWeapon", WithWeapon);
                    ret &= RegisterType("WithStatus", WithStatus);
                    ret &= RegisterType("Expression", Expression);
                    ret &= RegisterType("TargetCount", TargetCount);
                    return ret;
                }
            }
            public class _SubType : TypeNameContainer<_SubType>
            {
                public const int Invalid = 0;
                public const int Enemy = 1;
                public const int Allies = 2;
                public const int Dead = 3;
                public const int Alive = 4;
                public const int Player = 5;
                public const int Pet = 6;
                public _SubType() { }
                public static bool Initialize()
                {
                    bool ret = true;
                    ret &= RegisterType("Enemy", Enemy);
                    ret &= RegisterType("Allies", Allies);
                    ret &= RegisterType("Dead", Dead);
                    ret &= RegisterType("Alive", Alive);
                    ret &= RegisterType("Player", Player);
                    ret &= RegisterType("Pet", Pet);
                    return ret;
                }
                /// <summary>
                /// Checks that an element's text suits its condition type before Load stores it.
                /// For example, Relationship accepts "Enemy" or "Allies" but rejects "Dead".
                /// Expression accepts any non-null text. TargetCount needs text that parses to a
                /// non-zero decimal, so "0" fails, and so does text that falls back to the default
                /// 0. Any type without a case here returns false.
                /// </summary>
                public static bool MatchType(int type, string typeName)
                {
					switch (type) {
					case _Type.Relationship:
						return typeName != null && (typeName == "Enemy" || typeName == "Allies");
					case _Type.AliveOrDead:
						return typeName != null && (typeName == "Dead" || typeName == "Alive");
					case _Type.AvatarType:
						return typeName != null && (typeName == "Player" || typeName == "Pet");
					case _Type.Expression:
						return typeName != null;
					case _Type.TargetCount:
						return StrParser.ParseDecInt(typeName, 0) != 0;
					}
					return false;
				}

			}
            public int Type { get { return this.type; } }
            public int Value { get { return this.value; } }
            public string StringValue { get { return this.stringValue; } }
            int value = 0;
            /// <summary>
            /// Starts at the Count sentinel until Load sets a recognised type.
            /// </summary>
            int type = _Type.Count;
            string stringValue = string.Empty;
            public TargetCondition()
            { }
            /// <summary>
            /// Returns null when the Type attribute is missing or unknown, or when the text fails
            /// MatchType. CombatTurn.Load skips nulls. For the three name-based types, Value holds
            /// the _SubType constant: for example, an AvatarType condition with text "Pet" stores
            /// 6.
            /// </summary>
            public static TargetCondition Load(SecurityElement element)
            {
                int type = _Type.Parse(element.Attribute("Type"), _Type.Count);
                if (type == _Type.Count) return null;
                if (!_SubType.MatchType(type, element.Text)) return null;
                TargetCondition condition = new TargetCondition();
                condition.type = type;
                switch (type)
                {
                    case _Type.Relationship:
                        {
                            condition.value = _SubType.Parse(element.Text, 0);
                        }
                        break;
                    case _Type.AliveOrDead:
                        {
                            condition.value = _SubType.Parse(element.Text, 0);
                        }
                        break;
                    case _Type.AvatarType:
                        {
                            condition.value = _SubType.Parse(element.Text, 0);
                        }
                        break;
                    case _Type.WithWeapon:
						break;
                    case _Type.WithStatus:
                        break;
                    case _Type.TargetCount:
                        {
                            // TargetCount stores the parsed count itself. MatchType has already
                            // ensured it is non-zero.
                            condition.value = StrParser.ParseDecInt(element.Text, 0);
                        }
                        break;
                    case _Type.Expression:
                        {
                            // For Expression, the text goes into StringValue. Value is reused to
                            // hold the compare type parsed from "CompareTypeWithZero", which stays
                            // 0 when that attribute is absent.
                            condition.stringValue = StrParser.ParseStr(element.Text , condition.stringValue);
                            condition.value = QuestConfig._ConditionValueCompareType.Parse(element.Attribute("CompareTypeWithZero"), condition.value);
                        }
                        break;
                }
                return condition;
            }
        }


        #region testtype
        // 测试是否有这些类型？
        public class _TestType : TypeNameContainer<_TestType>
        {
            // 对每个类型设置一个值
            public const int None = 0;          /* 无碰撞*/
            /// <summary>
            /// Each flag is a distinct power of two, so several TestType children can be OR-ed into
            /// one mask. All (-1) has every bit set, and None (0) contributes nothing.
            /// </summary>
            public const int Repulsed = 1;      /* 弹开*/
            public const int Dodged = 2;        /* 闪避*/
            public const int Blocked = 4;       /* 格档*/
            public const int MultiAttack = 8;     /* 连击 */
            public const int CriticalHit = 16;        /* 爆击 */
            public const int Countered = 32;    /* 死反 */
            public const int All = -1;          /* 全部 */
            public _TestType() { }
            /// <summary>
            /// None and All are registered alongside the single flags, so the text "All" parses to
            /// -1. CombatTurn.Load then ORs that into a mask with all bits set.
            /// </summary>
            public static bool Initialize()
            {
                bool ret = true;
                ret &= RegisterType("None", None);
                ret &= RegisterType("Repulsed", Repulsed);
                ret &= RegisterType("Dodged", Dodged);
                ret &= RegisterType("Blocked", Blocked);
                ret &= RegisterType("MultiAttack", MultiAttack);
                ret &= RegisterType("CriticalHit", CriticalHit);
                ret &= RegisterType("Countered", Countered);
                ret &= RegisterType("All", All);
                return ret;
            }
        }
        #endregion

        /// <summary>
        /// One phase of a turn. Its _StageType value doubles as its index into CombatTurn's actions
        /// array, which has _StageType.Count slots.
        /// </summary>
        public class Stage
        {
            public class _StageType : TypeNameContainer<_StageType>
            {
                public const int Start = 0;
                public const int Rush = 1;
                public const int Main = 2;
                public const int Back = 3;
                public const int End = 4;
                /// <summary>
                /// Count (5) sizes CombatTurn's stage array and is not registered, so Load treats
                /// it as "stage type not recognised".
                /// </summary>
                public const int Count = 5;
                public _StageType() { }
                public static bool Initialize()
                {
                    bool ret = true;
                    ret &= RegisterType("Start", Start);
                    ret &= RegisterType("Rush", Rush);
                    ret &= RegisterType("Main", Main);
                    ret &= RegisterType("Back", Back);
                    ret &= RegisterType("End", End);
                    return ret;
                }
            }
            public class _ValueType : TypeNameContainer<_ValueType>
            {
                public const int Unknown = 0;
                public const int ActionID = 1;
                public const int ActionType = 2;
                public const int ActionByWeaponFromList = 3;
                public _ValueType() { }
                public static bool Initialize()
                {
                    bool ret = true;
                    ret &= RegisterType("ActionID", ActionID);
                    ret &= RegisterType("ActionType", ActionType);
                    ret &= RegisterType("ActionByWeaponFromList", ActionByWeaponFromList);
                    return ret;
                }
            }
            public int Type { get { return this.type; } }
            public int ValueType { get { return this.valueType; } }
            public int Value { get { return this.value; } }
            public int GetValueCount()
            {
                return this.values.Count;
            }
            public int GetValue(int index)
            {
                return this.values[index];
            }
            public bool DisableForRangeWeapon { get { return this.disableForRangeWeapon; } }
            /// <summary>
            /// Starts at the Count sentinel, which Load never leaves in a returned Stage.
            /// </summary>
            int type = _StageType.Count;
            int valueType = _ValueType.Unknown;
            int value = 0;
            bool disableForRangeWeapon = false;
            /// <summary>
            /// IDs of the actions parsed from this stage's child elements, kept in document order.
            /// Read them through GetValueCount and GetValue.
            /// </summary>
            List<int> values = new List<int>();
            public Stage()
            { }
            /// <summary>
            /// Returns null on a wrong tag, an unknown stage type or an unknown value type.
            /// sourceTurnID is handed to every child AvatarAction.Load call.
            /// </summary>
            public static Stage Load(SecurityElement element, int sourceTurnID)
            {
                if (element.Tag != "Stage") return null;
                int type = _StageType.Parse(element.Attribute("Type"), _StageType.Count);
                if (type == _StageType.Count) return null;
                int valueType = _ValueType.Parse(element.Attribute("ValueType"), _ValueType.Unknown);
                if (valueType == _ValueType.Unknown) return null;
                Stage stage = new Stage();
                stage.type = type;
                stage.valueType = valueType;
                stage.disableForRangeWeapon = StrParser.ParseBool(element.Attribute("DisableForRangeWeapon"), stage.disableForRangeWeapon);
                // Only ActionID and ActionType fill Value. ActionByWeaponFromList leaves it at 0,
                // while the child actions are loaded whatever the value type is.
                switch (valueType)
                {
                    case _ValueType.ActionID:
                        // Parsed as hexadecimal, so a Value of "10" gives 16.
                        stage.value = StrParser.ParseHexInt(element.Attribute("Value"), 0);
                        break;
                    case _ValueType.ActionType:
                        stage.value = AvatarAction._Type.Parse(element.Attribute("Value"), 0);
                        break;
                }
                if (element.Children != null)
                {
                    foreach (SecurityElement child in element.Children)
                    {
                        // Children that AvatarAction.Load rejects are skipped, so the values list
                        // can be shorter than the child count.
                        AvatarAction action = AvatarAction.Load(child, sourceTurnID);
                        if (action == null) continue;
                        // The action is added to the global action config before its ID is
                        // recorded. Every ID in values therefore refers to an action registered in
                        // that store.
                        ConfigDatabase.actionConfig.AddAction(action);
                        stage.values.Add(action.ID);
                    }
                }
                return stage;
            }
        }
        //配装类型Setting
        public class AssembleSetting : SkillDescConfig.AssembleSetting
        {
            #region TargetType
            /// <summary>
            /// The new keyword hides the base class's _TargetType, so inside this class
            /// _TargetType.Parse resolves only SelfTurn and AllWeaponSkill.
            /// </summary>
            public new class _TargetType : TypeNameContainer<_TargetType>
            {
                public const int Unknown = 0;
                public const int SelfTurn = 1;
                public const int AllWeaponSkill = 2;
                public _TargetType() { }
                public static bool Initialize()
                {
                    bool ret = true;
                    ret &= RegisterType("SelfTurn", SelfTurn);
                    ret &= RegisterType("AllWeaponSkill", AllWeaponSkill);
                    return ret;
                }
            }
            #endregion
            int sourceTurnID;
            int targetType;
            float bonus;

            /// <summary>
            /// targetType and bonus stay 0 until Load runs. Getters read before then report Unknown
            /// and a zero bonus.
            /// </summary>
            public AssembleSetting(int sourceTurnID) : base()
            {
                this.sourceTurnID = sourceTurnID;
                // targetType初始化为Unknown
            }

            public int SourceTurnID { get { return sourceTurnID; } }
            public int TargetType { get { return targetType; } }
            public float Bonus { get { return bonus; } }

            /// <summary>
            /// The base fields are loaded first, then TargetType and Bonus. Each parse falls back
            /// to the field's current value, so a missing attribute keeps 0 or 0f.
            /// </summary>
            public override void Load(SecurityElement element)
            {
                base.Load(element);
                targetType = _TargetType.Parse(element.Attribute("TargetType"), targetType);
                bonus = StrParser.ParseFloat(element.Attribute("Bonus"), bonus);
            }
        }
        int id;
        //回合类型
        int type;
        //技能类型
        int skillType;
        //技能品质类型，攻击类动作为装备类型，技能类动作为技能品质类型，索引为EffectConfig.SFXPanel.lev0-3，Effectable是决定品质时的默认值
        int rarity;
        //火 土 冰 电 魔 暗 生 意
        int elementType;
        //近战 枪械 粒子棒 电子棒 驱魔棒 长柄武器 双手 手枪 磁轨 重火 链锯 动物 生化 制冷 尖刺 回旋镖 鞭 大炮 矩阵 弓箭
        int weaponType;
        /// <summary>
        /// Defaults to 1 so a turn without a CastRateFactor attribute keeps a neutral factor of 1.
        /// </summary>
        float castRateFactor = 1f;
        //最少的CD回合数 处理动作冷却时间最低的
        int cooldownTurnCount;
        /// <summary>
        /// Bit mask built from _TestType flags, accumulated by CombatTurn.Load.
        /// </summary>
        int testType;
        //条件集合
        List<TargetCondition> conditions = new List<TargetCondition>();
        //行为集合 Main为npc和玩家的主动攻击
        Stage[] actions = new Stage[Stage._StageType.Count];
        // 装配类型
        List<AssembleSetting> assembleSettings = new List<AssembleSetting>();
        static Dictionary<string, int> interrupts;
        public CombatTurn()
        { }
        /// <summary>
        /// Returns null unless the tag is "CombatTurn". Every attribute parse falls back to the
        /// field's current value, so missing attributes leave 0, or 1 for CastRateFactor. Child
        /// tags other than the four handled below are ignored.
        /// </summary>
        public static CombatTurn Load(SecurityElement element)
        {
            if (element.Tag != "CombatTurn") return null;
            CombatTurn combatTurn = new CombatTurn();
            // The ID is parsed as hexadecimal and must be set before the children are read,
            // because Stage and Assemble loaders receive it as their source turn ID.
            combatTurn.id = StrParser.ParseHexInt(element.Attribute("ID"), combatTurn.id);
            combatTurn.type = _Type.Parse(element.Attribute("Type"), combatTurn.type);
            combatTurn.skillType = _SkillType.Parse(element.Attribute("SkillType"), combatTurn.skillType);
            combatTurn.rarity = EquipmentConfig._QualityType.Parse(element.Attribute("QualityType"), combatTurn.rarity);
            combatTurn.elementType = _ElementType.Parse(element.Attribute("ElementType"), combatTurn.elementType);
            combatTurn.weaponType = EquipmentConfig._WeaponType.Parse(element.Attribute("WeaponType"), combatTurn.weaponType);
            combatTurn.cooldownTurnCount = StrParser.ParseDecInt(element.Attribute("CooldownTurnCount"), combatTurn.cooldownTurnCount);
            combatTurn.castRateFactor = StrParser.ParseFloat(element.Attribute("CastRateFactor"), combatTurn.castRateFactor);
            if (element.Children != null)
            {
                foreach (SecurityElement child in element.Children)
                {
                    switch (child.Tag)
                    {
                        case "TargetCondition":
                            TargetCondition condition = TargetCondition.Load(child);
                            if (condition != null)
                                combatTurn.conditions.Add(condition);
                            break;
                        case "TestType":
                            {
                                // Text that is None or does not parse leaves the mask unchanged.
                                // Two children "Dodged" and "CriticalHit" yield 2 | 16 = 18.
                                int type = _TestType.Parse(child.Text, _TestType.None);
                                if (type == _TestType.None) break;
                                //e.g. Repulsed|Dodged|Blocked|MultiAttack|CriticalHit
                                combatTurn.testType |= type;
                                break;
                            }
                        case "Stage":
                            {
                                // The stage is stored at its own Type index, so a later Stage with
                                // the same type replaces the earlier one. Load never returns the
                                // Count sentinel, which keeps that index within the array.
                                Stage stage = Stage.Load(child, combatTurn.id);
                                if (stage != null)
                                    combatTurn.actions[stage.Type] = stage;
                                break;
                            }
                        case "Assemble":
                            // Every Assemble child produces a setting, with no null check. It
                            // carries this turn's ID, which is read after the ID attribute above.
                            AssembleSetting assemble = new AssembleSetting(combatTurn.id);
                            assemble.Load(child);
                            combatTurn.assembleSettings.Add(assemble);
                            break;
                    }
                }
            }
            return combatTurn;
        }
        public int ID { get { return id; } }
        public int Type { get { return type; } }
        public int SkillType { get { return skillType; } }
        public int Rarity { get { return rarity; } }
        public int ElementType { get { return elementType; } }
        public int WeapontType { get { return weaponType; } }
        public int CooldownTurnCount { get { return cooldownTurnCount; } }

        public int TestType { get { return testType; } }
        public float CastRateFactor { get { return this.castRateFactor; } }
        /// <summary>
        /// Valid indices for GetTargetCondition run from 0 up to this count minus one. A list index
        /// outside that range throws.
        /// </summary>
        public int GetTargetConditionCount()
        {
            return this.conditions.Count;
        }
        public TargetCondition GetTargetCondition(int idx)
        {
            return this.conditions[idx];
        }
        /// <summary>
        /// Returns null for a phase this turn never defined. A stageType outside 0 to 4 throws an
        /// array index exception.
        /// </summary>
        public Stage GetStage(int stageType)
        {
            return this.actions[stageType];
        }
        public int GetAssembleSettingCount()
        {
            return this.assembleSettings.Count;
        }
        /// <summary>
        /// idx must be below GetAssembleSettingCount(). Settings keep the order of the Assemble
        /// children.
        /// </summary>
        public AssembleSetting GetAssembleSetting(int idx)
        {
            return this.assembleSettings[idx];
        }
    }

    public class AnimationConfig : ConfigBase
    {
        /// <summary>
        /// Sentinel for any frame value that is missing or unavailable. Loaders use it as the parse
        /// default, and lookups return it on a miss.
        /// </summary>
        public const int InvalidFrame = -1;

        Dictionary<string, Anim> animDct = new Dictionary<string, Anim>();

        public AnimationConfig() : base(1)
        { }
        /// <summary>
        /// The map is cleared before the tag check. A reload therefore replaces all old entries,
        /// and a root that is not "AnimationSet" leaves the config empty.
        /// </summary>
        public override void Load(SecurityElement e)
        {
            animDct.Clear();
            if (e.Tag != "AnimationSet") return;
            if (e.Children != null)
            {
                foreach (SecurityElement child in e.Children)
                {
                    Anim anim = Anim.Load(child);

                    if(anim == null) continue;

                    // When two animations share a name, the first one in document order is kept
                    // and later ones only log a warning.
                    if (animDct.ContainsKey(anim.name))
                    {
                        Debug.LogWarning(string.Format(@"AvatarConfig Animation with this name:{0} already exist.", anim.name));
                        continue;
                    }
                    animDct[anim.name] = anim;
                }
            }
        }

        /// <summary>
        /// Returns a new list built from the keys, so changing it does not affect the config. The
        /// order follows the dictionary's enumeration.
        /// </summary>
        public List<string> GetAnimNameList()
        {
            return new List<string>(this.animDct.Keys);
        }
        /// <summary>
        /// When the name is absent, the method returns false with every frame set to InvalidFrame,
        /// an empty asset name and a speed of 1. Callers get usable defaults even if they ignore
        /// the result.
        /// </summary>
        public bool GetAnim(string name, out string assetName, out int startFrame, out int endFrame, out int mvStartFrame, out int mvEndFrame, out float speed)
        {
            Anim anim = GetAnim(name);
            if (anim == null)
            {
                assetName = string.Empty;
                startFrame = InvalidFrame;
                endFrame = InvalidFrame;
                mvStartFrame = InvalidFrame;
                mvEndFrame = InvalidFrame;
                speed = 1;
                return false;
            }
            assetName = anim.assetName;
            startFrame = anim.startFrame;
            endFrame = anim.endFrame;
            mvStartFrame = anim.mvStartFrame;
            mvEndFrame = anim.mvEndFrame;
            speed = anim.speed;
            return true;
        }
        /// <summary>
        /// keyFrame is preset to InvalidFrame, so both false paths, a missing animation or a
        /// missing event, leave it at -1.
        /// </summary>
        public bool GetAnimEvent(string name, int evnID, out int keyFrame)
        {
            keyFrame = InvalidFrame;
            Anim anim = GetAnim(name);
            if (anim == null) return false;

            AnimEvent animEvent = anim.GetEvent(evnID);
            if (animEvent == null) return false;

            keyFrame = animEvent.keyFrame;
            return true;
        }

        #region private
        /// <summary>
        /// Returns null instead of throwing when the name is absent. The public lookups depend on
        /// this to choose their default outputs.
        /// </summary>
        Anim GetAnim(string name)
        {
            if (!animDct.ContainsKey(name)) return null;
            return animDct[name];
        }
        class AnimEvent
        {
            public int id;
            public int keyFrame;
            public AnimEvent() { }
            /// <summary>
            /// Returns null for any child whose tag is not "Event", and Anim.Load skips it.
            /// </summary>
            public static AnimEvent Load(SecurityElement e)
            {
                if (e.Tag != "Event") return null;
                AnimEvent evn = new AnimEvent();
                // Event IDs are parsed as decimal with a default of 0. Several events that lack an
                // id attribute all map to 0, and only the first of them is kept.
                evn.id = StrParser.ParseDecInt(e.Attribute("id"), 0);
                evn.keyFrame = StrParser.ParseDecInt(e.Attribute("KeyFrame"), InvalidFrame);
                return evn;
            }
        }
        class Anim
        {
            public string name;
            public string assetName;
            public int startFrame;
            public int endFrame;
            public int mvStartFrame;
            public int mvEndFrame;
            public float speed;
            public Dictionary<int, AnimEvent> animEvnDct = new Dictionary<int, AnimEvent>();
            public Anim() { }

            /// <summary>
            /// Returns null when no event with that ID was loaded.
            /// </summary>
            public AnimEvent GetEvent(int evnID)
            {
                if (!animEvnDct.ContainsKey(evnID)) return null;
                return animEvnDct[evnID];
            }

            /// <summary>
            /// Returns null for any child whose tag is not "Animation". Missing Name or AssetName
            /// attributes become non-null strings, missing frames become InvalidFrame, and a
            /// missing Speed becomes 1.
            /// </summary>
            public static Anim Load(SecurityElement e)
            {
                if (e.Tag != "Animation") return null;
                Anim anim = new Anim();
                anim.name = StrParser.Null2Empty(e.Attribute("Name"));
                anim.assetName = StrParser.Null2Empty(e.Attribute("AssetName"));
                anim.startFrame = StrParser.ParseDecInt(e.Attribute("StartFrame"), InvalidFrame);
                anim.endFrame = StrParser.ParseDecInt(e.Attribute("EndFrame"), InvalidFrame);
                anim.mvStartFrame = StrParser.ParseDecInt(e.Attribute("MoveStartFrame"), InvalidFrame);
                anim.mvEndFrame = StrParser.ParseDecInt(e.Attribute("MoveEndFrame"), InvalidFrame);
                anim.speed = StrParser.ParseFloat(e.Attribute("Speed"), 1);

                if (e.Children != null)
                {
                    foreach (SecurityElement child in e.Children)
                    {
                        AnimEvent evn = AnimEvent.Load(child);
                        if (evn == null) continue;

                        // When two events share an ID, the first one in document order is kept and
                        // later ones only log a warning.
                        if (anim.animEvnDct.ContainsKey(evn.id))
                        {
                            Debug.LogWarning(string.Format(@"AnimationConfig event with this ID:{0:X} already exist.", evn.id));
                            continue;
                        }
                        anim.animEvnDct[evn.id] = evn;
                    }
                }

                return anim;
            }
        }
        #endregion
    }
}
