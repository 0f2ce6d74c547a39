/*
 * Reads the equipment proficiency part of the game configuration from a SecurityElement tree and
 * serves it back by index or by lookup. Load walks the root's children and hands each
 * EquipmentProficientGrowth or EquipmentProficientInitialization element to the matching nested
 * class's static Load. That Load builds an object from the element's attributes and its own
 * children: Weapon elements with Skill ids, or Cost tiers. Fields are set only while loading and
 * are exposed through read-only getters. Cost tiers are sorted by FromLevel as each growth entry
 * loads, and GetCostCountByLevel relies on that order to pick the tier for a level.
 */
using System.Security;
using System.Collections.Generic;

namespace ClientServerCommon
{
    /// <summary>
    /// 角色成长相关的配置
    /// </summary>
    public class CharacterGrowthConfig : ConfigBase
    {
		public CharacterGrowthConfig()
            : base(3)
		{
		}

        /// <summary>
        /// 装备熟练度的初始化配置
        /// </summary>
        private List<EquipmentProficientInitialization> equipmentProficientInitializationSettings = new List<EquipmentProficientInitialization>();
        /// <summary>
        /// Pairs with GetEquipmentProficientInitializationSettings(idx) for iteration; idx must lie
        /// in 0..Count-1 because the list indexer is used directly.
        /// </summary>
        public int GetEquipmentProficientInitializationSettingsCount()
        {
            return this.equipmentProficientInitializationSettings.Count;
        }
        public EquipmentProficientInitialization GetEquipmentProficientInitializationSettings(int idx)
        {
            return this.equipmentProficientInitializationSettings[idx];
        }
        /// <summary>
        /// Linear scan that returns the first entry whose Type equals the argument, so if several
        /// entries share a type the later ones are never returned; null when none match.
        /// </summary>
        public EquipmentProficientInitialization GetEquipmentProficientInitializationSettingsByType(int type)
        {
			foreach( EquipmentProficientInitialization ret in equipmentProficientInitializationSettings )
			{
				if( ret.Type == type )
				{
					return ret;
				}
			}
            return null;
        }

        /// <summary>
        /// 装备熟练度的成长配置
        /// </summary>
        private List<EquipmentProficientGrowth> equipmentProficientGrowthSettings = new List<EquipmentProficientGrowth>();
        public int GetEquipmentProficientGrowthCount()
        {
            return this.equipmentProficientGrowthSettings.Count;
        }
        public EquipmentProficientGrowth GetEquipmentProficientGrowth(int idx)
        {
            return this.equipmentProficientGrowthSettings[idx];
        }

        /// <summary>
        /// Elements whose tag is not CharacterGrowthConfig are ignored and leave state untouched,
        /// and children with other tags are skipped. Entries are appended to the existing lists, so
        /// a second Load on the same instance keeps the first load's entries and adds the new ones
        /// after them.
        /// </summary>
        public override void Load(SecurityElement element)
        {
            if (element.Tag != "CharacterGrowthConfig")
                return;
            if (element.Children != null)
            {
                foreach (SecurityElement child in element.Children)
                {
                    if (child.Tag == "EquipmentProficientGrowth")
                    {
                        this.equipmentProficientGrowthSettings.Add(EquipmentProficientGrowth.Load(child));
                    }
                    else if (child.Tag == "EquipmentProficientInitialization")
                    {
                        this.equipmentProficientInitializationSettings.Add(EquipmentProficientInitialization.Load(child));
                    }
                }
            }
        }
        #region EquipmentProficientInitialization
        /// <summary>
        /// 熟练度初始化配置
        /// </summary>
        public class EquipmentProficientInitialization
        {
            private int type;
            public int Type
			{
				get{return type;}
			}
            private int initValue;
            public int InitValue
			{
				get{return initValue;}
			}
            private int specialtyValue;
            public int SpecialtyValue
			{
				get{return specialtyValue;}

			}
            /// <summary>
            /// Each field's current value, zero on a new instance, is passed as the second argument
            /// to its parser. Only child elements tagged Weapon are read, in document order.
            /// </summary>
            public static EquipmentProficientInitialization Load(SecurityElement element)
            {
                EquipmentProficientInitialization growth = new EquipmentProficientInitialization();
                growth.type = TypeNameContainer<_EquipmentProficientType>.Parse(element.Attribute("Type"), growth.type);
                growth.initValue = StrParser.ParseDecInt(element.Attribute("InitValue"), growth.initValue);
                growth.specialtyValue = StrParser.ParseDecInt(element.Attribute("SpecialtyValue"), growth.specialtyValue);

                if (element.Children != null)
				{
					foreach( SecurityElement child in element.Children )
					{
						if (child.Tag != "Weapon")
							continue;	
						growth.weapons.Add(Weapon.Load(child));
					}
				}

                return growth;
            }
            private List<Weapon> weapons = new List<Weapon>();
            public int GetWeaponCount()
            {
                return this.weapons.Count;
            }
            public Weapon GetWeapon(int idx)
            {
                return this.weapons[idx];
            }

            #region Weapon
            /// <summary>
            /// 武器类
            /// </summary>
            public class Weapon
            {
                private int id;
                public int ID
				{
					get{return id;}
				}
                private List<int> skills = new List<int>();
                public int GetSkillCount()
				{
					return skills.Count;
				}
                public int GetSkill(int idx)
				{
					return skills[idx];
				}

