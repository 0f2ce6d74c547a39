/*
 * Reads NPC definitions from a SecurityElement tree and keeps them for lookup by position or by
 * ID. NpcConfig.Load walks the children of an NpcConfig element and hands each one to Npc.Load.
 * Npc.Load reads the attributes, then passes Proficient, Equipment, Facade and PlayerSkillSet
 * children to the nested loaders, and EquipmentSetting.Load passes its children on to
 * SkillSetting.Load. Every loader except ProficientSetting.Load returns null when the element's
 * tag is not its own. Callers skip those nulls, so stray elements are ignored. Once loaded, most
 * data is read-only, but the PlayerSkillSet list and PlayerSkill.ID can still be changed by
 * callers.
 */
using System;
using System.Collections.Generic;
using System.Security;


namespace ClientServerCommon
{
    /// <summary>
    /// Holds NPCs in file order; id_indexMap must stay in step with npcList, with each entry
    /// pointing at the position its NPC was appended to.
    /// </summary>
    public class NpcConfig : ConfigBase
    {
        public class Npc
        {
            int id;
            int avatarType;     // 必须是instanceType + baseType的组合
            int avatarID;       // 使用改角色的模板
            int avatarIconID;
            int avatarResType;  // = 0 表示与模板一样
            string name;
            int level;          // 该Npc的上场所带的人物最高等级
            int winCount;       // 胜利积分
            long maxHP;         // 最大血量

            List<ProficientSetting> proficientSettings = new List<ProficientSetting>();
            LevelConfig.CombatRewardSetting combatReward = new LevelConfig.CombatRewardSetting();

            /// <summary>
            /// Filled only from nonzero Facade children, in document order; CreateAvatarFacades
            /// hands out a copy of it, never the list itself.
            /// </summary>
            List<int> facadeList = new List<int>();  // 配置表没有时候，要随机生成，这里存储了随机生成的结果

            List<EquipmentSetting> equipments = new List<EquipmentSetting>();

            static Dictionary<string, int> bm;

            PlayerSkillSet playerSkillSet = new PlayerSkillSet();

            // property
            public int ID { get { return id; } }
            public int AvatarType { get { return avatarType; } }
            public int AvatarID { get { return avatarID; } }
            public int AvatarIconID { get { return avatarIconID; } }
            public int AvatarResType { get { return avatarResType; } }
            public string Name { get { return name; } }
            public int Level { get { return level; } }
            public int WinCount { get { return winCount; } }
            public long MaxHP { get { return maxHP; } }

            // proficent
            public int GetProficientSettingCount()
            { return proficientSettings.Count; }

            /// <summary>
            /// Like GetFacade and GetEquipment, this throws for an idx outside 0..count-1 instead
            /// of returning null.
            /// </summary>
            public ProficientSetting GetproficientSetting(int idx)
            { return proficientSettings[idx]; }

            public LevelConfig.CombatRewardSetting CombatReward { get { return combatReward; } }

            // avatar facade
            public int GetFacadeCount()
            {
                return facadeList.Count;
            }
            public int GetFacade(int index)
            {
                return facadeList[index];
            }

            // equipment
            public int GetEquipmentCount()
            {
                return equipments.Count;
            }
            public EquipmentSetting GetEquipment(int index)
            {
                return equipments[index];
            }

            // player skills
            public PlayerSkillSet PlayerSkillSet { get { return playerSkillSet; } }


            // function
            // 此函数不能修改原表里面的数据，只能做复制然后修改拷贝
            public bool CreateAvatarFacades(int randomSeed, out int pAvatarResType, out int pAvatarIconID, out List<int> pFacades)
            {
                pAvatarResType = avatarResType;
                pAvatarIconID = avatarIconID;
                // The out values start from this NPC's resource type, its icon and a fresh copy of
                // facadeList, and CreateAvatar gets the res type and the copy by ref, so the
                // shared config entry stays unchanged; the icon ID is only copied and the bool
                // comes straight from CreateAvatar.
                pFacades = new List<int>(facadeList);
                return ConfigDatabase.avtCreateionConfig.CreateAvatar(randomSeed, ref pAvatarResType, ref pFacades);
            }


