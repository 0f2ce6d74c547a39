/*
 * Holds action, buff and combat-turn configuration read from a "Config" XML element. Load sends
 * each set to a loader that parses its entries and passes them to AddBuff, AddAction or
 * AddCombatTurn. Each add method appends to a list and records the new list index in an ID map,
 * and also in type-keyed index lists for actions and turns. Lookups turn IDs or type keys into
 * those indexes, and type-based picks reduce a caller-supplied number modulo the number of
 * candidates. CombatContext parses a per-turn element and treats any field still equal to its
 * _InvalidValue default as unset.
 */
using System;
using System.Collections.Generic;
using System.Security;

namespace ClientServerCommon
{
	/// <summary>
	/// 动作配置
	/// </summary>
	public class ActionConfig : ConfigBase
    {      
        #region 变量
        private static Dictionary<string, int> ar = null;

        //buff配置
        private List<Buff> buffs = new List<Buff>();
        /// <summary>
        /// Maps a buff ID to its index in buffs; only AddBuff fills it, so the map and the list
        /// stay in step.
        /// </summary>
        private Dictionary<int, int> id_buffMap = new Dictionary<int, int>();

        //Motion配置
        private List<AvatarAction> actions = new List<AvatarAction>();
        /// <summary>
        /// The innermost index lists keep insertion order, so actionIdx in GetActionInTypeByIndex
        /// counts the actions of one weapon/state/action type in the order they were added.
        /// </summary>
        private Dictionary<int, Dictionary<int, Dictionary<int, List<int>>>> weapon_state_type_actionMap = new Dictionary<int, Dictionary<int, Dictionary<int, List<int>>>>();   //武器类型,状态类型,动作类型,动作序号
        private Dictionary<int, int> id_actionMap = new Dictionary<int, int>(); //ID -> actions.index

		//技能配置
        private List<CombatTurn> turnList = new List<CombatTurn>();   
        private Dictionary<int, List<int>> type_turnsMap = new Dictionary<int, List<int>>();    //主类型 -> turnMap 索引
        private Dictionary<int, int> id_turnMap = new Dictionary<int, int>();                   //turnID -> turnList 索引
        
        /// <summary>
        /// Holds turnList indexes of turns whose Type is 4 or 5, in load order; GetSkillCount and
        /// GetSkillByIndex read only this list.
        /// </summary>
        private List<int> skillTurnList = new List<int>();

        #endregion

        #region 构造与初始化
        public ActionConfig():base(3)
        {

        }
        #endregion

        public int GetBuffCount() 
        {
            return buffs.Count;
        }

        public Buff GetBuffByIndex(int index)
        {
            // No bounds check: index must lie in 0..GetBuffCount()-1, or the List indexer throws
            // ArgumentOutOfRangeException.
            return buffs[index];
        }
        public Buff GetBuffByID(int ID)
        {
            // An unknown ID gives null rather than an exception.
            if (!id_buffMap.ContainsKey(ID))
            {
                return null;
            }
            return buffs[(int)id_buffMap[ID]];
        }

        public int GetActionCount() 
        {
            return actions.Count; 
        }
        public AvatarAction GetActionByIndex(int index)
        {
            return actions[index];
        }

        /// <summary>
        /// IDs that AvatarAction.IsBuffActionID recognises are split by the Buff helpers into a
        /// buff ID and an action ID, and the action is looked up inside that buff. Other IDs go
        /// through id_actionMap. An unknown buff or plain action ID returns null.
        /// </summary>
        public AvatarAction GetActionByID(int ID)
        {
            if (AvatarAction.IsBuffActionID(ID))
            {
                Buff buff = GetBuffByID(Buff.GetBuffIDFromBuffActionID(ID));
                if (buff == null)
                {
                    return null;
                }

                return buff.GetActionByID(Buff.GetActionIDFromBuffActionID(ID));
            }
            else
            {
                if (!id_actionMap.ContainsKey(ID))
                {
                    return null;
                }
                return actions[(int)id_actionMap[ID]];
            }
        }

