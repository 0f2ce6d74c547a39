/*
 * Keeps upgrade settings under a key that packs the skill type and the level into one int, with
 * the type shifted left 16 bits and the level in the low bits. It also keeps two tier lists. Their
 * lookups scan every entry and keep the last one that qualifies, so the result depends on the
 * order the file gives. Load fills all three collections and the currency type in one pass and
 * appends without clearing. The getters only read. A packed key stays unique only while the level
 * is below 65536.
 */
using System.Collections.Generic;
using System.Security;

namespace ClientServerCommon
{
    /// <summary>
    /// Skill upgrade prices and the reset-skill rules, read from
    /// &lt;SkillUpgradeConfig ResetSkillCurrencyType="Gold"&gt; with children
    /// &lt;SkillUpgrade SkillType Level&gt;&lt;Upgrade Type="Stone" Count SuccessRate FailedLevel/&gt;&lt;/SkillUpgrade&gt;,
    /// &lt;LockSkill VIPLevel MaxLockCount/&gt; and &lt;ResetSkillCost LockCount StartCost CostStepAdd/&gt;.
    /// Tiers (LockSkill, ResetSkillCost) are listed in ascending order.
    /// </summary>
    public class SkillUpgradeConfig : ConfigBase
    {
        public class SkillUpgradeSetting
        {
            /// <summary>
            /// Registers the names that the Type attribute of an Upgrade element is parsed against.
            /// </summary>
            public class _UpgradeType : TypeNameContainer<_UpgradeType>
            {
                public const int Unknown = 0;
                public const int Stone = 1;
                public const int Coin = 2;

                public static bool Initialize()
                {
                    bool result = true;
                    result &= RegisterType("Stone", Stone);
                    result &= RegisterType("Coin", Coin);
                    return result;
                }
            }

            /// <summary>
            /// One way to pay for the upgrade: Count of that consumable, the chance it succeeds and
            /// the levels lost when it fails.
            /// </summary>
            public class Upgrade
            {
                private int type;
                private int count;
                /// <summary>
                /// Starts at 1 and is handed to ParseFloat along with the SuccessRate attribute.
                /// </summary>
                private float successRate = 1f;
                private int failedLevel;
                /// <summary>
                /// Read from the attribute spelled VipLevel, while LockSkill tiers use VIPLevel.
                /// </summary>
                private int vipLevel;

                public int Type { get { return type; } }
                public int Count { get { return count; } }
                public float SuccessRate { get { return successRate; } }
                public int FailedLevel { get { return failedLevel; } }
                public int VipLevel { get { return vipLevel; } }

                public static Upgrade Load(SecurityElement element)
                {
                    Upgrade upgrade = new Upgrade();
                    upgrade.type = _UpgradeType.Parse(element.Attribute("Type"), upgrade.type);
                    upgrade.count = StrParser.ParseDecInt(element.Attribute("Count"), upgrade.count);
                    upgrade.successRate = StrParser.ParseFloat(element.Attribute("SuccessRate"), upgrade.successRate);
                    upgrade.failedLevel = StrParser.ParseDecInt(element.Attribute("FailedLevel"), upgrade.failedLevel);
                    upgrade.vipLevel = StrParser.ParseDecInt(element.Attribute("VipLevel"), upgrade.vipLevel);
                    return upgrade;
                }
            }

            private int skillType;
            private int level;
            private List<Upgrade> upgrades = new List<Upgrade>();

            public int SkillType { get { return skillType; } }
            public int Level { get { return level; } }

            /// <summary>
            /// Returns the first Upgrade of that type in file order, or null when the setting
            /// offers no such way to pay.
            /// </summary>
            public Upgrade GetUpgradeSettingByType(int type)
            {
                foreach (Upgrade upgrade in upgrades)
                {
                    if (upgrade.Type == type)
                        return upgrade;
                }
                return null;
            }

            public static SkillUpgradeSetting Load(SecurityElement element)
            {
                SkillUpgradeSetting setting = new SkillUpgradeSetting();
                // SkillType is parsed by name through _SkillType, and Level as decimal; together
                // they form the lookup key.
                setting.skillType = _SkillType.Parse(element.Attribute("SkillType"), setting.skillType);
                setting.level = StrParser.ParseDecInt(element.Attribute("Level"), setting.level);
                if (element.Children != null)
                {
                    foreach (SecurityElement child in element.Children)
                    {
                        if (child.Tag == "Upgrade")
                            setting.upgrades.Add(Upgrade.Load(child));
                    }
                }
                return setting;
            }
        }

        /// <summary>
        /// An empty subclass, so SUConsumeType.Stone and SUConsumeType.Coin equal the _UpgradeType
        /// codes 1 and 2.
        /// </summary>
        public class SUConsumeType : SkillUpgradeSetting._UpgradeType
        {
        }

