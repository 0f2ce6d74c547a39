/*
 * Turns an EquipmentConfig element tree into in-memory lookup tables for equipment definitions,
 * quality tiers, quality-upgrade cases, level-upgrade cost factors and the weapon slot unlock
 * schedule. Load reads two root attributes, then sends each known child section to a private
 * loader that appends to this instance's lists and dictionaries. Each nested setting class has a
 * static Load that builds a fresh object and fills its fields from attributes, passing the field's
 * initial value to the parser as the fallback. Level-upgrade and inherit costs also read the
 * shared ConfigDatabase.levelConfig, so they depend on that level table being loaded.
 */
using System;
using System.Collections.Generic;
using System.Security;

namespace ClientServerCommon
{
    public class EquipmentConfig : ConfigBase
    {
        /// <summary>
        /// Initialize registers only Common through Limited under the "Code_Quality" text section;
        /// Unkonw, Green and Red exist as constants but get no registered name here.
        /// </summary>
        public class _QualityType : TypeNameContainer<_QualityType>
        {
            public const int Unkonw = 9;
            public const int Common = 0;
            public const int Good = 1;
            public const int Rare = 2;
            public const int Epic = 3;
            public const int Limited = 4;
            public const int Green = 10;
            public const int Red = 11;

            /// <summary>
            /// Each RegisterType result is ANDed into ret, so one failed registration makes the
            /// whole call return false while the remaining registrations still run.
            /// </summary>
            public static bool Initialize()
            {
                bool ret = true;
                TypeNameContainer<_QualityType>.SetTextSectionName("Code_Quality");
                ret &= TypeNameContainer<_QualityType>.RegisterType("Common", Common, "Quality_Common");
                ret &= TypeNameContainer<_QualityType>.RegisterType("Good", Good, "Quality_Good");
                ret &= TypeNameContainer<_QualityType>.RegisterType("Rare", Rare, "Quality_Rare");
                ret &= TypeNameContainer<_QualityType>.RegisterType("Epic", Epic, "Quality_Epic");
                ret &= TypeNameContainer<_QualityType>.RegisterType("Limited", Limited, "Quality_Limited");
                return ret;
            }
        };

        /// <summary>
        /// Unknown is the default for Equipment.equipmentType and is not registered, so only the
        /// four named slots have text names.
        /// </summary>
        public class _EquipmentType : TypeNameContainer<_EquipmentType>
        {
            public const int Unknown = 0;
            public const int Weapon = 1;
            public const int Wristlet = 2;
            public const int Necklace = 3;
            public const int Ring = 4;

            public static bool Initialize()
            {
                bool ret = true;
                TypeNameContainer<_EquipmentType>.SetTextSectionName("Code_EquipmentType");
                ret &= TypeNameContainer<_EquipmentType>.RegisterType("Weapon", _EquipmentType.Weapon, "EquipmentType_Weapon");
                ret &= TypeNameContainer<_EquipmentType>.RegisterType("Wristlet", _EquipmentType.Wristlet, "EquipmentType_Wristlet");
                ret &= TypeNameContainer<_EquipmentType>.RegisterType("Necklace", _EquipmentType.Necklace, "EquipmentType_Necklace");
                ret &= TypeNameContainer<_EquipmentType>.RegisterType("Ring", _EquipmentType.Ring, "EquipmentType_Ring");
                return ret;
            }
        }

        /// <summary>
        /// Empty is registered as a named weapon type; it is also the subtype that every non-weapon
        /// equipment keeps.
        /// </summary>
        public class _WeaponType : TypeNameContainer<_WeaponType>
        {
            public const int Empty = 0;
            public const int Light = 1;
            public const int Heavy = 2;
            public const int Dart = 3;
            public const int DualWield = 4;
            public const int Bow = 5;
            public const int Special = 6;