            // static function
            public static Npc Load(SecurityElement element)
            {
                // Any other tag gives null, which NpcConfig.Load skips.
                if (element.Tag != "Npc")
                    return null;

                Npc npc = new Npc();
                // Each parser receives the field's current value as its second argument, so every
                // field starts from its declared default: zero, or null for name.
                npc.id = StrParser.ParseHexInt(element.Attribute("ID"), npc.id);
                npc.avatarType = TypeNameContainer<_AvatarType>.Parse(element.Attribute("AvatarType"), npc.avatarType);
                npc.avatarID = StrParser.ParseHexInt(element.Attribute("AvatarID"), npc.avatarID);
                npc.avatarIconID = StrParser.ParseHexInt(element.Attribute("AvatarIconID"), npc.avatarIconID);
                npc.avatarResType = TypeNameContainer<_AvatarResType>.Parse(element.Attribute("AvatarResType"), npc.avatarResType);
                npc.name = StrParser.ParseStr(element.Attribute("Name"), npc.name);
                npc.level = StrParser.ParseDecInt(element.Attribute("Level"), npc.level);
                npc.winCount = StrParser.ParseDecInt(element.Attribute("WinCount"), npc.winCount);
                npc.maxHP = StrParser.ParseDecLong(element.Attribute("MaxHP"), npc.maxHP);

                // The combat reward is read from the Npc element itself, not from a child, before
                // the children are walked.
                npc.combatReward.Load(element);

                // proficient
                if (element.Children != null)
                    foreach (SecurityElement child in element.Children)
                    {
                        // Child tags not listed here fall through the switch and are ignored.
                        switch (child.Tag)
                        {
                            case "Proficient":
                                // There is no null check because ProficientSetting.Load always
                                // returns an object and never checks the tag.
                                npc.proficientSettings.Add(ProficientSetting.Load(child));
                                break;
                            case "Equipment":
                                EquipmentSetting eq = EquipmentSetting.Load(child);
                                if (eq != null)
                                    npc.equipments.Add(eq);
                                break;
                            case "Facade":
                                // The element text is parsed with 0 as the second argument, and a
                                // result of 0 is dropped, so a zero Facade adds nothing.
                                int facade = StrParser.ParseHexInt(child.Text, 0);
                                if (facade != 0)
                                    npc.facadeList.Add(facade);
                                break;
                            case "PlayerSkillSet":
                                // This replaces the empty default set, and with several
                                // PlayerSkillSet children the last one wins; the switch has
                                // already matched the tag, so Load cannot return null here.
                                npc.playerSkillSet = PlayerSkillSet.Load(child);
                                break;
                        }
                    }

                // 第一版之后引入了instancetype作为高4位，所以原来的type只需要7(士兵类型的角色只有主角和四大金刚会用，士兵类型会自动补足)就可以了
                if (npc.avatarType == 1)
                    npc.avatarType = _AvatarType.NpcPlayer;

                return npc;
            }
        }
        public class ProficientSetting
        {
            int type;
            int _value;

            // property
            public int Type { get { return type; } }
            public int Value { get { return _value; } }

            /// <summary>
            /// Reads Type as a proficient-type name and Value as a decimal, whatever the element's
            /// tag.
            /// </summary>
            public static ProficientSetting Load(SecurityElement element)
            {
                ProficientSetting proficientSetting = new ProficientSetting();
                proficientSetting.type = TypeNameContainer<_EquipmentProficientType>.Parse(element.Attribute("Type"), proficientSetting.type);
                proficientSetting._value = StrParser.ParseDecInt(element.Attribute("Value"), proficientSetting._value);

                return proficientSetting;
            }
        }
        public class EquipmentSetting
        {
            int id;
            int level;
            int sharpnessLevel;
            List<SkillSetting> skillList = new List<SkillSetting>();

            /// <summary>
            /// Starts at 1, and Load passes that to the parser as the second argument, while the
            /// other fields start at zero.
            /// </summary>
            int qualityLevel = 1;

            // property
            public int ID { get { return id; } }
            public int Level { get { return level; } }
            public int QualityLevel { get { return qualityLevel; } }
            public int SharpnessLevel { get { return sharpnessLevel; } }

            // function
            public int GetSkillCount()
            {
                return skillList.Count;
            }
            public SkillSetting GetSkill(int idx)
            {
                return skillList[idx];
            }

            public static EquipmentSetting Load(SecurityElement element)
            {
                if (element.Tag != "Equipment")
                    return null;

                EquipmentSetting eqms = new EquipmentSetting();
                eqms.id = StrParser.ParseHexInt(element.Attribute("ID"), eqms.id);
                eqms.level = StrParser.ParseDecInt(element.Attribute("Level"), eqms.level);
                eqms.qualityLevel = StrParser.ParseDecInt(element.Attribute("QualityLevel"), eqms.qualityLevel);
                eqms.sharpnessLevel = StrParser.ParseDecInt(element.Attribute("SharpnessLevel"), eqms.sharpnessLevel);

                if (element.Children != null)
                    foreach (SecurityElement child in element.Children)
                    {
                        // Children whose tag is not Skill make SkillSetting.Load return null and
                        // are skipped, so other tags mixed in change nothing.
                        SkillSetting skill = SkillSetting.Load(child);
                        if (skill == null)
                            continue;

                        eqms.skillList.Add(skill);
                    }

                return eqms;
            }
        }
        public class SkillSetting
        {
            int id;
            int level;

