/*
 * Reads one "InstanceConfig" XML element into four lookup tables: titles, dungeon names, zone
 * names and dungeon instances, plus one decimal pay-duration value. DungeonConfig.Load hands each
 * known child section to that section class's static Load, which builds a fresh object, parses
 * each attribute with StrParser or a TypeNameContainer parser, and fills lists in document order.
 * After loading, the objects are only read: lookups walk the lists linearly and return the first
 * match or null. Instances link to one another through PrevInstanceID, which GetTotalLevel follows
 * to turn a stage index within one dungeon into a running index across the whole chain.
 */
using System;
using System.Collections.Generic;
using System.Security;
using ClientServerCommon;

namespace ClientServerCommon
{
    public class DungeonConfig : ConfigBase
    {
        public DungeonConfig() : base(3){ }

        // The level index GetTotalLevel is given for a dungeon's first stage.
        public enum DungeonLevel_DifficultLevel { Normal = 1 }

    #region 成员
        int masterPayDuration;
        public int MasterPayDuration
        {
            get { return masterPayDuration; }
        }
        TitleSet titleSet = new TitleSet();
        public TitleSet TitleSetProp { get { return titleSet; } }
        DungeonNameSet dungeonNameSet = new DungeonNameSet();
        public DungeonNameSet DungeonNameSetProp { get { return dungeonNameSet; } }
        ZoneNameSet zoneNameSet = new ZoneNameSet();
        public ZoneNameSet ZoneNameSetProp { get { return zoneNameSet; } }
        InstanceSet instanceSet = new InstanceSet();
        public InstanceSet InstanceSetProp { get { return instanceSet; } }
    #endregion

        /// <summary>
        /// Leaves every field untouched when the tag is not "InstanceConfig". Child tags other than
        /// the four sections are skipped. A section that appears twice replaces the object built
        /// from the earlier one, because each branch assigns rather than merges.
        /// </summary>
        public override void Load(SecurityElement element)
        {
            if (element.Tag != "InstanceConfig")
            {
                return;
            }
            // The field's current value is passed as the second argument of each parse call, a
            // pattern used for every attribute in this file.
            masterPayDuration = StrParser.ParseDecInt(element.Attribute("MasterPayDuration"), masterPayDuration);
            if (element.Children != null)
            {
                foreach (SecurityElement subEle in element.Children)
                {
                    if (subEle.Tag == "TitleSet")
                    {
                        titleSet = TitleSet.Load(subEle);
                    }
                    else if (subEle.Tag == "InstanceSet")
                    {
                        instanceSet = InstanceSet.Load(subEle);
                    }
                    else if (subEle.Tag == "DungeonNameSet")
                    {
                        dungeonNameSet = DungeonNameSet.Load(subEle);
                    }
                    else if (subEle.Tag == "ZoneNameSet")
                    {
                        zoneNameSet = ZoneNameSet.Load(subEle);
                    }
                }
            }
        }

    #region internal class
        public class DungeonNameSet
        {
            public class DungeonName
            {
                int id;
                public int ID { get { return id; } }

                string name = string.Empty;
                public string Name { get { return name; } }

                public static DungeonName Load(SecurityElement element)
                {
                    DungeonName dungeon = new DungeonName();
                    // IDs here are read with the hex parser, while counts and levels elsewhere use
                    // the decimal one.
                    dungeon.id = StrParser.ParseHexInt(element.Attribute("id"), dungeon.id);
                    dungeon.name = StrParser.ParseStr(element.Attribute("name"), dungeon.name);
                    return dungeon;
                }
            }

            List<DungeonName> dungeonNameList = new List<DungeonName>();
            public List<DungeonName> dungeonNameListProp { get { return dungeonNameList; } }

            public int GetDungeonNameCount()
            {
                return dungeonNameList.Count;
            }

            /// <summary>
            /// Returns null once index reaches the count; the index is the position in document
            /// order, not the ID.
            /// </summary>
            public DungeonName GetDungeonNameByIndex(int index)
            {
                if (index >= GetDungeonNameCount())
                    return null;
                return dungeonNameList[index];
            }

            /// <summary>
            /// Linear search in list order, so if two entries share an ID the earlier one in the
            /// document is returned.
            /// </summary>
            public DungeonName GetDungeonNameByID(int id)
            {
                foreach (DungeonName dungeon in dungeonNameList)
                {
                    if (dungeon.ID == id)
                        return dungeon;
                }
                return null;
            }
           