        /// <summary>
        /// Returns 0 as soon as any of the three key levels is missing; valid indexes for
        /// GetActionInTypeByIndex are 0 up to this count minus one.
        /// </summary>
        public int GetActionCountInType(int weaponType, int stateType, int actionType)
        {
            if (!weapon_state_type_actionMap.ContainsKey(weaponType))
            {
                return 0;
            }
            Dictionary<int, Dictionary<int, List<int>>> m1 = weapon_state_type_actionMap[weaponType];

            if (!m1.ContainsKey(stateType))
            {
                return 0;
            }
            Dictionary<int, List<int>> m2 = m1[stateType];

            if (!m2.ContainsKey(actionType))
            {
                return 0;
            }
            List<int> slist = m2[actionType];

            return slist.Count;
        }

        /// <summary>
        /// A missing key level returns null, but actionIdx is not range-checked, so a value outside
        /// the list makes the List indexer throw.
        /// </summary>
        public AvatarAction GetActionInTypeByIndex(int weaponType, int stateType, int actionType,int actionIdx)
        {
            if (!weapon_state_type_actionMap.ContainsKey(weaponType))
            {
                return null;
            }
            Dictionary<int, Dictionary<int, List<int>>> m1 = weapon_state_type_actionMap[weaponType];

            if (!m1.ContainsKey(stateType))
            {
                return null;
            }
            Dictionary<int, List<int>> m2 = m1[stateType];

            if (!m2.ContainsKey(actionType))
            {
                return null;
            }
            List<int> slist = m2[actionType];

            int index = slist[actionIdx];

            return actions[(int)index];
        }
        
        /// <summary>
        /// Picks one candidate with randomer % count: with 3 actions and randomer 7, 7 % 3 = 1
        /// selects the second one added. randomer must be non-negative, because C# gives a negative
        /// remainder for a negative left operand and the list access would then throw.
        /// </summary>
        public AvatarAction GetActionByType(int weaponType, int stateType, int actionType,int randomer)
        {
            if (!weapon_state_type_actionMap.ContainsKey(weaponType))
            {
                return null;
            }
            Dictionary<int, Dictionary<int, List<int>>> m1 = weapon_state_type_actionMap[weaponType];

            if (!m1.ContainsKey(stateType))
            {
                return null;
            }
            Dictionary<int, List<int>> m2 = m1[stateType];

            if (!m2.ContainsKey(actionType))
            {
                return null;
            }
            List<int> slist = m2[actionType];
            // Guards the modulo below, which would throw DivideByZeroException on an empty list.
            if (slist.Count == 0)
            {
                return null;
            }

            int index = (int)slist[randomer % slist.Count];
            return actions[(int)index];
        }

        public CombatTurn GetCombatTurnByID(int ID)
        {
            if (!id_turnMap.ContainsKey(ID))
            {
                return null;
            }
            return turnList[(int)id_turnMap[ID]];
        }

		/// <summary>
		/// Scans every turn and keeps those with SkillType 2, returning a new list on each call.
		/// This is a different test from the Type 4/5 rule behind skillTurnList.
		/// </summary>
		public List<CombatTurn> GetAllPlayerSkills()
		{
			List<CombatTurn> pSkills = new List<CombatTurn>();
			foreach (CombatTurn skill in turnList)
			{
				if (skill.SkillType == 2)	
				{
					pSkills.Add(skill);
				}
			}
			return pSkills;
		}
		public List<int> GetAllPlayerSkillIDs()
		{
			List<int> pSkillsID = new List<int>();
			foreach (CombatTurn skill in turnList)
			{
				if (skill.SkillType == 2)	
				{
					pSkillsID.Add(skill.ID);	
				}
			}
			return pSkillsID;
		}
		/// <summary>
		/// Builds the whole filtered list just to count it, so each call costs a full scan of
		/// turnList.
		/// </summary>
		public int GetAllPlayerSkillsCount()
		{
			return GetAllPlayerSkills().Count;
		}

        /// <summary>
        /// Uses the same modulo pick as GetActionByType over the turns sharing a main type; for
        /// example, randomer 5 with 2 turns gives 5 % 2 = 1, the second turn of that type.
        /// </summary>
        public CombatTurn GetCombatTurnByType(int turnType,int randomer)
        {
            if (!type_turnsMap.ContainsKey(turnType))
            {
                return null;
            }
            List<int> turns = type_turnsMap[turnType];
            if (turns.Count == 0)
            {
                return null;
            }

            int index = turns[randomer % turns.Count];
            return turnList[(int)index];
        }