            public static bool Initialize()
            {
                bool ret = true;
                TypeNameContainer<_WeaponType>.SetTextSectionName("Code_WeaponType");
                ret &= TypeNameContainer<_WeaponType>.RegisterType("Empty", _WeaponType.Empty, "WeaponType_Empty");
                ret &= TypeNameContainer<_WeaponType>.RegisterType("Light", _WeaponType.Light, "WeaponType_Light");
                ret &= TypeNameContainer<_WeaponType>.RegisterType("Heavy", _WeaponType.Heavy, "WeaponType_Heavy");
                ret &= TypeNameContainer<_WeaponType>.RegisterType("Dart", _WeaponType.Dart, "WeaponType_Dart");
                ret &= TypeNameContainer<_WeaponType>.RegisterType("DualWield", _WeaponType.DualWield, "WeaponType_DualWield");
                ret &= TypeNameContainer<_WeaponType>.RegisterType("Bow", _WeaponType.Bow, "WeaponType_Bow");
                ret &= TypeNameContainer<_WeaponType>.RegisterType("Special", _WeaponType.Special, "WeaponType_Special");
                return ret;
            }

            /// <summary>
            /// Only Dart and Bow count as ranged, so Empty, Special and any unregistered value all
            /// return true.
            /// </summary>
            public static bool IsMeleeWeapon(int type)
            {
                return type != _WeaponType.Dart && type != _WeaponType.Bow;
            }
        }

        public EquipmentConfig()
            : base(3)
        {}

        /// <summary>
        /// One quality tier starts at FromQualityLevel and covers every level below the next tier's
        /// start; GetQualitySettingByQualityLevel relies on these tiers being sorted.
        /// </summary>
        public class QualitySetting
        {
            public QualitySetting()
            {}

            private int fromQualityLevel = 0;
            private int skillSlotCount = 0;
            private int qualityType = _QualityType.Unkonw;
            private string name = string.Empty;

            public int QualityType { get { return qualityType; } }
            public string Name { get { return name; } }
            public int FromQualityLevel { get { return fromQualityLevel; } }
            public int SkillSlotCount { get { return skillSlotCount; } }

            /// <summary>
            /// A missing attribute leaves the field at its initial value, so a tier with no
            /// QualityType stays Unkonw.
            /// </summary>
            public static QualitySetting Load(SecurityElement element)
            {
                QualitySetting qualitySetting = new QualitySetting();
                qualitySetting.qualityType = _QualityType.Parse(element.Attribute("QualityType"), qualitySetting.qualityType);
                qualitySetting.name = StrParser.ParseStr(element.Attribute("Name"), qualitySetting.name);
                qualitySetting.fromQualityLevel = StrParser.ParseDecInt(element.Attribute("FromQualityLevel"), qualitySetting.fromQualityLevel);
                qualitySetting.skillSlotCount = StrParser.ParseDecInt(element.Attribute("SkillSlotCount"), qualitySetting.skillSlotCount);
                return qualitySetting;
            }
        }

        /// <summary>
        /// Holds one "Case" for raising quality for a given equipment type and subtype; the
        /// requirements are kept in the order their elements appear.
        /// </summary>
        public class UpgradeQualitySetting
        {
            public class Requirement
            {
                /// <summary>
                /// Unlike the other type containers, these names are registered without a text key
                /// and no text section name is set.
                /// </summary>
                public class _Type : TypeNameContainer<_Type>
                {
                    public const int Unknown = 0;
                    public const int Gold = 1;
                    public const int Coin = 2;
                    public const int Item = 3;

                    public static bool Initialize()
                    {
                        bool ret = true;
                        ret &= TypeNameContainer<_Type>.RegisterType("Gold", Gold);
                        ret &= TypeNameContainer<_Type>.RegisterType("Coin", Coin);
                        ret &= TypeNameContainer<_Type>.RegisterType("Item", Item);
                        return ret;
                    }
                };

                public Requirement()
                {}

                private int type = _Type.Unknown;
                private int value = 0;
                private int count = 0;