            /// <summary>
            /// Every child element becomes a DungeonName whatever its tag, so the list matches the
            /// children one for one and keeps their order.
            /// </summary>
            public static DungeonNameSet Load(SecurityElement element)
            {
                DungeonNameSet dungeon = new DungeonNameSet();
                if (element.Children != null)
                {
                    foreach (SecurityElement subEle in element.Children)
                    {
                        DungeonName dungeonName = DungeonName.Load(subEle);
                        dungeon.dungeonNameList.Add(dungeonName);
                    }
                }
                return dungeon;
            }
        }

        public class ZoneNameSet
        {
            public class ZoneName
            {
                int id;
                public int ID { get { return id; } }

                string name = string.Empty;
                public string Name { get { return name; } }

                public static ZoneName Load(SecurityElement element)
                {
                    ZoneName zone = new ZoneName();
                    zone.id = StrParser.ParseHexInt(element.Attribute("id"), zone.id);
                    zone.name = StrParser.ParseStr(element.Attribute("name"), zone.name);
                    return zone;
                }
            }

            List<ZoneName> zoneNameList = new List<ZoneName>();
            public List<ZoneName> zoneNameListProp { get { return zoneNameList; } }

            public int GetZoneNameCount()
            {
                return zoneNameList.Count;
            }

            /// <summary>
            /// Null once index reaches the count; otherwise the entry at that position in document
            /// order.
            /// </summary>
            public ZoneName GetZoneNameByIndex(int index)
            {
                if (index >= GetZoneNameCount())
                    return null;
                return zoneNameList[index];
            }

            /// <summary>
            /// First match in list order wins when IDs repeat; null when none match.
            /// </summary>
            public ZoneName GetZoneNameByID(int id)
            {
                foreach (ZoneName zone in zoneNameList)
                {
                    if (zone.ID == id)
                        return zone;
                }
                return null;
            }

            /// <summary>
            /// Each child is loaded as a ZoneName regardless of its tag and appended in document
            /// order.
            /// </summary>
            public static ZoneNameSet Load(SecurityElement element)
            {
                ZoneNameSet dungeon = new ZoneNameSet();
                if (element.Children != null)
                {
                    foreach (SecurityElement subEle in element.Children)
                    {
                        ZoneName zoneName = ZoneName.Load(subEle);
                        dungeon.zoneNameList.Add(zoneName);
                    }
                }
                return dungeon;
            }
            
        }

        public class TitleSet
        {
            public class Title
            {
                int id;
                public int ID { get { return id; } }

                string text = string.Empty;
                public string Text { get { return text; } }

                public static Title Load(SecurityElement element)
                {
                    Title title = new Title();
                    title.id = StrParser.ParseHexInt(element.Attribute("id"), title.id);
                    title.text = StrParser.ParseStr(element.Attribute("text"), title.text);
                    return title;
                }
            }

            List<Title> titleList = new List<Title>();
            public List<Title> TitleListProp { get { return titleList; } }

            public int GetTitleCount()
            {
                return titleList.Count;
            }

            public Title GetTitleByIndex(int index)
            {
                if (index >= GetTitleCount())
                    return null;
                return titleList[index];
            }

            /// <summary>
            /// Linear scan; the earliest title with this ID is returned, or null.
            /// </summary>
            public Title GetTitleByTitleID(int id)
            {
                foreach (Title title in titleList)
                {
                    if (title.ID == id)
                        return title;
                }
                return null;
            }
            

            /// <summary>
            /// Each child becomes one Title, appended in the order the children appear.
            /// </summary>
            public static TitleSet Load(SecurityElement element)
            {
                TitleSet ts = new TitleSet();
                if (element.Children != null)
                {
                    foreach (SecurityElement subEle in element.Children)
                    {
                        Title title = Title.Load(subEle);
                        ts.titleList.Add(title);
                    }
                }
                return ts;
            }
        }

        public class InstanceSet
        {
            public class Instance
            {
                public class Level
                {
                    /// <summary>
                    /// Parsed as decimal from the "index" attribute; GetLevelByIndex uses list
                    /// position instead, so this value and the list position can differ.
                    /// </summary>
                    int index;
                    public int Index { get { return index; } }

                    int npcID;
                    public int NPCID { get { return npcID; } }

                    public class _NPCType : TypeNameContainer<_NPCType>
                    {
                        /// <summary>
                        /// Registers three of the four constants; Unknown (0) gets no name. The
                        /// &amp;= operator does not short-circuit, so every registration runs, and
                        /// the result is true only if all three returned true.
                        /// </summary>
                        public static bool Initialize()
                        {
                            bool ret = true;
                            ret &= RegisterType("Normal", Normal);
                            ret &= RegisterType("SmallBoss", SmallBoss);
                            ret &= RegisterType("BigBoss", BigBoss);
                            return ret;
                        }