        /// <summary>
        /// Keyed by skillType &lt;&lt; 16 | level; only the first setting for each key is kept.
        /// </summary>
        private Dictionary<int, SkillUpgradeSetting> settings = new Dictionary<int, SkillUpgradeSetting>();
        /// <summary>
        /// Pairs of (VIPLevel, MaxLockCount) kept in file order.
        /// </summary>
        private List<KeyValuePair<int, int>> vipLevel_maxLockCounts = new List<KeyValuePair<int, int>>();
        /// <summary>
        /// Each array holds { LockCount, StartCost, CostStepAdd } at indices 0, 1 and 2, which is
        /// the order GetResetSkillTotalCost reads.
        /// </summary>
        private List<int[]> resetSkillCosts = new List<int[]>();
        private int resetSkillCurrencyType;

        public SkillUpgradeConfig()
            : base(LoadType.ALL)
        {
        }

        public int ResetSkillCurrencyType { get { return resetSkillCurrencyType; } }

        /// <summary>
        /// Null when the skill type has no setting for that level, e.g. past its highest level.
        /// </summary>
        public SkillUpgradeSetting GetSkillUpgradeSettingSetting(int skillType, int level)
        {
            SkillUpgradeSetting setting;
            // Builds the same key as Load: skill type 2 at level 5 gives 0x20005, which is 131077.
            return settings.TryGetValue(skillType << 16 | level, out setting) ? setting : null;
        }

        /// <summary>
        /// The MaxLockCount of the highest VIPLevel tier not above vipLevel; 0 below every tier.
        /// </summary>
        public int GetMaxLockSkillCountByVipLevel(int vipLevel)
        {
            // With tiers (0, 1), (3, 2) and (6, 3), VIP level 4 passes the first two tiers and
            // ends on 2.
            int maxCount = 0;
            foreach (KeyValuePair<int, int> tier in vipLevel_maxLockCounts)
            {
                if (tier.Key <= vipLevel)
                    maxCount = tier.Value;
            }
            return maxCount;
        }

        /// <summary>
        /// StartCost + resetTimes * CostStepAdd of the highest LockCount tier not above
        /// lockedCount. With tier { LockCount 1, StartCost 20, CostStepAdd 5 }, two locked skills
        /// after three resets cost 20 + 3 * 5 = 35; below every tier the reset is free.
        /// </summary>
        public int GetResetSkillTotalCost(int lockedCount, int resetTimes)
        {
            // With tiers {1, 20, 5} and {3, 50, 10}, four locked skills after two resets pick the
            // second tier and cost 50 + 2 * 10 = 70.
            int[] tier = null;
            foreach (int[] cost in resetSkillCosts)
            {
                if (cost[0] <= lockedCount)
                    tier = cost;
            }
            return tier != null ? tier[1] + resetTimes * tier[2] : 0;
        }

        public override void Load(SecurityElement element)
        {
            // A wrong root tag loads nothing, and the currency type keeps its earlier value.
            if (element.Tag != "SkillUpgradeConfig")
                return;

            // The currency type is read before the children check, so a root with no children
            // still sets it.
            resetSkillCurrencyType = _CurrencyType.Parse(element.Attribute("ResetSkillCurrencyType"), resetSkillCurrencyType);
            if (element.Children == null)
                return;

            foreach (SecurityElement child in element.Children)
            {
                switch (child.Tag)
                {
                    case "SkillUpgrade":
                        SkillUpgradeSetting setting = SkillUpgradeSetting.Load(child);
                        // If a skill type and level repeat, the first SkillUpgrade element wins
                        // and later ones are dropped.
                        int key = setting.SkillType << 16 | setting.Level;
                        if (!settings.ContainsKey(key))
                            settings.Add(key, setting);
                        break;
                    case "LockSkill":
                        // A missing VIPLevel or MaxLockCount is handed 0 as the value to keep.
                        vipLevel_maxLockCounts.Add(new KeyValuePair<int, int>(
                            StrParser.ParseDecInt(child.Attribute("VIPLevel"), 0),
                            StrParser.ParseDecInt(child.Attribute("MaxLockCount"), 0)));
                        break;
                    case "ResetSkillCost":
                        // Array positions must stay 0 for LockCount, 1 for StartCost and 2 for
                        // CostStepAdd, because the cost lookup indexes them directly.
                        resetSkillCosts.Add(new int[] {
                            StrParser.ParseDecInt(child.Attribute("LockCount"), 0),
                            StrParser.ParseDecInt(child.Attribute("StartCost"), 0),
                            StrParser.ParseDecInt(child.Attribute("CostStepAdd"), 0) });
                        break;
                }
            }
        }
    }
}