                public int Type { get { return type; } }
                public int Value { get { return value; } }
                public int Count { get { return count; } }

                /// <summary>
                /// Value is parsed as hexadecimal, while Count is parsed as decimal.
                /// </summary>
                public static Requirement Load(SecurityElement element)
                {
                    Requirement requirement = new Requirement();
                    requirement.type = _Type.Parse(element.Attribute("Type"), requirement.type);
                    requirement.value = StrParser.ParseHexInt(element.Attribute("Value"), requirement.value);
                    requirement.count = StrParser.ParseDecInt(element.Attribute("Count"), requirement.count);
                    return requirement;
                }
            }

            public UpgradeQualitySetting()
            {}

            /// <summary>
            /// equipmentType and subType come from the enclosing Upgrade element, not from the Case
            /// element itself.
            /// </summary>
            private int equipmentType = 0, subType = 0, qualityLevel = 0;
            public int fillRequirementCost = 0;
            private List<Requirement> requirements = new List<Requirement>();

            public int EquipmentType { get { return equipmentType; } }
            public int SubType { get { return subType; } }
            public int QualityLevel { get { return qualityLevel; } }
            public int FillRequirementCost { get { return fillRequirementCost; } }
            public int GetRequirementCount() { return requirements.Count; }
            /// <summary>
            /// There is no range check, so idx must be below GetRequirementCount().
            /// </summary>
            public Requirement GetRequirement(int idx) { return requirements[idx]; }

            /// <summary>
            /// Only children tagged "Requirement" are read, and other tags are skipped; an element
            /// with no children gives an empty requirement list.
            /// </summary>
            public static UpgradeQualitySetting Load(SecurityElement element,
                int equipmentType,
                int subType)
            {
                UpgradeQualitySetting upgradeQualitySetting = new UpgradeQualitySetting();
                upgradeQualitySetting.equipmentType = equipmentType;
                upgradeQualitySetting.subType = subType;
                upgradeQualitySetting.qualityLevel = StrParser.ParseDecInt(element.Attribute("QualityLevel"), upgradeQualitySetting.qualityLevel);
                upgradeQualitySetting.fillRequirementCost = StrParser.ParseDecInt(element.Attribute("FillRequirementCost"), upgradeQualitySetting.fillRequirementCost);
                if (element.Children != null)
                {
                    foreach (SecurityElement child in element.Children)
                    {
                        if (child.Tag != "Requirement")
                            continue;
                        upgradeQualitySetting.requirements.Add(Requirement.Load(child));
                    }
                }

                return upgradeQualitySetting;
            }
        }

        /// <summary>
        /// Each entry scales the shared per-level base upgrade cost for one equipment type; its
        /// position in the type's list is what GetUpgradeLevelSetting treats as the quality level.
        /// </summary>
        public class UpgradeLevelSetting
        {
            public UpgradeLevelSetting()
            {}

            private int equipmentType = 0;
            private int qualityLevel = 0;
            private float costFactor = 0f;

            public int EquipmentType { get { return equipmentType; } }
            public int QualityLevel { get { return qualityLevel; } }
            public float CostFactor { get { return costFactor; } }

            /// <summary>
            /// Returns 0 when the level table has no data for equipmentLevel.
            /// </summary>
            public int GetUpgradeCost(int equipmentLevel)
            {
                LevelConfig.LevelData levelData = ConfigDatabase.levelConfig.GetLevelData(equipmentLevel);
                if (levelData == null)
                    return 0;
                // The float product is cast to int, which truncates toward zero. For example, a
                // base of 150 and a factor of 1.5 give 225, and 100 × 0.333 gives 33.
                return (int)((float)levelData.EquipmentUpgradeCost * costFactor);
            }