                        public const int Unknown = 0;
                        public const int Normal = 1;
                        public const int SmallBoss = 2;
                        public const int BigBoss = 3;
                    }

                    int npcType;
                    public int NPCType { get { return npcType; } }

                    public static Level Load(SecurityElement element)
                    {
                        Level level = new Level();
                        level.index = StrParser.ParseDecInt(element.Attribute("index"), level.index);
                        level.npcID = StrParser.ParseHexInt(element.Attribute("NPCID"), level.npcID);
                        // Reads the NPC type by its registered name, not by number.
                        level.npcType = _NPCType.Parse(element.Attribute("NPCType"), level.npcType);
                        return level;
                    }
                }

                int instanceID;
                public int InstanceID { get { return instanceID; } }

                int zoneID;
                public int ZoneID { get { return zoneID; } }

                int prevInstanceID;
                public int PrevInstanceID { get { return prevInstanceID; } }

                int masterLevelMax;
                public int MasterLevelMax { get { return masterLevelMax; } }

                int sceneID;
                public int SceneID { get { return sceneID; } }

                int openLevel;
                public int OpenLevel { get { return openLevel; } }

                bool isHero;
                public bool IsHero { get { return isHero; } }

                /// <summary>
                /// Inclusive bound: with MasterLevelMax 30, level 30 gives true and 31 gives false.
                /// </summary>
                public bool isLevelCanBeOwner(int level)
                {
                    return level <= masterLevelMax;
                }

                string rewardText;
                public string RewardText { get { return rewardText; } }

                int masterPayCurrencyType;
                public int MasterPayCurrencyType { get { return masterPayCurrencyType; } }

                int masterPayCount;
                public int MasterPayCount { get { return masterPayCount; } }

                List<QuestConfig.Cost> costs = new List<QuestConfig.Cost>();
                public List<QuestConfig.Cost> Costs { get { return costs; } }

                /// <summary>
                /// Walks the tiers in list order and keeps the last one whose FromStep is not above
                /// times, stopping at the first tier that starts later. This needs the Cost
                /// children in ascending FromStep order in the document, because Load appends them
                /// unsorted. Example: tiers starting at 1, 5 and 10 with times 7 pick the tier
                /// starting at 5. When times is below the first tier's FromStep, null is returned.
                /// </summary>
                public QuestConfig.Cost GetCostSetting(int times)
                {
                    if (costs.Count == 0)
                        return null;
                    QuestConfig.Cost costSet = null;
                    foreach (QuestConfig.Cost itor in costs)
                    {
                        if (itor.FromStep > times)
                            break;
                        costSet = itor;
                    }
                    return costSet;
                }

                /// <summary>
                /// Cost grows linearly inside the chosen tier: base Count plus Increase for each
                /// step past the tier's FromStep. Example: a tier with FromStep 5, Count 20,
                /// Increase 2 and times 7 gives 20 + (7 - 5) * 2 = 24. With no tiers the cost is 0;
                /// otherwise callers pass times at or above the first tier's FromStep so a tier is
                /// found.
                /// </summary>
                public int GetCost(int times)
                {
                    if (costs.Count == 0)
                        return 0;
                    QuestConfig.Cost costSet = GetCostSetting(times);
                    return costSet.Count + (times - costSet.FromStep) * costSet.Increase;
                }

                List<Level> levels = new List<Level>();
                public List<Level> LevelList { get { return levels; } }

                public int GetLevelCount()
                {
                    return levels.Count;
                }

                /// <summary>
                /// Position-based lookup into the Level children in document order; null once index
                /// reaches the count.
                /// </summary>
                public Level GetLevelByIndex(int index)
                {
                    if (index >= GetLevelCount())
                        return null;
                    return levels[index];
                }

                public class FinishReward
                {
                    int titleID;
                    public int TitleID { get { return titleID; } }

                    int buffID;
                    public int BuffID { get { return buffID; } }
                    

                    /// <summary>
                    /// Note the differing attribute casing, "titleID" and "BuffID"; both are parsed
                    /// as hex.
                    /// </summary>
                    public static FinishReward Load(SecurityElement element)
                    {
                        FinishReward finish = new FinishReward();
                        finish.titleID = StrParser.ParseHexInt(element.Attribute("titleID"), finish.titleID);
                        finish.buffID = StrParser.ParseHexInt(element.Attribute("BuffID"), finish.buffID);
                        return finish;
                    }
                }