        public int GetSkillCount()
        {
            return skillTurnList.Count;
        }
        /// <summary>
        /// idx is a position in skillTurnList, which is translated into an index in turnList.
        /// </summary>
        public CombatTurn GetSkillByIndex(int idx)
        {
            return turnList[skillTurnList[idx]];
        }

        #region 读取
        /// <summary>
        /// Ignores the element unless its tag is "Config" and skips child tags it does not know. A
        /// set may appear more than once, and because the add methods keep the first entry for each
        /// ID, later duplicates are dropped.
        /// </summary>
        public override void Load(SecurityElement element)
        {
			if (element.Tag != "Config")
            {
                return;
            }

            if (element.Children != null)
            {
                foreach (SecurityElement subElement in element.Children)
                {
                    switch (subElement.Tag)
                    {
						case "ActionSet":
                            LoadActionSet(subElement);
                            break;
						case "CombatTurnSet":
                            LoadCombatTurnSet(subElement);
                            break;
						case "BuffSet":
                            LoadBuffSet(subElement);
                            break;
                    }
                }
            }
        }
        #endregion

        #region 添加
        /// <summary>
        /// Null buffs and repeated IDs are ignored, so the first buff loaded with a given ID wins.
        /// </summary>
        public void AddBuff(Buff buff)
        {
            if (buff == null)
            {
                return;
            }

            if (id_buffMap.ContainsKey(buff.ID))
            {
                return;
            }

            buffs.Add(buff);
            // After the append, Count - 1 is the new buff's index; for the first buff that is 0.
            id_buffMap.Add(buff.ID, buffs.Count - 1);
        }
        public void AddAction(AvatarAction action)
        {
            if (action == null)
            {
                return;
            }

            //是否已存在
            if (id_actionMap.ContainsKey(action.ID))
            {
                return;
            }

            // The action is appended before its index is recorded, so actions.Count - 1 below
            // refers to this action; the third action added gets index 2 in both the type list and
            // id_actionMap.
            actions.Add(action);

            //加入武器-状态-类型 映射列表
            if (!weapon_state_type_actionMap.ContainsKey(action.WeaponType))
            {
                weapon_state_type_actionMap.Add(action.WeaponType, new Dictionary<int, Dictionary<int, List<int>>>());
            }
            Dictionary<int, Dictionary<int, List<int>>> m1 = weapon_state_type_actionMap[action.WeaponType];

            if (!m1.ContainsKey(action.StateType))
            {
                m1.Add(action.StateType, new Dictionary<int, List<int>>());
            }
            Dictionary<int, List<int>> m2 = m1[action.StateType];

            if (!m2.ContainsKey(action.ActionType))
            {
                m2.Add(action.ActionType, new List<int>());
            }
            List<int> slist = m2[action.ActionType];

            slist.Add(actions.Count - 1);

            //加入ID - 索引 映射
            id_actionMap.Add(action.ID, actions.Count - 1);
        }