            /// <summary>
            /// equipmentType comes from the parent Upgrade element, and CostFactor defaults to 0,
            /// which makes every cost 0 when it is absent.
            /// </summary>
            public static UpgradeLevelSetting Load(SecurityElement element,
                int equipmentType)
            {
                UpgradeLevelSetting upgradeLevelSetting = new UpgradeLevelSetting();
                upgradeLevelSetting.equipmentType = equipmentType;
                upgradeLevelSetting.qualityLevel = StrParser.ParseDecInt(element.Attribute("QualityLevel"), upgradeLevelSetting.qualityLevel);
                upgradeLevelSetting.costFactor = StrParser.ParseFloat(element.Attribute("CostFactor"), upgradeLevelSetting.costFactor);
                return upgradeLevelSetting;
            }
        }

        /// <summary>
        /// Equipment holds one equipment definition: its ID, its slot type, weapon details for
        /// weapons only, and its per-attribute growth tables.
        /// </summary>
        public class Equipment
        {
            /// <summary>
            /// Attribute holds one stat type on a piece of equipment, with one Growth entry per
            /// quality level kept in the order the Grow elements appear.
            /// </summary>
            public class Attribute
            {
                /// <summary>
                /// Growth holds the Base and Delta pair for one quality level; the QualityLevel it
                /// reads is stored but not used for lookup.
                /// </summary>
                public class Growth
                {
                    public Growth()
                    { }

                    private int qualityLevel = 0;
                    private float _base = 0;
                    private float delta = 0;

                    public int QualityLevel { get { return qualityLevel; } }
                    public float Base { get { return _base; } }
                    public float Delta { get { return delta; } }

                    public static Growth Load(SecurityElement element)
                    {
                        Growth growthSetting = new Growth();

                        growthSetting.qualityLevel = StrParser.ParseDecInt(element.Attribute("QualityLevel"), growthSetting.qualityLevel);
                        growthSetting._base = StrParser.ParseFloat(element.Attribute("Base"), growthSetting._base);
                        growthSetting.delta = StrParser.ParseFloat(element.Attribute("Delta"), growthSetting.delta);

                        return growthSetting;
                    }
                }

                public Attribute()
                { }

                private int type = 0;
                private List<Growth> growthList = new List<Growth>();

                public int Type { get { return type; } }

                /// <summary>
                /// Indexes growthList by position, not by each Growth's QualityLevel value, so the
                /// Grow elements must be written in quality order starting from index 0; there is
                /// no bounds check.
                /// </summary>
                public Growth GetGrowthSetting(int qualityLevel)
                {
                    return growthList[qualityLevel];
                }

                /// <summary>
                /// Type is parsed with AvatarAssetType's neighbour AvatarAttributeType, and
                /// children not tagged "Grow" are skipped.
                /// </summary>
                public static Attribute Load(SecurityElement element)
                {
                    Attribute attr = new Attribute();
                    attr.type = AvatarAttributeType.Parse(element.Attribute("Type"), attr.type);

                    if (element.Children != null)
                    {
                        foreach (SecurityElement child in element.Children)
                        {
                            if (child.Tag != "Grow")
                                continue;

                            attr.growthList.Add(Growth.Load(child));
                        }
                    }
                    return attr;
                }
            }

            public Equipment()
            {}

            private int id = 0;
            private int equipmentType = _EquipmentType.Unknown;
            private int subType = _WeaponType.Empty;
            private int proficientType = 0;
            private int avatarAssetID = 0;
            private List<Attribute> attributes = new List<Attribute>();

            public int ID { get { return id; } }
            public int EquipmentType { get { return equipmentType; } }
            public int SubType { get { return subType; } }
            public int ProficientType { get { return proficientType; } }
            public int AvatarAssetID { get { return avatarAssetID; } }
            public int GetAttributeCount() { return attributes.Count; }
            public Attribute GetAttributeByIndex(int index) { return attributes[index]; }
            /// <summary>
            /// Does a linear scan and returns the first attribute whose Type matches, or null if
            /// none does.
            /// </summary>
            public Attribute GetAttributeByType(int type)
            {
                foreach (Attribute attr in attributes)
                {
                    if (attr.Type == type)
                        return attr;
                }
                return null;
            }

