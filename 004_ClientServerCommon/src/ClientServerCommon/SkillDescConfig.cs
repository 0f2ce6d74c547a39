/*
 * Loads skill descriptions into a list kept in file order, plus a map from ID to list position, so
 * skills can be walked by index or fetched by ID. Each SkillSetting owns its LevelDesc entries,
 * which are found by a linear search on level, and its AssembleSetting entries. Each
 * AssembleSetting holds Requirement children, and the requirement's type decides how its Value is
 * parsed. SkillSetting.Load and the config Load check tags. LevelDesc.Load, AssembleSetting.Load
 * and Requirement.Load read whatever element they get, so their callers filter by tag first.
 */
using System.Collections.Generic;
using System.Security;

namespace ClientServerCommon
{
    /// <summary>
    /// Skill descriptions read from &lt;SkillDescConfig&gt;&lt;Skill ID="hex"&gt;: per level a list of
    /// value formulas (&lt;Level Level="1"&gt;&lt;Value&gt;AP*0.1&lt;/Value&gt;&lt;/Level&gt;) and the assemble
    /// bonuses (&lt;Assemble&gt;) with their requirements.
    /// </summary>
    public class SkillDescConfig : ConfigBase
    {
        /// <summary>
        /// Aliases the requirement type codes: WeaponType is EquipmentSubType (1) and SkillID is
        /// SkillID (2), so a condition can be compared directly with Requirement.Type.
        /// </summary>
        public class _AssembleConditionType
        {
            public const int WeaponType = AssembleSetting._RequirementType.EquipmentSubType;
            public const int SkillID = AssembleSetting._RequirementType.SkillID;
        }

        /// <summary>
        /// Reads UnlockSkillLevel, Desc (a text key) and &lt;Requirement Type="EquipmentSubType"
        /// Value="Bow" Required="true"/&gt; children; a SkillID requirement's Value is a hex ID.
        /// </summary>
        public class AssembleSetting
        {
            /// <summary>
            /// Registers the names that the Type attribute of a Requirement element is parsed
            /// against.
            /// </summary>
            public class _RequirementType : TypeNameContainer<_RequirementType>
            {
                public const int Unknown = 0;
                public const int EquipmentSubType = 1;
                public const int SkillID = 2;

                public static bool Initialize()
                {
                    bool result = true;
                    result &= RegisterType("EquipmentSubType", EquipmentSubType);
                    result &= RegisterType("SkillID", SkillID);
                    return result;
                }
            }

            /// <summary>
            /// The same two codes again under other names; they hold equal values, so either set
            /// can be compared with Requirement.Type.
            /// </summary>
            public const int SARTypeEquipmentSubType = _RequirementType.EquipmentSubType;
            public const int SARTypeSkillID = _RequirementType.SkillID;

            public class Requirement
            {
                private int type;
                private int value;
                private bool required;

                public int Type { get { return type; } }
                public int Value { get { return value; } }
                public bool Required { get { return required; } }

                public static Requirement Load(SecurityElement element)
                {
                    Requirement requirement = new Requirement();
                    // Type must be parsed first because it picks the parser for Value. With
                    // Type="EquipmentSubType", Value is a weapon type name such as "Bow". With any
                    // other type, Unknown included, Value is read as hex.
                    requirement.type = _RequirementType.Parse(element.Attribute("Type"), requirement.type);
                    if (requirement.type == _RequirementType.EquipmentSubType)
                        requirement.value = EquipmentConfig._WeaponType.Parse(element.Attribute("Value"), requirement.value);
                    else
                        requirement.value = StrParser.ParseHexInt(element.Attribute("Value"), requirement.value);
                    // Required starts false, and that start value is handed to ParseBool along
                    // with the attribute.
                    requirement.required = StrParser.ParseBool(element.Attribute("Required"), requirement.required);
                    return requirement;
                }
            }

            private int unlockSkillLevel;
            private string desc = string.Empty;
            private List<Requirement> requirements = new List<Requirement>();

            /// <summary>
            /// SkillSetting.Load builds an empty instance with this constructor and then calls the
            /// virtual Load on it.
            /// </summary>
            public AssembleSetting()
            {
            }

            public int UnlockSkillLevel { get { return unlockSkillLevel; } }
            public string Desc { get { return desc; } }

            public int GetRequirementCount()
            {
                return requirements.Count;
            }

            public Requirement GetRequirementByIndex(int index)
            {
                return requirements[index];
            }

            /// <summary>
            /// Requirements are appended and never cleared, so calling Load twice on one instance
            /// keeps both sets.
            /// </summary>
            public virtual void Load(SecurityElement element)
            {
                unlockSkillLevel = StrParser.ParseDecInt(element.Attribute("UnlockSkillLevel"), unlockSkillLevel);
                desc = StrParser.ParseStr(element.Attribute("Desc"), desc);
                // The attributes above are read even when the element has no children.
                if (element.Children == null)
                    return;

                foreach (SecurityElement child in element.Children)
                {
                    // Children with any other tag are skipped.
                    if (child.Tag == "Requirement")
                        requirements.Add(Requirement.Load(child));
                }
            }
        }