                public class RewardSet
                {   
                    //随机获得奖励数量
                    int minCount;
                    public int MinCount{ get { return minCount; } }
                    int maxCount;
                    public int MaxCount { get { return maxCount; } }
                    //奖励列表
                    List<QuestConfig.Reward> rewards = new List<QuestConfig.Reward>();
                    public List<QuestConfig.Reward> RewardList { get { return rewards; } }

                    public int GetRewardCount()
                    {
                        return rewards.Count;
                    }

                    public QuestConfig.Reward GetRewardByIndex(int index)
                    {
                        if (index >= GetRewardCount())
                            return null;
                        return rewards[index];
                    }


                    /// <summary>
                    /// minCount and maxCount are decimal. Children are handed to
                    /// QuestConfig.Reward.Load whatever their tag, and any null result is dropped,
                    /// so the reward list can be shorter than the child count.
                    /// </summary>
                    public static RewardSet Load(SecurityElement element)
                    {
                        RewardSet rewardSet = new RewardSet();
                        rewardSet.minCount = StrParser.ParseDecInt(element.Attribute("minCount"), rewardSet.minCount);
                        rewardSet.maxCount = StrParser.ParseDecInt(element.Attribute("maxCount"), rewardSet.maxCount);
                        if (element.Children != null)
                        {
                            foreach (SecurityElement subEle in element.Children)
                            {
                                QuestConfig.Reward reward = QuestConfig.Reward.Load(subEle);
                                if (reward == null)
                                    continue;
                                rewardSet.rewards.Add(reward);
                            }
                        }

                        return rewardSet;
                    }
                }

                /// <summary>
                /// Default objects, kept when the instance has no FinishReward or RewardSet child;
                /// the default FinishReward therefore has TitleID 0.
                /// </summary>
                FinishReward finishReward = new FinishReward();
                public FinishReward FinishRewardProp { get { return finishReward; } }
                RewardSet rewardSet = new RewardSet();
                public RewardSet RewardSetProp { get { return rewardSet; } }

                /// <summary>
                /// Scalar attributes are read first, then children by tag. Cost and Level children
                /// accumulate in document order, while a repeated FinishReward or RewardSet
                /// replaces the earlier one. Unknown child tags are ignored.
                /// </summary>
                public static Instance Load(SecurityElement element)
                {
                    Instance instance = new Instance();
                    instance.instanceID = StrParser.ParseHexInt(element.Attribute("InstanceID"), instance.instanceID);
                    instance.zoneID = StrParser.ParseHexInt(element.Attribute("ZoneID"), instance.zoneID);
                    instance.prevInstanceID = StrParser.ParseHexInt(element.Attribute("PrevInstanceID"), instance.prevInstanceID);
                    instance.masterLevelMax = StrParser.ParseDecInt(element.Attribute("MasterLevelMax"), instance.masterLevelMax);
                    instance.sceneID = StrParser.ParseHexInt(element.Attribute("SceneID"), instance.sceneID);
                    instance.openLevel = StrParser.ParseDecInt(element.Attribute("OpenLevel"), instance.openLevel);
                    instance.isHero = StrParser.ParseBool(element.Attribute("IsHero"), instance.isHero);
                    // RewardText is given string.Empty as its second argument instead of the
                    // field's own value.
                    instance.rewardText = StrParser.ParseStr(element.Attribute("RewardText"), string.Empty);
                    // Currency type is read by its registered name through _CurrencyType.
                    instance.masterPayCurrencyType = _CurrencyType.Parse(element.Attribute("MasterPayCurrencyType"), instance.masterPayCurrencyType);
                    instance.masterPayCount = StrParser.ParseDecInt(element.Attribute("MasterPayCount"), instance.masterPayCount);
                    if (element.Children != null)
                    {
                        foreach (SecurityElement subEle in element.Children)
                        {
                            if (subEle.Tag == "Cost")
                            {
                                QuestConfig.Cost cost = QuestConfig.Cost.Load(subEle);
                                instance.costs.Add(cost);
                            }
                            else if (subEle.Tag == "Level")
                            {
                                Level level = Level.Load(subEle);
                                instance.levels.Add(level);
                            }
                            else if (subEle.Tag == "FinishReward")
                            {
                                instance.finishReward = FinishReward.Load(subEle);
                            }
                            else if (subEle.Tag == "RewardSet")
                            {
                                instance.rewardSet = RewardSet.Load(subEle);
                            }
                        }
                    }
                    return instance;
                }
            }