            /// <summary>
            /// ID and AvatarAssetID are parsed as hexadecimal.
            /// </summary>
            public static Equipment Load(SecurityElement element)
            {
                Equipment eq = new Equipment();
                eq.id = StrParser.ParseHexInt(element.Attribute("ID"), eq.id);
                eq.equipmentType = _EquipmentType.Parse(element.Attribute("EquipmentType"), eq.equipmentType);
                // Only weapons read WeaponType and ProficientType; every other equipment type
                // keeps subType Empty and proficientType 0, which matters for the upgrade-quality
                // key.
                switch (eq.equipmentType)
                {
                    case _EquipmentType.Weapon:
                        {
                            eq.subType = _WeaponType.Parse(element.Attribute("WeaponType"), eq.subType);
                            eq.proficientType = _EquipmentProficientType.Parse(element.Attribute("ProficientType"), eq.proficientType);
                        }
                        break;
                    default:
                        break;
                }

                eq.avatarAssetID = StrParser.ParseHexInt(element.Attribute("AvatarAssetID"), eq.avatarAssetID);
                if (element.Children != null)
                {
                    foreach (SecurityElement child in element.Children)
                    {
                        if (child.Tag != "Attribute")
                            continue;

                        eq.attributes.Add(Attribute.Load(child));
                    }
                }

                return eq;
            }
        }

        private int maxQualityLevel = 0;
        public int MaxQualityLevel { get { return maxQualityLevel; } }
        private int equipmentInheritLevelFactor = 0;
        public int EquipmentInheritLevelFactor { get { return equipmentInheritLevelFactor; } }
        /// <summary>
        /// Returns 0 when there is no level setting for this type and quality.
        /// </summary>
        public int GetEquipmentInheritCost(int equipmentType, int equipmentlevel, int qualityLevel)
        {
            UpgradeLevelSetting upgradeLevelSetting = GetUpgradeLevelSetting(equipmentType, qualityLevel);
            if (upgradeLevelSetting == null)
                return 0;
            int inheritCost = 0;
            // Sums the upgrade costs of the last EquipmentInheritLevelFactor levels, counting down
            // from equipmentlevel. For example, a factor of 3 at level 10 adds the costs of levels
            // 10, 9 and 8, and a factor of 0 or less adds nothing.
            for (int i = equipmentlevel; i > equipmentlevel - this.EquipmentInheritLevelFactor; --i)
                inheritCost += upgradeLevelSetting.GetUpgradeCost(i);
            return inheritCost;
        }
        private List<QualitySetting> qualitySettings = new List<QualitySetting>();
        /// <summary>
        /// qualitySettings is sorted ascending by FromQualityLevel, so this returns the last tier
        /// whose start is at or below qualityLevel. With tiers starting at 0, 3 and 6, level 4
        /// gives the tier starting at 3 and level 6 gives the tier starting at 6; a level below the
        /// first start returns null.
        /// </summary>
        public QualitySetting GetQualitySettingByQualityLevel(int qualityLevel)
        {
            QualitySetting ret = null;
            foreach (QualitySetting qualitySetting in qualitySettings)
            {
                // The loop can stop at the first tier that starts above the level only because the
                // list was sorted during loading.
                if (qualitySetting.FromQualityLevel > qualityLevel)
                    break;
                ret = qualitySetting;
            }
            return ret;
        }
        private void LoadQualitySetting(SecurityElement element)
        {
            if (element.Children != null)
            {
                foreach (SecurityElement child in element.Children)
                {
                    // Every child is loaded as a QualitySetting whatever its tag, unlike the other
                    // loaders, which filter by tag.
                    qualitySettings.Add(QualitySetting.Load(child));
                }
            }
            // Sorting here is what makes the early break in GetQualitySettingByQualityLevel valid.
            // List.Sort is not stable, so tiers with the same FromQualityLevel may end up in any
            // order.
            qualitySettings.Sort(CompareQualitySetting);
        }
        /// <summary>
        /// Returns a negative, zero or positive value to give an ascending order by
        /// FromQualityLevel.
        /// </summary>
        private static int CompareQualitySetting(QualitySetting s1, QualitySetting s2)
        {
            return s1.FromQualityLevel - s2.FromQualityLevel;
        }