                public static Weapon Load(SecurityElement element)
				{
					Weapon weapon = new Weapon();
					// The weapon ID is parsed as hexadecimal, unlike the decimal values of the
					// enclosing entry; the skill IDs below are hex too, with 0 passed as the
					// second argument.
					weapon.id = StrParser.ParseHexInt(element.Attribute("ID"), weapon.id);

					if (element.Children != null)
					{
						foreach (SecurityElement child in element.Children)
						{
							if (child.Tag != "Skill")
								continue;
							weapon.skills.Add(StrParser.ParseHexInt(child.Attribute("ID"),0));
						}
					}
                    return weapon;
                }
            }
            #endregion

        }
        #endregion

        #region EquipmentProficientGrowth
        /// <summary>
        /// 熟练度成长配置
        /// </summary>
        public class EquipmentProficientGrowth
        {
            private string name = string.Empty;
            public string Name
			{
				get{return name;}
			}
            private int unlockLevel;
            public int UnlockLevel
			{
				get{return unlockLevel;}
			}
            private int vipLevel;
            public int VIPLevel
			{
				get{return vipLevel;}
			}
            private int least;
            public int Least
			{
				get{return least;}
			}
            private int plus;
            public int Plus
			{
				get{return plus;}
			}
            private int trainingType;
            public int TrainingType
			{
				get{return trainingType;}
			}

            private int currencyType;
            public int CurrencyType
			{
				get{return currencyType;}
			}
            /// <summary>
            /// With Gold currency the price comes from the level table and the Cost tiers are
            /// ignored. Otherwise the loop keeps the last tier whose FromLevel is at or below
            /// level; since the list is sorted ascending, that is the highest such tier, and the
            /// first tier acts as a floor when none qualifies. Example with tiers (1, 10) and (20,
            /// 30): level 25 gives 30, level 5 gives 10 and level 0 also gives 10. An entry with no
            /// Cost tiers returns 0.
            /// </summary>
            public int GetCostCountByLevel(int level)
            {
                if (this.currencyType == _CurrencyType.Gold)
                {
                    LevelConfig.LevelData levelData = ConfigDatabase.levelConfig.GetLevelData(level);
                    return levelData.SellTrainingGoldCost;
                }

                CostSetting setting = null;
                foreach (CostSetting cs in this.costSettings)
                {
                    if (setting == null || cs.FromLevel <= level)
                    {
                        setting = cs;
                    }
                }
                return setting != null ? setting.Count : 0;
            }
            private List<CostSetting> costSettings = new List<CostSetting>();

            /// <summary>
            /// Cost children are collected and then sorted, so GetCostCountByLevel can scan them in
            /// ascending FromLevel order; other child tags are skipped.
            /// </summary>
            public static EquipmentProficientGrowth Load(SecurityElement element)
            {
                EquipmentProficientGrowth growth = new EquipmentProficientGrowth();
                growth.name = StrParser.ParseStr(element.Attribute("Name"), growth.name);
                growth.unlockLevel = StrParser.ParseDecInt(element.Attribute("UnlockLevel"), growth.unlockLevel);
                growth.vipLevel = StrParser.ParseDecInt(element.Attribute("VIPLevel"), growth.vipLevel);
                growth.least = StrParser.ParseDecInt(element.Attribute("Least"), growth.least);
                growth.plus = StrParser.ParseDecInt(element.Attribute("Plus"), growth.plus);
                growth.trainingType = TypeNameContainer<_ProficientTrainingType>.Parse(element.Attribute("TrainingType"), growth.trainingType);
                growth.currencyType = TypeNameContainer<_CurrencyType>.Parse(element.Attribute("CurrencyType"), growth.currencyType);

                if (element.Children != null)
                {
                    foreach (SecurityElement child in element.Children)
                    {
                        if (child.Tag != "Cost")
                            continue;
                        growth.costSettings.Add(CostSetting.Load(child));
                    }
                }
                growth.costSettings.Sort(CompareCostSetting);
                return growth;
            }
            /// <summary>
            /// Orders tiers by ascending FromLevel; a negative result places c1 before c2.
            /// </summary>
            private static int CompareCostSetting(CostSetting c1, CostSetting c2)
            {
                return c1.FromLevel - c2.FromLevel;
            }

            #region CostSetting
            /// <summary>
            /// 花费的配置
            /// </summary>
            private class CostSetting
            {
                /// <summary>
                /// Lowest level at which this tier's Count is charged; for non-gold currencies the
                /// tier applies until the next tier's FromLevel.
                /// </summary>
                private int fromLevel;
                public int FromLevel
				{
					get{return fromLevel;}
				}
                private int count;
                public int Count
				{
					get{return count;}
				}

                public static CostSetting Load(SecurityElement element)
                {
                    CostSetting growth = new CostSetting();
                    growth.fromLevel = StrParser.ParseDecInt(element.Attribute("FromLevel"), growth.fromLevel);
                    growth.count = StrParser.ParseDecInt(element.Attribute("Count"), growth.count);
                    return growth;
                }
            } 
            #endregion

        } 
        #endregion
    }
}