            // property
            public int ID { get { return id; } }
            public int Level { get { return level; } }

            // static func
            public static SkillSetting Load(SecurityElement element)
            {
                if (element.Tag != "Skill")
                    return null;

                SkillSetting skillSetting = new SkillSetting();
                // ID is read as hex and Level as decimal, the same split Npc and EquipmentSetting
                // use.
                skillSetting.id = StrParser.ParseHexInt(element.Attribute("ID"), skillSetting.id);
                skillSetting.level = StrParser.ParseDecInt(element.Attribute("Level"), skillSetting.level);
                return skillSetting;
            }
        }
        public class PlayerSkillSet
        {
            /// <summary>
            /// PlayerSkillList returns this list directly, so a caller that adds or removes entries
            /// changes the loaded config.
            /// </summary>
            List<PlayerSkill> playerSkills = new List<PlayerSkill>();

            // fsunction
            public List<PlayerSkill> PlayerSkillList
            { get { return playerSkills; } }
            public PlayerSkill GetPlayerSkillByIndex(int index)
            {
                // An index at or past the end returns null, but a negative index still reaches the
                // List indexer and throws ArgumentOutOfRangeException.
                if (index >= playerSkills.Count)
                    return null;

                return playerSkills[index];
            }
            public int GetPlayerSkillCount()
            {
                return playerSkills.Count;
            }

            // static func
            public static PlayerSkillSet Load(SecurityElement element)
            {
                if (element.Tag != "PlayerSkillSet")
                    return null;

                PlayerSkillSet set = new PlayerSkillSet();
                if (element.Children != null)
                    foreach (SecurityElement child in element.Children)
                    {
                        // Children that are not PlayerSkill elements give null and are skipped.
                        PlayerSkill playerID = PlayerSkill.Load(child);
                        if (playerID == null)
                            continue;
                        set.playerSkills.Add(playerID);
                    }
                return set;

            }

            public class PlayerSkill
            {
                int id;

                // property
                public int ID
                {
                    get { return id; }
                    // Unlike every other loaded value here, the ID can be overwritten after
                    // loading.
                    set { id = value; }
                }


                // satic func
                public static PlayerSkill Load(SecurityElement element)
                {
                    if (element.Tag != "PlayerSkill")
                        return null;

                    PlayerSkill skill = new PlayerSkill();
                    skill.id = StrParser.ParseHexInt(element.Attribute("ID"), skill.id);

                    return skill;
                }

            }
        }


        #region NPCID
        List<Npc> npcList = new List<Npc>();
        /// <summary>
        /// Maps an NPC ID to that NPC's index in npcList; only Load adds entries.
        /// </summary>
        public Dictionary<int, int> id_indexMap = new Dictionary<int, int>();

        public NpcConfig()
            : base(ConfigType.NpcConfig)
        { }

        // npcid = 11 | 00000000 | avatarID
        public static int ComposeNpcIDFormAvatarID(int id)
        {
            // Keeps the low 24 bits of id and sets the top byte to 0x0B; for example 0x12345678
            // becomes 0x00345678 | 0x0B000000 = 0x0B345678.
            return (id & 0xFFFFFF) | 0x0B000000;
        }

        public override void Load(SecurityElement element)
        {
            // A wrong root tag returns early and leaves any NPCs already loaded untouched.
            if (element.Tag != "NpcConfig")
                return;

            if (element.Children != null)
                foreach (SecurityElement child in element.Children)
                {
                    Npc cfg = Npc.Load(child);
                    if (cfg == null)
                        continue;

                    // With duplicate IDs the first occurrence is kept, and later ones are skipped
                    // without notice.
                    if (id_indexMap.ContainsKey(cfg.ID))
                        continue;

                    npcList.Add(cfg);
                    // The index is recorded after Add, so Count - 1 is the new entry's position;
                    // the third NPC kept gets 2.
                    id_indexMap.Add(cfg.ID, npcList.Count - 1);
                }
        }

        public int GetNpcCount() { return npcList.Count; }
        public Npc GetNpcByIndex(int index) { return npcList[index]; }
        /// <summary>
        /// An unknown ID gives null, while GetNpcByIndex throws on an index out of range.
        /// </summary>
        public Npc GetNpcByID(int id) { return id_indexMap.ContainsKey(id) ? npcList[id_indexMap[id]] : null; }
        #endregion
    }
}