        /// <summary>
        /// Keeps the first turn for each ID, appends it to turnList, and records its index by main
        /// type, by ID and, for skill types, in skillTurnList.
        /// </summary>
        private void AddCombatTurn(CombatTurn combatTurn)
        {
            if (combatTurn == null)
            {
                return;
            }

            if (id_turnMap.ContainsKey(combatTurn.ID))
            {
                return;
            }

            turnList.Add(combatTurn);
            if (!type_turnsMap.ContainsKey(combatTurn.Type))
            {
                type_turnsMap.Add(combatTurn.Type,new List<int>());
            }
            type_turnsMap[combatTurn.Type].Add(turnList.Count - 1);

            id_turnMap.Add(combatTurn.ID, turnList.Count - 1);

            //技能
            if (combatTurn.Type == 4 || combatTurn.Type == 5)
            {
                skillTurnList.Add(turnList.Count - 1);
            }
        }
        //加载Buff配置集
        private void LoadBuffSet(SecurityElement element)
        {
			if (element.Tag != "BuffSet")
            {
                return;
            }

            if (element.Children != null)
            {
                foreach (SecurityElement subElement in element.Children)
                {
                    // Child tags are not filtered here, and a null result is ignored by AddBuff.
                    AddBuff(Buff.Load(subElement, 0));
                }
            }
        }
        //加载Action
        private void LoadActionSet(SecurityElement element)
        {
			if (element.Tag != "ActionSet")
            {
                return;
            }

            if (element.Children != null)
            {
                foreach (SecurityElement subElement in element.Children)
                {
                    // As with buffs, every child goes through AvatarAction.Load, and AddAction
                    // ignores a null result or a repeated ID.
                    AddAction(AvatarAction.Load(subElement, 0));
                }
            }
        }
        //加载战斗回合配置
        private void LoadCombatTurnSet(SecurityElement element)
        {
            if (element.Tag != "CombatTurnSet")
            {
                return;
            }

            if (element.Children != null)
            {
                foreach (SecurityElement subElement in element.Children)
                {
                    // Only CombatTurn children are parsed, and any other tag is skipped.
                    if (subElement.Tag != "CombatTurn")
                    {
                        continue;
                    }

                    CombatTurn combatTurn = CombatTurn.Load(subElement);
                    if (combatTurn == null)
                    {
                        continue;
                    }

                    AddCombatTurn(combatTurn);
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// 战斗上下文
    /// </summary>
    public class CombatContext
    {
        /// <summary>
        /// These static values serve as "not set" markers: the strings start as string.Empty and
        /// the ints default to 0.
        /// </summary>
        public class _InvalidValue
        {
            public static string apForDamageCaculation = string.Empty;
            public static string valueForHealCaculation = string.Empty;
            public static int buffIDToBeAdded;
            public static int buffDurationToBeAdded;
            public static int levelFilter;
        }
        private string apForDamageCaculation = _InvalidValue.apForDamageCaculation; //攻方攻击力计算公式
        private string valueForHealCaculation = _InvalidValue.valueForHealCaculation;

        private int buffIDToBeAdded = _InvalidValue.buffIDToBeAdded;           //附加给受击方的buff
        private int buffDurationToBeAdded = _InvalidValue.buffIDToBeAdded;     //持续时间

        private int levelFilter = _InvalidValue.levelFilter;            //筛选的时间段

        #region 属性
        public string APForDamageCaculation { get { return apForDamageCaculation; } }
        public string ValueForHealCaculation { get { return valueForHealCaculation; } }
        public int BuffIDToBeAdded { get { return buffIDToBeAdded; } }
        public int BuffDurationToBeAdded { get { return buffDurationToBeAdded; } }
        public int LevelFilter { get { return levelFilter; } }
        #endregion

        #region 是否设置
        /// <summary>
        /// These checks compare against the markers, so a value that was parsed but equals the
        /// marker (an empty string, or 0 for the ints) reads as not set.
        /// </summary>
        public bool IsAPForDamageCaculationSet()
        {
            return APForDamageCaculation != _InvalidValue.apForDamageCaculation;
        }
        public bool IsValueForHealCaculationSet()
        {
            return ValueForHealCaculation != _InvalidValue.valueForHealCaculation;
        }
        public bool IsBuffIDToBeAddedSet()
        {
            return !(BuffIDToBeAdded == _InvalidValue.buffIDToBeAdded);
        }
        public bool IsBuffDurationToBeAddedSet()
        {
            return !(BuffDurationToBeAdded == _InvalidValue.buffDurationToBeAdded);
        }
        #endregion 

        #region 读取
        /// <summary>
        /// Returns null unless the tag is "CombatContext". Each attribute is read with the field's
        /// current marker value passed as the second argument. BuffIDToBeAdded goes through
        /// ParseHexInt, while the duration and level filter go through ParseDecInt.
        /// </summary>
        public static CombatContext Load(SecurityElement element)
        {
            if(element.Tag != "CombatContext")
            {
                return null;
            }

            CombatContext info = new CombatContext();

            info.apForDamageCaculation = StrParser.ParseStr(element.Attribute("APForDamageCaculation"), info.apForDamageCaculation);
            info.valueForHealCaculation = StrParser.ParseStr(element.Attribute("ValueForHealCaculation"), info.valueForHealCaculation);
            info.buffIDToBeAdded = StrParser.ParseHexInt(element.Attribute("BuffIDToBeAdded"), info.buffIDToBeAdded);
            info.buffDurationToBeAdded = StrParser.ParseDecInt(element.Attribute("BuffDurationToBeAdded"), info.buffDurationToBeAdded);
            info.levelFilter = StrParser.ParseDecInt(element.Attribute("LevelFilter"), info.levelFilter);
            return info;
        }
        #endregion
    }
}