        public class LevelDesc
        {
            public class Value
            {
                private string text = string.Empty;

                public string Text { get { return text; } }

                public Value(string text)
                {
                    this.text = text;
                }
            }

            private int level;
            private List<Value> values = new List<Value>();

            public int Level { get { return level; } }

            public int GetValueCount()
            {
                return values.Count;
            }

            public Value GetValueByIndex(int index)
            {
                return values[index];
            }

            public static LevelDesc Load(SecurityElement element)
            {
                // Level is parsed as decimal, unlike skill IDs, which are hex.
                LevelDesc levelDesc = new LevelDesc();
                levelDesc.level = StrParser.ParseDecInt(element.Attribute("Level"), levelDesc.level);
                if (element.Children != null)
                {
                    foreach (SecurityElement child in element.Children)
                    {
                        // Each Value child adds one entry, in document order, even when it has no
                        // text.
                        if (child.Tag == "Value")
                            levelDesc.values.Add(new Value(StrParser.Null2Empty(child.Text)));
                    }
                }
                return levelDesc;
            }
        }

        public class SkillSetting
        {
            private int id;
            private string text;
            private List<LevelDesc> levels = new List<LevelDesc>();
            private List<AssembleSetting> assembles = new List<AssembleSetting>();

            public int ID { get { return id; } }
            // Text key of the skill's description, in the skill description block.
            public string Text { get { return text; } }

            public int GetAssembleCount()
            {
                return assembles.Count;
            }

            public AssembleSetting GetAssembleByIndex(int index)
            {
                return assembles[index];
            }

            /// <summary>
            /// Null when the skill describes no such level.
            /// </summary>
            public LevelDesc GetLevelByLevel(int level)
            {
                // If a skill lists the same level twice, the first entry is found and the later
                // one is never reached.
                foreach (LevelDesc levelDesc in levels)
                {
                    if (levelDesc.Level == level)
                        return levelDesc;
                }
                return null;
            }

            public static SkillSetting Load(SecurityElement element)
            {
                // Any tag other than Skill gives null, which the config Load skips.
                if (element.Tag != "Skill")
                    return null;

                SkillSetting skill = new SkillSetting();
                skill.id = StrParser.ParseHexInt(element.Attribute("ID"), skill.id);
                skill.text = StrParser.ParseStr(element.Attribute("Text"), skill.text);
                if (element.Children != null)
                {
                    foreach (SecurityElement child in element.Children)
                    {
                        switch (child.Tag)
                        {
                            case "Level":
                                skill.levels.Add(LevelDesc.Load(child));
                                break;
                            case "Assemble":
                                // Assemble entries are kept in file order, so GetAssembleByIndex
                                // follows the order of the document.
                                AssembleSetting assemble = new AssembleSetting();
                                assemble.Load(child);
                                skill.assembles.Add(assemble);
                                break;
                        }
                    }
                }
                return skill;
            }
        }

        /// <summary>
        /// Skills in file order; the position of each one is what id_skillMap stores.
        /// </summary>
        private List<SkillSetting> skills = new List<SkillSetting>();
        /// <summary>
        /// Maps a skill ID to its index in skills. For example, the third unique skill gets index
        /// 2.
        /// </summary>
        private Dictionary<int, int> id_skillMap = new Dictionary<int, int>();

        public SkillDescConfig()
            : base(LoadType.ALL)
        {
        }

        /// <summary>
        /// The first skill with an ID wins; later duplicates are dropped.
        /// </summary>
        public override void Load(SecurityElement element)
        {
            // A wrong root tag or a root with no children loads nothing and leaves earlier content
            // untouched.
            if (element.Tag != "SkillDescConfig" || element.Children == null)
                return;

            foreach (SecurityElement child in element.Children)
            {
                SkillSetting skill = SkillSetting.Load(child);
                if (skill == null || id_skillMap.ContainsKey(skill.ID))
                    continue;

                // The map entry is added before the list grows, so skills.Count is exactly the
                // index the new skill is about to take.
                id_skillMap.Add(skill.ID, skills.Count);
                skills.Add(skill);
            }
        }

        public int GetSkillCount()
        {
            return skills.Count;
        }

        public SkillSetting GetSkillByIndex(int index)
        {
            // An index out of range throws; the valid range is 0 to GetSkillCount() - 1.
            return skills[index];
        }

        public SkillSetting GetSkillByID(int id)
        {
            int index;
            // Returns null for an ID that never loaded, including a duplicate that lost to an
            // earlier entry.
            return id_skillMap.TryGetValue(id, out index) ? skills[index] : null;
        }
    }
}