        private int upgradeQualityLevelFactor = 0;
        public int UpgradeQualityLevelFactor { get { return upgradeQualityLevelFactor; } }
        private int buyMaterialVIPLevel = 0;
        public int BuyMaterialVIPLevel { get { return buyMaterialVIPLevel; } }
        /// <summary>
        /// Keys combine subType in the high 16 bits with equipmentType in the low bits; each list
        /// holds the Case entries in file order.
        /// </summary>
        private Dictionary<int, List<UpgradeQualitySetting>> upgradeQualitySettingDict = new Dictionary<int, List<UpgradeQualitySetting>>();
        public UpgradeQualitySetting GetUpgradeQualitySetting(int equipmentType, int subType, int qualityLevel)
        {
            // Shift binds tighter than OR, so the key is (subType << 16) | equipmentType. For
            // example, a Weapon (1) with Bow (5) gives 327681, and a non-weapon with subtype Empty
            // (0) gives just its equipment type. Keys stay distinct only while equipmentType fits
            // in 16 bits.
            int key = (subType << 16 | equipmentType);
            if (!upgradeQualitySettingDict.ContainsKey(key))
                return null;
            // qualityLevel is a position in the list, not a match on each Case's QualityLevel
            // attribute; only the upper bound is checked here.
            if (qualityLevel >= upgradeQualitySettingDict[key].Count)
                return null;
            return upgradeQualitySettingDict[key][qualityLevel];
        }
        /// <summary>
        /// Reads the two factors from the section itself, then groups each Upgrade element's Case
        /// children under its packed type key.
        /// </summary>
        private void LoadUpgradeQualitySetting(SecurityElement element)
        {
            upgradeQualityLevelFactor = StrParser.ParseDecInt(element.Attribute("UpgradeQualityLevelFactor"), upgradeQualityLevelFactor);
            buyMaterialVIPLevel = StrParser.ParseDecInt(element.Attribute("BuyMaterialVIPLevel"), buyMaterialVIPLevel);
            if (element.Children != null)
            {
                foreach (SecurityElement equipmentChild in element.Children)
                {
                    if (equipmentChild.Tag != "Upgrade")
                        continue;

                    // These parses pass no fallback value, and the key built from them must match
                    // the one GetUpgradeQualitySetting builds.
                    int equipmentType = _EquipmentType.Parse(equipmentChild.Attribute("EquipmentType"));
                    int subType = _WeaponType.Parse(equipmentChild.Attribute("SubType"));
                    int key = (subType << 16 | equipmentType);
                    // Several Upgrade elements with the same type and subtype add to one shared
                    // list, so their Case entries continue the same position numbering.
                    if (!upgradeQualitySettingDict.ContainsKey(key))
                        upgradeQualitySettingDict.Add(key, new List<UpgradeQualitySetting>());

                    List<UpgradeQualitySetting> upgradeQualityList = upgradeQualitySettingDict[key];
                    if (equipmentChild.Children != null)
                    {
                        foreach (SecurityElement child in equipmentChild.Children)
                        {
                            if (child.Tag != "Case")
                                continue;

                            upgradeQualityList.Add(UpgradeQualitySetting.Load(child, equipmentType, subType));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps an equipment type to its UpgradeLevelSetting entries in file order; no subtype is
        /// used here, unlike the quality-upgrade table.
        /// </summary>
        private Dictionary<int, List<UpgradeLevelSetting>> upgradeLevelSettingDict = new Dictionary<int, List<UpgradeLevelSetting>>();
        /// <summary>
        /// As with quality upgrades, qualityLevel selects by list position, and the value is null
        /// when the type is absent or the position is past the end.
        /// </summary>
        public UpgradeLevelSetting GetUpgradeLevelSetting(int equipmentType, int qualityLevel)
        {
            if (!upgradeLevelSettingDict.ContainsKey(equipmentType))
                return null;
            if (qualityLevel >= upgradeLevelSettingDict[equipmentType].Count)
                return null;
            return upgradeLevelSettingDict[equipmentType][qualityLevel];
        }
        /// <summary>
        /// Only "Upgrade" children and their "Case" children are read; repeated Upgrade elements
        /// for one type add to the same list.
        /// </summary>
        private void LoadUpgradeLevelSetting(SecurityElement element)
        {
            if (element.Children != null)
            {
                foreach (SecurityElement equipmentChild in element.Children)
                {
                    if (equipmentChild.Tag != "Upgrade")
                        continue;

                    int equipmentType = _EquipmentType.Parse(equipmentChild.Attribute("EquipmentType"));
                    if (!upgradeLevelSettingDict.ContainsKey(equipmentType))
                        upgradeLevelSettingDict.Add(equipmentType, new List<UpgradeLevelSetting>());

                    List<UpgradeLevelSetting> upgradeLevelList = upgradeLevelSettingDict[equipmentType];
                    if (equipmentChild.Children != null)
                    {
                        foreach (SecurityElement child in equipmentChild.Children)
                        {
                            if (child.Tag != "Case")
                                continue;

                            upgradeLevelList.Add(UpgradeLevelSetting.Load(child, equipmentType));
                        }
                    }
                }
            }
        }

        private int maxWeaponSlotCount = 0;
        public int MaxWeaponSlotCount { get { return maxWeaponSlotCount; } }
        /// <summary>
        /// Each pair holds a FromLevel key and a slot Count value, sorted ascending by FromLevel
        /// after loading.
        /// </summary>
        private List<KeyValuePair<int, int>> weaponSlotSetting = new List<KeyValuePair<int, int>>();
        /// <summary>
        /// Walks the sorted pairs and keeps the Count of the last pair whose FromLevel is strictly
        /// below level. With pairs (1,1) and (10,2), level 10 gives 1 and level 11 gives 2, and any
        /// level at or below the first FromLevel gives 0.
        /// </summary>
        public int GetWeaponSlotCountInLevel(int level)
        {
            int slotCount = 0;
            foreach (KeyValuePair<int, int> slotSetting in weaponSlotSetting)
            {
                if (slotSetting.Key >= level)
                    break;
                slotCount = slotSetting.Value;
            }
            return slotCount;
        }
        /// <summary>
        /// Returns the FromLevel of the first pair in sorted order whose Count equals slotCount, or
        /// 0 when no pair has that count.
        /// </summary>
        public int GetWeaponSlotUnlockLevel(int slotCount)
        {
            foreach (KeyValuePair<int, int> slotSetting in weaponSlotSetting)
            {
                if (slotSetting.Value == slotCount)
                    return slotSetting.Key;
            }
            return 0;
        }
        /// <summary>
        /// A WeaponSlot element with a missing FromLevel or Count gets 0 for that value.
        /// </summary>
        private void LoadWeaponSlotSetting(SecurityElement element)
        {
            maxWeaponSlotCount = StrParser.ParseDecInt(element.Attribute("MaxWeaponSlotCount"), maxWeaponSlotCount);
            if (element.Children != null)
            {
                foreach (SecurityElement child in element.Children)
                {
                    if (child.Tag != "WeaponSlot")
                        continue;

                    int fromLevel = StrParser.ParseDecInt(child.Attribute("FromLevel"), 0);
                    int count = StrParser.ParseDecInt(child.Attribute("Count"), 0);
                    weaponSlotSetting.Add(new KeyValuePair<int, int>(fromLevel, count));
                }
            }
            // Sorting by FromLevel is what lets GetWeaponSlotCountInLevel stop early and makes
            // GetWeaponSlotUnlockLevel return the lowest matching level.
            weaponSlotSetting.Sort(CompairWeaponSlotSetting);
        }
        /// <summary>
        /// Returns a negative, zero or positive value to give an ascending order by FromLevel.
        /// </summary>
        private static int CompairWeaponSlotSetting(KeyValuePair<int, int> s1, KeyValuePair<int, int> s2)
        {
            return s1.Key - s2.Key;
        }

        private List<Equipment> equipments = new List<Equipment>();
        /// <summary>
        /// Maps an equipment ID to its index in equipments, so ID lookups avoid a linear scan.
        /// </summary>
        private Dictionary<int, int> equipment_id_idxMap = new Dictionary<int, int>();
        public int GetEquipmentCount() { return equipments.Count; }
        /// <summary>
        /// Index-based access has no bounds check, so idx must be below GetEquipmentCount().
        /// </summary>
        public Equipment GetEquipmentByIndex(int idx) { return equipments[idx]; }
        /// <summary>
        /// Returns null for an ID that was never loaded.
        /// </summary>
        public Equipment GetEquipmentByID(int id)
        {
            if (!equipment_id_idxMap.ContainsKey(id))
                return null;
            return equipments[equipment_id_idxMap[id]];
        }
        /// <summary>
        /// Only children tagged "Equipment" are read, and their index is recorded as they are
        /// appended.
        /// </summary>
        private void LoadEquipments(SecurityElement element)
        {
            if (element.Children != null)
            {
                foreach (SecurityElement child in element.Children)
                {
                    if (child.Tag != "Equipment")
                        continue;

                    Equipment eq = Equipment.Load(child);
                    if (eq == null)
                        continue;
                    // When two elements share an ID, the first one loaded is kept and later ones
                    // are silently dropped, which keeps the list and the map consistent.
                    if (equipment_id_idxMap.ContainsKey(eq.ID))
                        continue;
                    equipments.Add(eq);
                    equipment_id_idxMap.Add(eq.ID, equipments.Count - 1);
                }
            }
        }

        public int GetEquipmentSellPrice(int equipmentType, int equipmentLevel, int qualityLevel)
        {
            return 100;
        }

        /// <summary>
        /// Load parses the full equipment configuration from an EquipmentConfig root element.
        /// </summary>
        public override void Load(SecurityElement element)
        {
            // A root with any other tag leaves the object unchanged, with no error.
            if (element.Tag != "EquipmentConfig")
                return;

            // These root attributes are read before the child sections.
            maxQualityLevel = StrParser.ParseDecInt(element.Attribute("MaxQualityLevel"), maxQualityLevel);
            equipmentInheritLevelFactor = StrParser.ParseDecInt(element.Attribute("EquipmentInheritLevelFactor"), equipmentInheritLevelFactor);
            // The loaders append and never clear anything, so calling Load a second time on the
            // same instance adds more entries; a second QualitySetting section is merged into the
            // list and sorted again.
            if (element.Children != null)
            {
                foreach (SecurityElement child in element.Children)
                {
                    // Section order in the file does not matter, and children with unknown tags
                    // are ignored.
                    switch (child.Tag)
                    {
                        case "QualitySetting":
                            LoadQualitySetting(child);
                            break;
                        case "UpgradeQualitySetting":
                            LoadUpgradeQualitySetting(child);
                            break;
                        case "UpgradeLevelSetting":
                            LoadUpgradeLevelSetting(child);
                            break;
                        case "WeaponSlotSetting":
                            LoadWeaponSlotSetting(child);
                            break;
                        case "EquipmentSetting":
                            LoadEquipments(child);
                            break;
                    }
                }
            }
        }
    }
}
