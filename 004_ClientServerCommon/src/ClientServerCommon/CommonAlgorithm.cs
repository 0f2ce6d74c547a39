/*
 * Computes the game's shared random rolls and numeric formulas: weighted skill, reward and
 * follower-work picks, combat rewards from battle power or NPC settings, follower work income
 * pools, and avatar attribute totals and battle power. Each nested generator builds, in its
 * constructor, either a list of weight/result pairs or a single roll from ConfigDatabase tables.
 * One method then walks the cumulative weights against that roll, and public static methods wrap
 * each generator in a construct-then-call pair. The static System.Random `randomer` is shared by
 * the static methods and the reward and player-skill generators, while SkillNumberGenerator keeps
 * its rate tables in static dictionaries rebuilt on each construction. Attribute methods add into
 * a caller-owned dictionary passed by ref, and CalculateBattlePower runs CalculateAvatarAttribute
 * first, then layers each weapon slot onto a fresh dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace ClientServerCommon
{
    public class CommonAlgorithm
    {
        /// <summary>
        /// Weighted picker whose weights are fractions of 1; each fraction is scaled by totalValue
        /// before being compared with a roll taken from the supplied SyncRandomer.
        /// </summary>
        public class ValueRandomer
        {
            private SyncRandomer randomer;
            /// <summary>
            /// Pairs of (weight fraction, result), scanned in insertion order, so the order of
            /// AddValue calls decides which result owns which slice of the roll range.
            /// </summary>
            List<KeyValuePair<float, int>> values = new List<KeyValuePair<float, int>>();
            /// <summary>
            /// Upper bound passed to the SyncRandomer roll and the scale applied to the cumulative
            /// weights; callers in this file set it to 1000 explicitly.
            /// </summary>
            private int totalValue = 1000;

            public ValueRandomer(SyncRandomer randomer)
            {
                this.randomer = randomer;
            }

            public void SetTotalValue(int totalValue)
            {
                this.totalValue = totalValue;
            }

            public void Clear()
            {
                values.Clear();
            }

            public void AddValue(float value, int data)
            {
                values.Add(new KeyValuePair<float, int>(value, data));
            }

            /// <summary>
            /// Returns the result of the first entry whose cumulative weight times totalValue is
            /// strictly above the roll. With weights 0.5, 0.25, 0.25 and totalValue 1000, the
            /// boundaries are 500, 750 and 1000, so a roll of 600 picks the second entry. A
            /// zero-weight entry never wins because its boundary equals the previous one, which the
            /// roll already reached. When the roll is at or above the full scaled sum, including an
            /// empty list or weights summing below 1, the method returns -1.
            /// </summary>
            public int Random(out int usingSeedIdx)
            {
                float value = randomer.Next(totalValue, out usingSeedIdx);
                float sumValue = 0f;
                foreach (KeyValuePair<float, int> v in values)
                {
                    sumValue += v.Key;
                    if (value < sumValue * totalValue)
                        return v.Value;
                }
                return -1;
            }
        }

        /// <summary>
        /// Turns every configured skill into a selection rate from its level weight and rarity,
        /// removes skills that do not fit the weapon type while spreading their share over the
        /// rest, and then draws skill IDs from those rates. Because the constructor fills the
        /// tables in a fixed order, each step can rely on sums computed by the one before.
        /// </summary>
        private class SkillNumberGenerator
        {
            /// <summary>
            /// Static maps shared by every instance: each constructor clears and rebuilds them, so
            /// the maps always hold the data of the most recently constructed generator.
            /// </summary>
            static Dictionary<int, float> Skill_Level_Value_Map = new Dictionary<int, float>();
            static Dictionary<int, float> Skill_ID_Value_Map = new Dictionary<int, float>();
            static Dictionary<int, float> Skill_ID_RareRate_Map = new Dictionary<int, float>();
            static Dictionary<int, float> Skill_ID_NormalRate_Map = new Dictionary<int, float>();
            static Dictionary<int, float> Skill_ID_Rate_Map = new Dictionary<int, float>();
            private ISkillDataRetriever dataRetriever;
            private int weaponType;
            private SyncRandomer randomer;
            /// <summary>
            /// Sum of every level weight in Skill_ID_Value_Map; getRateFirst divides by it, so
            /// initSkill_ID_Value_Map must run before any rate is computed.
            /// </summary>
            private float skillValueSum = 0;
            /// <summary>
            /// Sum of all rare-skill rates; getRateNormalFinal reads it, so initAllRareSkillRate
            /// must finish before initAllNormalSkillRate starts.
            /// </summary>
            private float rareSkillRateSum = 0;

            public SkillNumberGenerator(SyncRandomer randomer, ISkillDataRetriever dataRetriever, int weaponType)
            {
                this.dataRetriever = dataRetriever;
                this.randomer = randomer;
                this.weaponType = weaponType;
                // Clearing first is required because the init methods use Dictionary.Add, which
                // throws on a key left over from an earlier construction.
                ClearAllMap();
                this.initSkill_Level_Value_Map();
                this.initSkill_ID_Value_Map();
                this.initAllRareSkillRate();
                this.initAllNormalSkillRate();
                this.initAllSkillRate();
                // Runs last, because it needs the merged Skill_ID_Rate_Map that initAllSkillRate
                // builds just before it.
                this.processInvalidSkill();
            }

            /// <summary>
            /// Level-to-weight table that drops from 31 at level 1 to 1 at level 10, so lower-level
            /// skills get larger shares. A skill level outside 1..10 makes the lookup in
            /// initSkill_ID_Value_Map throw KeyNotFoundException.
            /// </summary>
            private void initSkill_Level_Value_Map()
            {
                Skill_Level_Value_Map[1] = 31;
                Skill_Level_Value_Map[2] = 30;
                Skill_Level_Value_Map[3] = 29;
                Skill_Level_Value_Map[4] = 23.5f;
                Skill_Level_Value_Map[5] = 16;
                Skill_Level_Value_Map[6] = 14;
                Skill_Level_Value_Map[7] = 7;
                Skill_Level_Value_Map[8] = 3.67f;
                Skill_Level_Value_Map[9] = 1.95f;
                Skill_Level_Value_Map[10] = 1f;
            }

            private void ClearAllMap()
            {
                Skill_Level_Value_Map.Clear();
                Skill_ID_NormalRate_Map.Clear();
                Skill_ID_RareRate_Map.Clear();
                Skill_ID_Value_Map.Clear();
                Skill_ID_Rate_Map.Clear();
            }

            /// <summary>
            /// Splits the merged rates into skills usable with weaponType (WeapontType 0 or equal)
            /// and the rest, then hands the removed total to the kept skills in proportion to their
            /// own rates, so the overall sum stays the same. Example: kept A 0.2 and B 0.6, removed
            /// 0.2; A becomes 0.2 + 0.2/0.8*0.2 = 0.25 and B becomes 0.6 + 0.6/0.8*0.2 = 0.75,
            /// giving 1.0 as before.
            /// </summary>
            private void processInvalidSkill()
            {
                Dictionary<int, float> validRateMap = new Dictionary<int, float>();
                Dictionary<int, float> inValidRateMap = new Dictionary<int, float>();

                foreach (KeyValuePair<int, float> kmp in Skill_ID_Rate_Map)
                {
                    CombatTurn skill = ConfigDatabase.actionConfig.GetCombatTurnByID(kmp.Key);
                    if (skill.WeapontType != 0 && skill.WeapontType != weaponType)
                    {
                        inValidRateMap.Add(kmp.Key, kmp.Value);
                    }
                    else
                    {
                        validRateMap.Add(kmp.Key, kmp.Value);
                    }
                }

                float totalInvalidValue = 0;
                foreach (float value in inValidRateMap.Values)
                {
                    totalInvalidValue += value;
                }

                float totalValidValue = 0;
                foreach (float value in validRateMap.Values)
                {
                    totalValidValue += value;
                }

                // After this rebuild the map holds only weapon-compatible skill IDs, so
                // getNewSkillID can never draw a removed skill.
                Skill_ID_Rate_Map.Clear();
                foreach (KeyValuePair<int, float> kmp in validRateMap)
                {
                    float finalrate = kmp.Value + kmp.Value / totalValidValue * totalInvalidValue;
                    Skill_ID_Rate_Map[kmp.Key] = finalrate;
                }
            }

            /// <summary>
            /// Gives every configured skill the level weight for the level reported by
            /// dataRetriever, then totals those weights for getRateFirst.
            /// </summary>
            private void initSkill_ID_Value_Map()
            {
                for (int i = 0; i < ConfigDatabase.skillDescConfig.GetSkillCount(); i++)
                {
                    SkillDescConfig.SkillSetting skill = ConfigDatabase.skillDescConfig.GetSkillByIndex(i);
                    Skill_ID_Value_Map.Add(skill.ID, Skill_Level_Value_Map[dataRetriever.GetSkillLevel(skill.ID)]);
                }

                skillValueSum = 0;
                foreach (float v in Skill_ID_Value_Map.Values)
                {
                    skillValueSum += v;
                }
            }

            /// <summary>
            /// Only skills whose CombatTurn Rarity is 2 get a rare rate here; the sum is taken
            /// after the loop so it covers every rare skill.
            /// </summary>
            private void initAllRareSkillRate()
            {
                for (int i = 0; i < ConfigDatabase.skillDescConfig.GetSkillCount(); i++)
                {
                    SkillDescConfig.SkillSetting skill = ConfigDatabase.skillDescConfig.GetSkillByIndex(i);
                    CombatTurn skillConfig = ConfigDatabase.actionConfig.GetCombatTurnByID(skill.ID);
                    if (skillConfig.Rarity == 2)
                    {
                        Skill_ID_RareRate_Map.Add(skill.ID, getRateRareFinal(skill.ID));
                    }
                }

                rareSkillRateSum = 0;
                foreach (float v in Skill_ID_RareRate_Map.Values)
                {
                    rareSkillRateSum += v;
                }
            }

            /// <summary>
            /// Only Rarity 0 skills get a normal rate; skills of any other rarity get no entry in
            /// either map and so can never be drawn.
            /// </summary>
            private void initAllNormalSkillRate()
            {
                for (int i = 0; i < ConfigDatabase.skillDescConfig.GetSkillCount(); i++)
                {
                    SkillDescConfig.SkillSetting skill = ConfigDatabase.skillDescConfig.GetSkillByIndex(i);
                    CombatTurn skillConfig = ConfigDatabase.actionConfig.GetCombatTurnByID(skill.ID);
                    if (skillConfig.Rarity == 0)
                    {
                        Skill_ID_NormalRate_Map.Add(skill.ID, getRateNormalFinal(skill.ID));
                    }
                }
            }

            /// <summary>
            /// Merges rare and normal rates into one map; the two rarity tests cannot match the
            /// same skill, so Add never sees a duplicate ID.
            /// </summary>
            private void initAllSkillRate()
            {
                foreach (KeyValuePair<int, float> kmp in Skill_ID_RareRate_Map)
                {
                    Skill_ID_Rate_Map.Add(kmp.Key, kmp.Value);
                }
                foreach (KeyValuePair<int, float> kmp in Skill_ID_NormalRate_Map)
                {
                    Skill_ID_Rate_Map.Add(kmp.Key, kmp.Value);
                }
            }

            /// <summary>
            /// A skill's share of the total level weight. With a weight of 31 out of a total of
            /// 310, the share is 0.1.
            /// </summary>
            private float getRateFirst(int r)
            {
                float rateValue = Skill_ID_Value_Map[r] / skillValueSum;

                return rateValue;
            }

            private float getRateRareFinal(int r)
            {
                // Scales the share by 115/690; a share of 0.06 becomes 0.01.
                return getRateFirst(r) * 115 / 690;
            }

            private float getRateNormalFinal(int r)
            {
                // Adds the same amount, rareSkillRateSum * 575/1610, to every normal skill's
                // share. A rare sum of 0.0322 adds 0.0115 to each one.
                return getRateFirst(r) + rareSkillRateSum * 575 / 1610;
            }

            /// <summary>
            /// 随机出要从几个技能包随机出新技能
            /// </summary>
            private int getNewSkillCount(int currentSkillCount, bool exeedCurrentCount)
            {
                // Builds a table of how many skills to draw, keyed by currentSkillCount and
                // exeedCurrentCount, with a roll range of 1000. For a currentSkillCount other than
                // 1, 2 or 3 no entries are added, so Random returns -1 and GetAllNewSkills draws
                // nothing.
                ValueRandomer randomer = new ValueRandomer(this.randomer);
                randomer.SetTotalValue(1000);
                randomer.Clear();

                // When exeedCurrentCount is set, the table leans toward 3 new skills, for example
                // 3 or 2 with equal odds when the current count is 2. When it is not set, the
                // table leans toward fewer, for example always 1 when the current count is 1.
                if (exeedCurrentCount)
                {
                    if (currentSkillCount == 3)
                    {
                        randomer.AddValue(1.0f, 3);
                        randomer.AddValue(0.0f, 2);
                        randomer.AddValue(0.0f, 1);
                    }
                    else if (currentSkillCount == 2)
                    {
                        randomer.AddValue(0.5f, 3);
                        randomer.AddValue(0.5f, 2);
                        randomer.AddValue(0.0f, 1);
                    }
                    else if (currentSkillCount == 1)
                    {
                        randomer.AddValue(0.5f, 3);
                        randomer.AddValue(0.25f, 2);
                        randomer.AddValue(0.25f, 1);
                    }
                }
                else
                {
                    if (currentSkillCount == 3)
                    {
                        randomer.AddValue(0.5f, 3);
                        randomer.AddValue(0.25f, 2);
                        randomer.AddValue(0.25f, 1);
                    }
                    else if (currentSkillCount == 2)
                    {
                        randomer.AddValue(0.0f, 3);
                        randomer.AddValue(0.5f, 2);
                        randomer.AddValue(0.5f, 1);
                    }
                    else if (currentSkillCount == 1)
                    {
                        randomer.AddValue(0.0f, 3);
                        randomer.AddValue(0.0f, 2);
                        randomer.AddValue(1.0f, 1);
                    }
                }

                int usingSeedIdx = 0;
                return randomer.Random(out usingSeedIdx);
            }
            /// <summary>
            /// 随机出技能包中的新技能ID
            /// </summary>
            private int getNewSkillID(List<int> exceptSkillList)
            {
                // Refills the picker from Skill_ID_Rate_Map on each pass and redraws until it gets
                // an ID not in exceptSkillList. A -1 result is logged but not filtered, so it is
                // returned unless the exclusion list holds -1.
                ValueRandomer randomer = new ValueRandomer(this.randomer);
                randomer.SetTotalValue(1000);

                while (true)
                {
                    randomer.Clear();
                    foreach (KeyValuePair<int, float> kmp in Skill_ID_Rate_Map)
                    {
                        randomer.AddValue(kmp.Value, kmp.Key);
                    }
                    int usingSeedIdx = 0;
                    int data = randomer.Random(out usingSeedIdx);
                    if (data == -1)
                    {
                        Debug.LogError("getNewSkillID data == -1");
                    }

                    if (!exceptSkillList.Contains(data))
                    {
                        return data;
                    }
                }
            }

            /// <summary>
            /// Draws the number of skills first, then one ID at a time, passing the growing result
            /// list as the exclusion list so that no ID appears twice.
            /// </summary>
            public List<int> GetAllNewSkills(int currentSkillCount, bool exeedCurrentCount)
            {
                List<int> resultSkillList = new List<int>();

                int newSkillCount = getNewSkillCount(currentSkillCount, exeedCurrentCount);
                for (int i = 0; i < newSkillCount; i++)
                {

                    int r = getNewSkillID(resultSkillList);
                    resultSkillList.Add(r);

                }
                return resultSkillList;
            }

        }

        /// <summary>
        /// Picks a follower work duration from one of three configured tiers, A, B or C, using a
        /// System.Random seeded by the caller.
        /// </summary>
        private class FollowerWorkDurationGenerator
        {
            float total;
            float rateA;
            float rateB;
            float rateC;
            float nextFloat;
            System.Random random;

            public FollowerWorkDurationGenerator(int followerLevel, int randomSeed)
            {
                // The level terms are multiplied by 0, so total = max(2,1) + 1 + max(-5,1) = 4,
                // which gives rateA 0.5, rateB 0.25 and rateC 0.25 for every level.
                total = Math.Max(0 * followerLevel + 2, 1) + 1 + Math.Max(0 * followerLevel - 5, 1);
                rateA = Math.Max(0 * followerLevel + 2, 1) / total;
                rateB = 1.0f / total;
                rateC = Math.Max(0 * followerLevel - 5, 1) / total;

                // A fixed seed makes the tier roll and the index roll repeatable for the same
                // randomSeed within one runtime.
                random = new System.Random(randomSeed);
                // The tier roll is taken once, here; GetFollowerWorkDuration then takes the next
                // value from the same generator to pick an entry inside the chosen tier.
                nextFloat = (float)random.NextDouble();
            }

            public long GetFollowerWorkDuration()
            {
                // When the work settings are not valid, the method returns a fixed 600000 and
                // never touches the tier tables.
                if (!ConfigDatabase.followerConfig.IsWorkSettingValid())
                {
                    return 600000;
                }

                // With the rates above, a roll below 0.5 picks tier A, a roll below 0.75 picks
                // tier B, and anything else picks tier C. Random.Next(count) then selects a
                // uniform index within that tier.
                if (nextFloat < rateA)
                {
                    return ConfigDatabase.followerConfig.GetWorkSettingAByIndex(random.Next(ConfigDatabase.followerConfig.GetWorkSettingACount())).WorkTime;
                }
                else if (nextFloat < rateA + rateB)
                {
                    return ConfigDatabase.followerConfig.GetWorkSettingBByIndex(random.Next(ConfigDatabase.followerConfig.GetWorkSettingBCount())).WorkTime;
                }
                else
                {
                    return ConfigDatabase.followerConfig.GetWorkSettingCByIndex(random.Next(ConfigDatabase.followerConfig.GetWorkSettingCCount())).WorkTime;
                }
            }
        }

        /// <summary>
        /// Chooses a guild monster reward by walking cumulative NormalProbability values against a
        /// single integer roll from 0 to 99.
        /// </summary>
        private class GuildMonsterRewardGenerator
        {
            int next;
            List<KeyValuePair<float, QuestConfig.Reward>> values = new List<KeyValuePair<float, QuestConfig.Reward>>();

            public GuildMonsterRewardGenerator(DungeonConfig.InstanceSet.Instance.RewardSet rewards)
            {
                values.Clear();
                foreach (QuestConfig.Reward reward in rewards.RewardList)
                {
                    values.Add(new KeyValuePair<float, QuestConfig.Reward>(reward.NormalProbability, reward));
                }
                // The nested class reads the outer static randomer, so this roll shares the
                // generator used by the other static methods.
                next = randomer.Next(100);
            }

            /// <summary>
            /// Returns the first reward whose running probability sum is strictly above the roll.
            /// With 30, 50 and 20 and a roll of 45, the second reward wins. The method returns null
            /// when the sum never exceeds the roll.
            /// </summary>
            public QuestConfig.Reward GetGuildMonsterReward()
            {
                float sum = 0f;
                foreach (KeyValuePair<float, QuestConfig.Reward> kmp in values)
                {
                    sum += kmp.Key;
                    if (sum > next)
                    {
                        return kmp.Value;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// Builds the dungeon reward candidates for one level and rolls 0 to 99 once, so
        /// GetDungeonReward and GetDungeonRewardAverageRate on the same instance read the same
        /// roll.
        /// </summary>
        private class DungeonRewardGenerator
        {
            int next;
            List<KeyValuePair<float, QuestConfig.Reward>> values = new List<KeyValuePair<float, QuestConfig.Reward>>();

            public DungeonRewardGenerator(DungeonConfig.InstanceSet.Instance ins, int levelIndex, int avatarSexType)
            {
                DungeonConfig.InstanceSet.Instance.Level level = ins.GetLevelByIndex(levelIndex);
                DungeonConfig.InstanceSet.Instance.RewardSet rewards = ins.RewardSetProp;

                values.Clear();
                foreach (QuestConfig.Reward reward in rewards.RewardList)
                {
                    // A facade item is kept only if its AvatarResType is 15 or matches
                    // avatarSexType; every other reward type skips this filter.
                    if (reward.Type == 3 && IDSeg.IsFacade(reward.ItemID))
                    {
                        int itemId = reward.ItemID;
                        FacadeConfig.Facade facade = ConfigDatabase.facadeConfig.GetFacadeByID(itemId);
                        int avatarResType = facade.AvatarResType;
                        if (avatarResType != 15 && avatarSexType != avatarResType)
                        {
                            continue;
                        }
                    }

                    // NPCType 1, 2 and 3 select the normal, small-boss or big-boss probability
                    // column. Any other NPCType adds nothing, so both getters then return null.
                    if (level.NPCType == 1)
                    {
                        values.Add(new KeyValuePair<float, QuestConfig.Reward>(reward.NormalProbability, reward));
                    }
                    else if (level.NPCType == 2)
                    {
                        values.Add(new KeyValuePair<float, QuestConfig.Reward>(reward.SmallBossProbability, reward));
                    }
                    else if (level.NPCType == 3)
                    {
                        values.Add(new KeyValuePair<float, QuestConfig.Reward>(reward.BigBossProbability, reward));
                    }
                }
                next = randomer.Next(100);
            }
            public QuestConfig.Reward GetDungeonRewardAverageRate()
            {

                float sum = 0f;
                // Ignores the configured weights and gives every candidate an equal share of 100.
                // With 4 candidates the boundaries are 25, 50, 75 and 100, so a roll of 60 picks
                // the third. An empty list gives an infinite share, but the loop never runs and
                // the method returns null.
                float averRate = 100f / values.Count;
                foreach (KeyValuePair<float, QuestConfig.Reward> kmp in values)
                {
                    sum += averRate;
                    if (sum > next)
                    {
                        return kmp.Value;
                    }
                }
                return null;
            }
            /// <summary>
            /// Uses the configured probability column chosen in the constructor: the first reward
            /// whose running sum is strictly above the roll wins, and the method returns null if
            /// the sum never passes it.
            /// </summary>
            public QuestConfig.Reward GetDungeonReward()
            {
                float sum = 0f;
                foreach (KeyValuePair<float, QuestConfig.Reward> kmp in values)
                {
                    sum += kmp.Key;
                    if (sum > next)
                    {
                        return kmp.Value;
                    }
                }
                return null;
            }
        }


        /// <summary>
        /// Picks one player skill uniformly from all skills that are neither in exceptSkills nor
        /// guild skills.
        /// </summary>
        private class RandomPlayerSkillGenerator
        {
            float next;
            List<KeyValuePair<float, int>> values = new List<KeyValuePair<float, int>>();

            public RandomPlayerSkillGenerator(IntList exceptSkills)
            {
                List<int> allSkills = new List<int>();
                foreach (int skill in ConfigDatabase.actionConfig.GetAllPlayerSkillIDs())
                {
                    if (!exceptSkills.Contains(skill) && !ConfigDatabase.guildConfig.GuildSkillSetProp.hasGuildSkill(skill))
                    {
                        allSkills.Add(skill);
                    }
                }

                // Each remaining skill gets an equal 1/n share. With no remaining skills the share
                // is infinite, but the list stays empty and GetRandomPlayerSkill returns 0.
                float rate = 1f / allSkills.Count;

                values.Clear();
                foreach (int skill in allSkills)
                {
                    values.Add(new KeyValuePair<float, int>(rate, skill));
                }
                // The roll is a double from 0 to 1, so with 4 skills a roll of 0.6 passes the
                // boundaries 0.25 and 0.5 and picks the third skill.
                next = (float)randomer.NextDouble();
            }

            public int GetRandomPlayerSkill()
            {
                float sum = 0f;
                foreach (KeyValuePair<float, int> kmp in values)
                {
                    sum += kmp.Key;
                    if (sum > next)
                    {
                        return kmp.Value;
                    }
                }
                return 0;
            }
        }




        /// <summary>
        /// Seeded with the millisecond part of the current UTC time, so only 1000 distinct seeds
        /// are possible.
        /// </summary>
        public static System.Random randomer = new System.Random(DateTime.UtcNow.Millisecond);
        /// <summary>
        /// Convenience overload that converts battlePower to double and discards the lose, drop and
        /// skill-stone outputs.
        /// </summary>
        public static bool CalculateRewardByBattlePower(float battlePower, out int winExp, out int winGold)
        {
            int loseExp, droppedGold, loseGold, winSkillStone, loseSkillStone, droppedSkillStone;
            return CalculateRewardByBattlePower((double)battlePower, out winExp, out loseExp, out winGold, out loseGold, out droppedGold, out winSkillStone, out loseSkillStone, out droppedSkillStone);
        }

        /// <summary>
        /// Interpolates win rewards linearly between the level that matches battlePower and the
        /// next level. Example: current BP 1000 with WinExp 100, next BP 2000 with WinExp 200, and
        /// battlePower 1500 give rate 0.5 and winExp 150, truncated by the int cast. At the last
        /// level the flat values of that level are used. Lose and drop amounts are always fractions
        /// of the win values, using the current level's factors. The method returns false, with
        /// every output left at 0, when no level matches.
        /// </summary>
        public static bool CalculateRewardByBattlePower(double battlePower, out int winExp, out int loseExp, out int winGold, out int loseGold, out int droppedGold, out int winSkillStone, out int loseSkillStone, out int droppedSkillStone)
        {
            winExp = 0;
            loseExp = 0;
            winGold = 0;
            loseGold = 0;
            droppedGold = 0;
            winSkillStone = 0;
            loseSkillStone = 0;
            droppedSkillStone = 0;

            LevelConfig.LevelData currentLevel = ConfigDatabase.levelConfig.GetLevelDataByBattlePower(battlePower);
            if (currentLevel == null)
            {
                return false;
            }

            LevelConfig.LevelData nextLevel = ConfigDatabase.levelConfig.GetLevelData(currentLevel.Level + 1);
            if (nextLevel != null)
            {
                double rate = (battlePower - currentLevel.BaseAttribute.BP) / (nextLevel.BaseAttribute.BP - currentLevel.BaseAttribute.BP);
                winExp = (int)(currentLevel.CombatReward.WinExp + (nextLevel.CombatReward.WinExp - currentLevel.CombatReward.WinExp) * rate);
                winGold = (int)(currentLevel.CombatReward.WinGold + (nextLevel.CombatReward.WinGold - currentLevel.CombatReward.WinGold) * rate);
                winSkillStone = (int)(currentLevel.CombatReward.WinSkillStone + (nextLevel.CombatReward.WinSkillStone - currentLevel.CombatReward.WinSkillStone) * rate);
            }
            else
            {
                winExp = currentLevel.CombatReward.WinExp;
                winGold = currentLevel.CombatReward.WinGold;
                winSkillStone = currentLevel.CombatReward.WinSkillStone;
            }

            loseExp = (int)(winExp * currentLevel.CombatReward.LoseExpFactor);
            loseGold = (int)(winGold * currentLevel.CombatReward.LoseGoldFactor);
            droppedGold = (int)(winGold * currentLevel.CombatReward.DropGoldFactor);
            loseSkillStone = (int)(winSkillStone * currentLevel.CombatReward.LoseSkillStoneFactor);
            droppedSkillStone = (int)(winSkillStone * currentLevel.CombatReward.DropSkillStoneFactor);
            return true;
        }

        public static bool CalculateRewardByNpcID(int npcID, out int winExp, out int loseExp, out int winGold, out int loseGold, out int droppedGold, out int winSkillStone, out int loseSkillStone, out int droppedSkillStone)
        {
            winExp = 0;
            loseExp = 0;
            winGold = 0;
            loseGold = 0;
            droppedGold = 0;
            winSkillStone = 0;
            loseSkillStone = 0;
            droppedSkillStone = 0;

            NpcConfig.Npc npc = ConfigDatabase.npcConfig.GetNpcByID(npcID);
            if (npc == null)
            {
                return false;
            }

            LevelConfig.CombatRewardSetting rewardSetting = null;
            // The NPC's own reward settings are used when either WinExp or WinGold is nonzero.
            // That branch never sets winSkillStone, so all three skill-stone outputs come out as
            // 0.
            if (npc.CombatReward.WinExp != 0 || npc.CombatReward.WinGold != 0)
            {
                winExp = npc.CombatReward.WinExp;
                winGold = npc.CombatReward.WinGold;
                rewardSetting = npc.CombatReward;
            }
            else
            {
                // Otherwise the method falls back to the level data for the NPC's level, and
                // returns false when that level is not configured.
                LevelConfig.LevelData levelData = ConfigDatabase.levelConfig.GetLevelData(npc.Level);
                if (levelData == null)
                {
                    return false;
                }

                winExp = levelData.CombatReward.WinExp;
                winGold = levelData.CombatReward.WinGold;
                winSkillStone = levelData.CombatReward.WinSkillStone;
                rewardSetting = levelData.CombatReward;
            }

            loseExp = (int)(winExp * rewardSetting.LoseExpFactor);
            loseGold = (int)(winGold * rewardSetting.LoseGoldFactor);
            droppedGold = (int)(winGold * rewardSetting.DropGoldFactor);
            loseSkillStone = (int)(winSkillStone * rewardSetting.LoseSkillStoneFactor);
            droppedSkillStone = (int)(winSkillStone * rewardSetting.DropSkillStoneFactor);

            return true;
        }

        public static List<int> HelperCreateIntList()
        {
            return new List<int>();
        }

        /// <summary>
        /// Returns three values, one per weapon proficiency: heavy, light and remote. TrainingType
        /// 5 gives setting.Plus three times. In other cases each value is Random.Next over
        /// [min(Least, Plus+p), Plus+p) minus p, which yields a value from min(Least, Plus+p)-p up
        /// to Plus-1. With p 0, Least 2 and Plus 5 the result is 2, 3 or 4.
        /// </summary>
        public static List<int> GenerateRandomTrainingList(CharacterGrowthConfig.EquipmentProficientGrowth setting, int heavyWeaponProficient, int lightWeaponProficient, int remoteWeaponProficient)
        {
            List<int> rv = new List<int>();
            if (setting.TrainingType == 5)
            {
                rv.Add(setting.Plus);
                rv.Add(setting.Plus);
                rv.Add(setting.Plus);
            }
            else
            {
                rv.Add(randomer.Next(GetLeastWeaponSettingValue(setting.Least, setting.Plus + heavyWeaponProficient), setting.Plus + heavyWeaponProficient) - heavyWeaponProficient);
                rv.Add(randomer.Next(GetLeastWeaponSettingValue(setting.Least, setting.Plus + lightWeaponProficient), setting.Plus + lightWeaponProficient) - lightWeaponProficient);
                rv.Add(randomer.Next(GetLeastWeaponSettingValue(setting.Least, setting.Plus + remoteWeaponProficient), setting.Plus + remoteWeaponProficient) - remoteWeaponProficient);
            }
            return rv;
        }

        /// <summary>
        /// Keeps the lower bound at or below the upper bound so that Random.Next never receives min
        /// &gt; max, which would throw. When the bounds are equal, Next returns that bound and the
        /// training value equals Plus.
        /// </summary>
        private static int GetLeastWeaponSettingValue(int min, int max)
        {
            return min > max ? max : min;
        }

        //获得抽取到技能 (技能品质，武器类型，已经有的技能数量)
        public static List<int> generateRandomSkillIDList(int weaponQualityLevel, int weaponType, int lockedCount)
        {
            // The rolled count is raised to at least lockedCount + 1; a roll of 1 with 2 locked
            // skills becomes 3. This raise happens after generateSkillCount's slot cap, so the
            // final count can exceed SkillSlotCount.
            int skillCount = generateSkillCount(weaponQualityLevel);
            skillCount = Math.Max(lockedCount + 1, skillCount);
            return generateSkillIDList(skillCount, weaponType);
        }
        //根据武器品质,概率，获取技能数量
        private static int generateSkillCount(int weaponQualityLevel)
        {
            // Rolls 0 to 99 and subtracts each entry's Probability until the dice falls inside
            // one. With 60, 30 and 10 and a dice of 75, the first test fails, the dice becomes 15,
            // and 15 < 30 picks the second entry's SkillNumber. If no entry matches, the count is
            // 0. The result is then capped at the quality's SkillSlotCount.
            EquipmentConfig.QualitySetting setting = ConfigDatabase.equipmentConfig.GetQualitySettingByQualityLevel(weaponQualityLevel);

            int skillNumber = 0;
            int dice = randomer.Next(100);
            WeaponLotteryConfig.SkillSlotSetting skillSlotSetting = ConfigDatabase.weaponLotteryConfig.GetSkillSlotSettingByQuailty(setting.QualityType);
            for (int count = 0; count < skillSlotSetting.GetNumberCount(); count++)
            {
                if (dice < skillSlotSetting.GetNumber(count).Probability)
                {
                    skillNumber = skillSlotSetting.GetNumber(count).SkillNumber;
                    break;
                }
                dice -= skillSlotSetting.GetNumber(count).Probability;
            }
            if (skillNumber > setting.SkillSlotCount)
            {
                skillNumber = setting.SkillSlotCount;
            }
            return skillNumber;
        }

        //技能几率处理
        private static List<int> generateSkillIDList(int skillCount, int weaponType)
        {
            // Marks as invalid every skill whose WeapontType is neither 0 nor weaponType, and
            // every skill with SkillType 2. Each of the skillCount draws maps an index chosen by
            // skillState back to that skill's ID.
            List<int> skillList = new List<int>();

            StateCollector skillState = new StateCollector();
            skillState.Initialize(ConfigDatabase.actionConfig.GetSkillCount());
            for (int i = 0; i < ConfigDatabase.actionConfig.GetSkillCount(); i++)
            {
                CombatTurn skill = ConfigDatabase.actionConfig.GetSkillByIndex(i);
                if (skill.WeapontType != 0 && skill.WeapontType != weaponType)
                {
                    skillState.SetState(i, false);
                }
                if (skill.SkillType == 2)
                {
                    skillState.SetState(i, false);
                }
            }

            for (int i = 0; i < skillCount; i++)
            {
                skillList.Add(ConfigDatabase.actionConfig.GetSkillByIndex(skillState.RandomAValidState()).ID);
            }

            return skillList;
        }

        /// <summary>
        /// Builds a new SkillNumberGenerator on every call, which rebuilds the shared static rate
        /// maps for this dataRetriever and weaponType before drawing.
        /// </summary>
        public static List<int> RandomSkill(int currentSkillCount/*当前技能数量*/, bool exeedCurrentCount, SyncRandomer randomer, ISkillDataRetriever dataRetriever, int weaponType)
        {
            SkillNumberGenerator generator = new SkillNumberGenerator(randomer, dataRetriever, weaponType);
            return generator.GetAllNewSkills(currentSkillCount, exeedCurrentCount);
        }

        /// <summary>
        /// Proficiency entry: type selects one of the weapon proficiency kinds, 1 to 3 in the
        /// attribute code below, and value is its amount.
        /// </summary>
        public class Proficient
        {
            public int type;
            public int value;

            public Proficient(int type, int value)
            {
                this.type = type;
                this.value = value;
            }

            public static List<Proficient> CreateList()
            {
                return new List<Proficient>();
            }
        }

        public class Skill
        {
            public int Id;
            public int level;
        }

        public class Equipment
        {
            public int Id;
            public int level;
            public int qualityLevel;

            public Equipment(int Id, int level, int qualityLevel)
            {
                this.Id = Id;
                this.level = level;
                this.qualityLevel = qualityLevel;
            }

            public static List<Equipment> CreateList()
            {
                return new List<Equipment>();
            }
        }

        public class Attribute
        {
            public int type;
            public float value;

            public Attribute(int type, float value)
            {
                this.type = type;
                this.value = value;
            }
        }

        /// <summary>
        /// Full pool value with factor 1.0 and the partial escape round included.
        /// </summary>
        public static int GetFollowerWorkRewardInPool(long workDuration, int rewardOfTurn, long startTime, long lastGatherTime, long escapeTime, long currentTime, int stolenReward)
        {
            return GetFollowerWorkRewardInPool(workDuration, rewardOfTurn, startTime, lastGatherTime, escapeTime, currentTime, stolenReward, 1.0f, true);
        }

        /// <summary>
        /// The public parameter order puts rewardFactor before stolenReward; the call swaps them
        /// back to match the private overload's order.
        /// </summary>
        public static int GetFollowerWorkRewardInPool(long workDuration, int rewardOfTurn, long startTime, long lastGatherTime, long escapeTime, long currentTime, float rewardFactor, int stolenReward)
        {
            return GetFollowerWorkRewardInPool(workDuration, rewardOfTurn, startTime, lastGatherTime, escapeTime, currentTime, stolenReward, rewardFactor, true);
        }

        /// <summary>
        /// Counts whole work rounds between the round boundary at or before the last gather and the
        /// boundary at or before the escape time (or now), pays rewardOfTurn per round, optionally
        /// adds a prorated part of the escape round, then applies rewardFactor, subtracts
        /// stolenReward and floors at 0. Example: start 0, duration 100, lastGather 150, now 420,
        /// no escape, reward 10 gives boundaries 100 and 400, 3 rounds, 30. With escape at 370 the
        /// end boundary is 300, giving 2 rounds plus (370-300)/100*10 = 7, so 27. A workDuration of
        /// 0 throws DivideByZeroException.
        /// </summary>
        private static int GetFollowerWorkRewardInPool(long workDuration, int rewardOfTurn, long startTime, long lastGatherTime, long escapeTime, long currentTime, int stolenReward, float rewardFactor, bool includeEsacpeReward)
        {
            // Once the last gather is at or after the escape, the pool is already empty.
            if (escapeTime != 0 && lastGatherTime >= escapeTime)
            {
                return 0;
            }

            // Clamps the last gather into [startTime, currentTime] so that the round arithmetic
            // below never starts before the work began or after the present.
            lastGatherTime = Math.Max(startTime, Math.Min(currentTime, lastGatherTime));
            long currentPoolValidTimeBegin = startTime + (lastGatherTime - startTime) / workDuration * workDuration;
            long currentPoolValidTimeEnd = startTime + ((escapeTime != 0 ? escapeTime : currentTime) - startTime) / workDuration * workDuration;
            long timespan = currentPoolValidTimeEnd - currentPoolValidTimeBegin;
            long round = timespan / workDuration;
            int escapeReward = 0;
            if (includeEsacpeReward && escapeTime != 0)
            {
                escapeReward = (int)((float)(escapeTime - currentPoolValidTimeEnd) / workDuration * rewardOfTurn);
            }
            return Math.Max(0, (int)((round * rewardOfTurn + escapeReward) * rewardFactor - stolenReward));
        }

        /// <summary>
        /// Stealable share of the pool: nothing until FollowerWorkIncomeProtectTime has passed
        /// since the clamped last gather. After that, the pool is scaled by
        /// FollowerWorkStealableIncomeFactor, and the partial escape round counts only once the
        /// next pool time has been reached.
        /// </summary>
        public static int GetFollowerWorkStealableRewardInPool(long workDuration, int rewardOfTurn, long startTime, long lastGatherTime, long escapeTime, long currentTime, int stolenReward)
        {
            if (escapeTime != 0 && lastGatherTime >= escapeTime)
            {
                return 0;
            }

            lastGatherTime = Math.Max(startTime, Math.Min(currentTime, lastGatherTime));
            long stealableBeginTime = lastGatherTime + ConfigDatabase.followerConfig.FollowerWorkIncomeProtectTime;
            if (stealableBeginTime > currentTime)
            {
                return 0;
            }

            long nextRefreshTime = GetFollowerWorkNextPoolTime(workDuration, startTime, escapeTime != 0 ? escapeTime : currentTime);
            return GetFollowerWorkRewardInPool(workDuration, rewardOfTurn, startTime, lastGatherTime, escapeTime, currentTime, stolenReward, ConfigDatabase.followerConfig.FollowerWorkStealableIncomeFactor, nextRefreshTime <= currentTime);

        }

        public static long GenerateFollowerWorkDuration(int followerLevel, int randomSeed)
        {
            FollowerWorkDurationGenerator generator = new FollowerWorkDurationGenerator(followerLevel, randomSeed);
            return generator.GetFollowerWorkDuration();
        }

        /// <summary>
        /// Income for one round: the level's FollowerIncomePreMinute times the setting's
        /// IncomeFactor times workDuration divided by 60 and by 1000, with a floor of 1. Example: 5
        /// per minute, factor 1, duration 600000 gives 50. The method returns 10 when no setting
        /// matches the duration.
        /// </summary>
        public static int GetFolowerWorkRewardInTurn(long workDuration, int level)
        {
            FollowerConfig.WorkSetting workSetting = ConfigDatabase.followerConfig.GetWorkSettingByWorkTime(workDuration);
            if (workSetting == null)
            {
                return 10;
            }
            return Math.Max(1, (int)(ConfigDatabase.levelConfig.GetLevelData(level).FollowerIncomePreMinute * workSetting.IncomeFactor * workDuration / 60f / 1000f));
        }

        /// <summary>
        /// The result depends only on startTime plus FollowerWorkGatherTime; workDuration and
        /// currentTime do not affect it.
        /// </summary>
        public static long GetFollowerWorkNextPoolTime(long workDuration, long startTime, long currentTime)
        {
            return startTime + ConfigDatabase.followerConfig.FollowerWorkGatherTime;
        }


        /// <summary>
        /// Returns the later of the next pool time and the end of the current round plus the
        /// protect time. Example: start 0, duration 100, lastGather 150 and protect 20 give 100 +
        /// 100 + 20 = 220, unless the pool time is later.
        /// </summary>
        public static long GetFollowerWorkNextStealableTime(long workDuration, long startTime, long lastGatherTime, long escapeTime, long currentTime)
        {
            lastGatherTime = Math.Max(startTime, Math.Min(currentTime, lastGatherTime));
            long currentPoolValidTimeBegin = startTime + (lastGatherTime - startTime) / workDuration * workDuration;
            long nextRefreshTime = GetFollowerWorkNextPoolTime(workDuration, startTime, escapeTime != 0 ? escapeTime : currentTime);
            return Math.Max(nextRefreshTime, currentPoolValidTimeBegin + workDuration + ConfigDatabase.followerConfig.FollowerWorkIncomeProtectTime);
        }

        /// <summary>
        /// A follower cannot be caught during FollowerProtectTime after it starts working, so the
        /// rate is 0 until then.
        /// </summary>
        public static float GetFollowerCatchRate(int catchType, long startTime, long currentTime)
        {
            if (startTime + ConfigDatabase.followerConfig.FollowerProtectTime > currentTime)
            {
                return 0.0f;
            }
            else
            {
                return ConfigDatabase.followerConfig.GetCatchFollowerRate(catchType);
            }
        }

        /// <summary>
        /// A negative level index returns null before the generator is built.
        /// </summary>
        public static QuestConfig.Reward GetDungeonReward(DungeonConfig.InstanceSet.Instance ins, int levelIndex, int avatarSexType)
        {
            if (levelIndex < 0)
            {
                return null;
            }

            DungeonRewardGenerator generator = new DungeonRewardGenerator(ins, levelIndex, avatarSexType);
            return generator.GetDungeonReward();
        }

        public static QuestConfig.Reward GetDungeonRewardAverageRate(DungeonConfig.InstanceSet.Instance ins, int levelIndex, int avatarSexType)
        {
            if (levelIndex < 0)
            {
                return null;
            }

            DungeonRewardGenerator generator = new DungeonRewardGenerator(ins, levelIndex, avatarSexType);
            return generator.GetDungeonRewardAverageRate();
        }

        /// <summary>
        /// Builds the candidate list and takes one roll per call; the lookup result is used without
        /// a null check.
        /// </summary>
        public static QuestConfig.Reward GetGuildMonsterReward(int monsterID)
        {
            GuildConfig.GuildMonsterSet.GuildMonster monster = ConfigDatabase.guildConfig.GuildMonsterSetProp.GetGuildMonsterByID(monsterID);

            GuildMonsterRewardGenerator generator = new GuildMonsterRewardGenerator(monster.RewardSet);
            return generator.GetGuildMonsterReward();
        }

        /// <summary>
        /// Random.Next excludes its upper bound, so the count ranges from MinCount to MaxCount - 1.
        /// Equal bounds return MinCount, and MinCount &gt; MaxCount throws.
        /// </summary>
        public static int GetGuildMonsterRewardCount(int monsterID)
        {
            GuildConfig.GuildMonsterSet.GuildMonster monster = ConfigDatabase.guildConfig.GuildMonsterSetProp.GetGuildMonsterByID(monsterID);
            int minNum = monster.RewardSet.MinCount;
            int maxNum = monster.RewardSet.MaxCount;

            return randomer.Next(minNum, maxNum);
        }

        public static int GetARandomPlayerSkill(IntList exceptSkills)
        {
            RandomPlayerSkillGenerator generator = new RandomPlayerSkillGenerator(exceptSkills);
            return generator.GetRandomPlayerSkill();
        }




        public KeyValuePair<int, float>[] CalculateProficientRate(Proficient proficient)
        {
            return new KeyValuePair<int, float>[0];
        }

        public static void CalculateProficientRate(Proficient proficient, ref Dictionary<int, float> result)
        {
        }

        /// <summary>
        /// Runs the accumulating overload on an empty dictionary and turns each type/value pair
        /// into an Attribute.
        /// </summary>
        public static List<Attribute> CalculateEquipmentAttribute(Equipment equipment)
        {
            Dictionary<int, float> result = new Dictionary<int, float>();
            CalculateEquipmentAttribute(equipment, ref result);
            List<Attribute> attributes = new List<Attribute>();
            foreach (KeyValuePair<int, float> kmp in result)
            {
                attributes.Add(new Attribute(kmp.Key, kmp.Value));
            }
            return attributes;
        }

        /// <summary>
        /// Adds Base + level * Delta, from the growth setting for the item's quality level, into
        /// result for each attribute type. Missing keys start at 0, so values from other equipment
        /// already in result are added to rather than replaced. Example: Base 10, Delta 2 and level
        /// 5 add 20. A null result or an unknown equipment ID leaves the dictionary untouched.
        /// </summary>
        public static void CalculateEquipmentAttribute(Equipment equipment, ref Dictionary<int, float> result)
        {
            if (result == null)
            {
                return;
            }
            EquipmentConfig.Equipment equipConfig = ConfigDatabase.equipmentConfig.GetEquipmentByID(equipment.Id);
            if (equipConfig == null)
            {
                return;
            }
            for (int i = 0; i < equipConfig.GetAttributeCount(); i++)
            {
                EquipmentConfig.Equipment.Attribute attrib = equipConfig.GetAttributeByIndex(i);
                if (attrib == null)
                {
                    continue;
                }
                EquipmentConfig.Equipment.Attribute.Growth attribGrowth = attrib.GetGrowthSetting(equipment.qualityLevel);
                if (attribGrowth == null)
                {
                    continue;
                }
                if (!result.ContainsKey(attrib.Type))
                {
                    result[attrib.Type] = 0.0f;
                }
                result[attrib.Type] += attribGrowth.Base + equipment.level * attribGrowth.Delta;
            }
        }

        /// <summary>
        /// Adds, for each facade attribute, the facade level's base value of that type times the
        /// attribute's weight, and accumulates into the caller's dictionary.
        /// </summary>
        public static void CalculateFacadeAttributes(int facadeID, ref Dictionary<int, float> result)
        {
            FacadeConfig.Facade facade = ConfigDatabase.facadeConfig.GetFacadeByID(facadeID);
            if (null == facade)
            {
                return;
            }

            LevelConfig.LevelData cfg = ConfigDatabase.levelConfig.GetLevelData(facade.Level);
            for (int i = 0; i < facade.GetAttributeCount(); ++i)
            {
                FacadeConfig.Attribute attr = facade.GetAttribute(i);
                if (!result.ContainsKey(attr.Type))
                {
                    result[attr.Type] = 0.0f;
                }

                result[attr.Type] += cfg.BaseAttribute.GetAttrib(attr.Type) * attr.Weigth;
            }
        }

        public static List<Attribute> CalculateAvatarAttribute(int playerLevel, List<Proficient> proficients, List<Equipment> equipments, List<int> facades, bool skipWeapon, bool skipEmptyWeapon)
        {
            Dictionary<int, float> attributes = new Dictionary<int, float>();
            CalculateAvatarAttribute(playerLevel, proficients, equipments, facades, skipWeapon, skipEmptyWeapon, ref attributes);
            List<Attribute> results = new List<Attribute>();
            foreach (KeyValuePair<int, float> kmp in attributes)
            {
                results.Add(new Attribute(kmp.Key, kmp.Value));
            }
            return results;
        }

        /// <summary>
        /// Builds the avatar's attribute totals in a fixed order: level base for key 1, zeroed
        /// working keys, game-constant base attributes, equipment and weapon proficiency, empty
        /// weapon slots, facades, then proficiency bonuses. Keys already in the caller's dictionary
        /// that are not reset here keep their old values and are added to. The method returns false
        /// when attributes is null or the level is not configured.
        /// </summary>
        public static bool CalculateAvatarAttribute(int playerLevel, List<Proficient> proficients, List<Equipment> equipments, List<int> facades, bool skipWeapon, bool skipEmptyWeapon, ref Dictionary<int, float> attributes)
        {
            if (attributes == null)
            {
                return false;
            }

            LevelConfig.LevelData cfg = ConfigDatabase.levelConfig.GetLevelData(playerLevel);
            if (cfg == null)
            {
                return false;
            }

            // Assigned rather than added, so any earlier value under key 1 is discarded.
            attributes[1] = cfg.BaseAttribute.GetAttrib(1);

            // Resets the keys that the later steps add into, so repeated calls on the same
            // dictionary do not stack values.
            attributes[10] = 0;
            attributes[65546] = 0;
            attributes[131082] = 0;
            attributes[196618] = 0;
            attributes[11] = 0;
            attributes[12] = 0;
            attributes[65548] = 0;
            attributes[131084] = 0;
            attributes[196620] = 0;
            attributes[14] = 0;
            attributes[16] = 0;
            attributes[18] = 0;
            attributes[21] = 0;
            attributes[20] = 0;
            attributes[23] = 0;

            for (int i = 0; i < ConfigDatabase.gameConstantsConfig.GetBaseAttributeCount(); i++)
            {
                int type = ConfigDatabase.gameConstantsConfig.GetBaseAttributeTypeByIdx(i);
                // Type 0 entries in the game constants are skipped.
                if (type == 0)
                {
                    continue;
                }

                if (!attributes.ContainsKey(type))
                {
                    attributes[type] = 0;
                }

                attributes[type] += ConfigDatabase.gameConstantsConfig.GetBaseAttributeByType(type);
            }

            int equipcount = 0;
            foreach (Equipment equip in equipments)
            {
                EquipmentConfig.Equipment equipConfig = ConfigDatabase.equipmentConfig.GetEquipmentByID(equip.Id);
                if (equipConfig == null)
                {
                    continue;
                }

                // With skipWeapon set, a weapon is skipped entirely, including its proficiency
                // bonus, and does not count toward equipcount.
                if (equipConfig.EquipmentType == 1)
                {
                    if (skipWeapon)
                    {
                        continue;
                    }
                    ++equipcount;
                }

                CalculateEquipmentAttribute(equip, ref attributes);

                if (equipConfig.EquipmentType == 1)
                {
                    // The weapon's proficiency value is found by the weapon's ProficientType,
                    // scaled by ProficientToAP, and added to one of three keys. Types other than 1
                    // to 3 add nothing.
                    float proficientValue = GetProficient(proficients, equipConfig.ProficientType) * cfg.BattleFactor.ProficientToAP;
                    switch (equipConfig.ProficientType)
                    {
                        case 1:
                            attributes[65546] += proficientValue;
                            break;
                        case 2:
                            attributes[131082] += proficientValue;
                            break;
                        case 3:
                            attributes[196618] += proficientValue;
                            break;
                    }
                }
            }

            // Each empty weapon slot adds the level's base attributes 10 and 11. With 3 slots and
            // 1 weapon, each key gets twice the base value. Because skipWeapon leaves equipcount
            // at 0, this step is tied to both flags.
            if (!skipWeapon && !skipEmptyWeapon)
            {
                attributes[10] += cfg.BaseAttribute.GetAttrib(10) * (ConfigDatabase.equipmentConfig.MaxWeaponSlotCount - equipcount);
                attributes[11] += cfg.BaseAttribute.GetAttrib(11) * (ConfigDatabase.equipmentConfig.MaxWeaponSlotCount - equipcount);
            }

            foreach (int facade in facades)
            {
                CalculateFacadeAttributes(facade, ref attributes);
            }

            // Every proficiency entry, not only those matching a weapon, adds value *
            // ProficientToDP to the key for its type.
            foreach (Proficient proficient in proficients)
            {
                float proficientValue = proficient.value * cfg.BattleFactor.ProficientToDP;
                switch (proficient.type)
                {
                    case 1:
                        attributes[65548] += proficientValue;
                        break;
                    case 2:
                        attributes[131084] += proficientValue;
                        break;
                    case 3:
                        attributes[196620] += proficientValue;
                        break;
                }
            }

            return true;
        }

        /// <summary>
        /// Computes the avatar's attributes without weapons, then scores each weapon slot by
        /// combining the next weapon in the list (or level base values for an empty slot) with
        /// those attributes, and averages the slot scores. Each score is cbrt(attr 1) * cbrt(attr
        /// 10) * cbrt(attr 11). For example, 8, 27 and 64 give 2 * 3 * 4 = 24. A negative attribute
        /// makes Math.Pow return NaN.
        /// </summary>
        public static double CalculateBattlePower(int playerLevel, List<Proficient> proficients, List<Equipment> equipments, List<int> facades)
        {
            Dictionary<int, float> avatarAttribute = new Dictionary<int, float>();
            if (!CalculateAvatarAttribute(playerLevel, proficients, equipments, facades, true, true, ref avatarAttribute))
            {
                return 0;
            }

            LevelConfig.LevelData cfg = ConfigDatabase.levelConfig.GetLevelData(playerLevel);
            if (cfg == null)
            {
                return 0;
            }

            double totalPower = 0;
            Dictionary<int, float> combinedAttribute = new Dictionary<int, float>();
            int i = 0;
            // Starting at -1 means the j++ before each search begins at 0, and every later slot
            // resumes just after the last weapon found. Once a search runs to the end of the list,
            // all remaining slots are scored as empty.
            int j = -1;
            for (; i < ConfigDatabase.equipmentConfig.MaxWeaponSlotCount; i++)
            {
                combinedAttribute.Clear();

                Equipment current = null;
                j++;
                for (; j < equipments.Count; j++)
                {
                    Equipment equip = equipments[j];
                    EquipmentConfig.Equipment equipConfig = ConfigDatabase.equipmentConfig.GetEquipmentByID(equip.Id);
                    if (equipConfig == null)
                    {
                        continue;
                    }

                    if (equipConfig.EquipmentType != 1)
                    {
                        continue;
                    }

                    current = equip;
                    break;
                }

                if (current != null)
                {
                    CalculateEquipmentAttribute(current, ref combinedAttribute);
                    // Only weapon attribute types listed in the battle-power factor table are
                    // scaled; other types keep their raw values.
                    for (int z = 0; z < ConfigDatabase.gameConstantsConfig.GetWeaponBattlePowerFactorCount(); z++)
                    {
                        int type = ConfigDatabase.gameConstantsConfig.GetWeaponBattlePowerFactorTypeByIndex(z);
                        if (!combinedAttribute.ContainsKey(type))
                        {
                            continue;
                        }

                        combinedAttribute[type] *= ConfigDatabase.gameConstantsConfig.GetWeaponBattlePowerFactorByIndex(z);
                    }
                }
                else
                {
                    combinedAttribute[10] = cfg.BaseAttribute.GetAttrib(10);
                    combinedAttribute[11] = cfg.BaseAttribute.GetAttrib(11);
                }

                foreach (KeyValuePair<int, float> kmp in avatarAttribute)
                {
                    if (!combinedAttribute.ContainsKey(kmp.Key))
                    {
                        combinedAttribute[kmp.Key] = 0;
                    }

                    combinedAttribute[kmp.Key] += kmp.Value;
                }

                if (!combinedAttribute.ContainsKey(10))
                {
                    combinedAttribute[10] = 0;
                }

                // The three keys that received weapon proficiency bonuses are folded into key 10
                // before the cube roots are taken.
                combinedAttribute[10] += GetAttributes(combinedAttribute, 65546);
                combinedAttribute[10] += GetAttributes(combinedAttribute, 131082);
                combinedAttribute[10] += GetAttributes(combinedAttribute, 196618);

                float powerIndex = 1 / 3.0f;

                double power1 = Math.Pow((float)GetAttributes(combinedAttribute, 10), powerIndex);
                double power2 = Math.Pow((float)GetAttributes(combinedAttribute, 11), powerIndex);

                double totalAttribute = GetAttributes(combinedAttribute, 1);

                double hurtpower = Math.Pow(totalAttribute, powerIndex);
                double avatarCombatPower = hurtpower * power1 * power2;

                totalPower += avatarCombatPower;
            }

            // The average is taken over all weapon slots, so empty slots lower it only through
            // their base-value scores.
            return totalPower / ConfigDatabase.equipmentConfig.MaxWeaponSlotCount;
        }

        /// <summary>
        /// A missing key reads as 0 instead of throwing.
        /// </summary>
        private static float GetAttributes(Dictionary<int, float> attributes, int type)
        {
            if (attributes.ContainsKey(type))
            {
                return attributes[type];
            }

            return 0.0f;
        }

        /// <summary>
        /// Sums every entry whose key maps to the given base type through
        /// AvatarAttributeType.GetBaseType.
        /// </summary>
        private static float GetCombinedAttributes(Dictionary<int, float> attributes, int type)
        {
            float result = 0;
            foreach (KeyValuePair<int, float> kmp in attributes)
            {
                if (AvatarAttributeType.GetBaseType(kmp.Key) == type)
                {
                    result += kmp.Value;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the value of the first entry with a matching type, or 0 when the list is null or
        /// has no match.
        /// </summary>
        private static int GetProficient(List<Proficient> proficients, int type)
        {
            if (proficients != null)
            {
                foreach (Proficient proficient in proficients)
                {
                    if (proficient.type == type)
                    {
                        return proficient.value;
                    }
                }
            }

            return 0;
        }
    }
}