            List<Instance> InstanceList = new List<Instance>();
            public List<Instance> InstanceListProp { get { return InstanceList; } }
            /// <summary>
            /// Matches on the FinishReward title, so an instance without a FinishReward child
            /// carries TitleID 0 and can be returned for 0. The first match in list order wins.
            /// </summary>
            public Instance GetInstanceByTitleID(int titleID)
            {
                foreach (Instance ins in InstanceList)
                {
                    if (ins.FinishRewardProp.TitleID == titleID)
                        return ins;
                }
                return null;
            }

            /// <summary>
            /// Returns the smallest InstanceID, not the first one in list order. Returns 0 for an
            /// empty set, the same value GetInstanceByInstanceID treats as no instance.
            /// </summary>
            public int GetFirstInstanceDungeonID()
            {
                if (InstanceList.Count == 0)
                    return 0;
                int min = InstanceList[0].InstanceID;
                foreach (Instance instance in InstanceList)
                {
                    if (instance.InstanceID < min)
                        min = instance.InstanceID;
                }
                return min;
            }

            /// <summary>
            /// Adds the level counts of every predecessor reached through PrevInstanceID to
            /// levelIndex; the dungeon's own levels are not counted. Example: A has 3 levels and
            /// PrevInstanceID 0, B has 4 and points to A, and C points to B; GetTotalLevel(C, 2)
            /// gives 4 + 3 + 2 = 9. An unknown dungeonID gives 0.
            /// </summary>
            public int GetTotalLevel(int dungeonID, int levelIndex)
            {
                Instance dungeon = GetInstanceByInstanceID(dungeonID);
                if (dungeon == null)
                    return 0;
                Instance tempDungeon = dungeon;
                int totalIndex = 0;
                do 
                {
                    // The walk ends when PrevInstanceID is 0 or names no loaded instance, because
                    // the lookup then returns null.
                    Instance prevDungeon = GetInstanceByInstanceID(tempDungeon.PrevInstanceID);
                    if (prevDungeon == null)
                        break;
                    totalIndex += prevDungeon.LevelList.Count;
                    tempDungeon = prevDungeon;
                } while (true);
                totalIndex += levelIndex;
                return totalIndex;
            }

            /// <summary>
            /// Requires dungeonID to exist and levelIndex to lie within that instance's level list;
            /// the index is a list position.
            /// </summary>
            public int GetNPCIDByDungeonIdAndLevelIndex(int dungeonID, int levelIndex)
            {
                Instance dungeon = GetInstanceByInstanceID(dungeonID);
                return dungeon.GetLevelByIndex(levelIndex).NPCID;
            }

            public int GetInstanceCount()
            {
                return InstanceList.Count;
            }

            public Instance GetInstanceByIndex(int index)
            {
                if (index >= GetInstanceCount())
                    return null;
                return InstanceList[index];
            }

            /// <summary>
            /// ID 0 short-circuits to null; GetTotalLevel relies on this to end its chain walk at
            /// an instance whose PrevInstanceID is 0.
            /// </summary>
            public Instance GetInstanceByInstanceID(int id)
            {
                if (id == 0)
                    return null;
                foreach (Instance itor in InstanceList)
                {
                    if (itor.InstanceID == id)
                        return itor;
                }
                return null;
            }

            /// <summary>
            /// Distinct zone IDs among instances with the given hero flag, kept in first-seen
            /// order. Contains makes this quadratic in the number of instances.
            /// </summary>
            public List<int> GetAllZoneIDList(bool isHero)
            {
                List<int> zoneList = new List<int>();
                foreach (Instance itor in InstanceList)
                {
                    if (itor.IsHero == isHero)
                    {
                        if (zoneList.Contains(itor.ZoneID) == false)
                        {
                            zoneList.Add(itor.ZoneID);
                        }
                    }
                }
                return zoneList;
            }

            /// <summary>
            /// Keeps list order; returns an empty list, not null, when nothing matches.
            /// </summary>
            public List<Instance> GetAllInstanceByZoneID(int zoneID, bool isHero)
            {
                List<Instance> retInstanceList = new List<Instance>();
                foreach(Instance itor in InstanceList)
                {
                    if (itor.ZoneID == zoneID && itor.IsHero == isHero)
                    {
                        retInstanceList.Add(itor);
                    }
                }
                return retInstanceList;
            }

            /// <summary>
            /// Every child is parsed as an Instance regardless of tag and appended in document
            /// order.
            /// </summary>
            public static InstanceSet Load(SecurityElement element)
            {
                InstanceSet dungeon = new InstanceSet();
                if (element.Children != null)
                {
                    foreach (SecurityElement subEle in element.Children)
                    {
                        Instance instance = Instance.Load(subEle);
                        dungeon.InstanceList.Add(instance);
                    }
                }
                return dungeon;
            }
        }
        #endregion
    }
}
