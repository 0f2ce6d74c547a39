/*
 * Reads the guild section of a SecurityElement tree into settings that are mostly read-only. The
 * outer class holds scalar limits and five nested tables: the item needed to create a guild,
 * authorities, guild skills, guild monsters and per-level guild rows. GuildConfig.Load walks the
 * root's children and passes each table's element to that table's static Load. That Load builds a
 * fresh instance and replaces the default one. Every loader first checks its element's tag and
 * returns null on a mismatch, then reads attributes or children. Table lookups scan their lists in
 * load order, so the first matching row wins.
 */
using System;
using System.Collections.Generic;
using System.Security;
using System.Security.Cryptography;

namespace ClientServerCommon
{
    public class GuildConfig : ConfigBase
    {
        /// <summary>
        /// Each scalar setting starts at 0 and keeps that value when Load finds no child with its
        /// tag. The current value is what each parser call receives as its second argument.
        /// </summary>
        private int minLevelForCreateGuild = 0;
        public int MinLevelForCreateGuild { get { return this.minLevelForCreateGuild; } }

        private int minLevelForJoinGuild = 0;
        public int MinLevelForJoinGuild { get { return this.minLevelForJoinGuild; } }

        private int maxGuildLevel = 0;
        public int MaxGuildLevel { get { return this.maxGuildLevel; } }

        private int maxFreeChallengeBossTimes = 0;
        public int MaxFreeChallengeBossTimes { get { return this.maxFreeChallengeBossTimes; } }

        /// <summary>
        /// Load reads this one with ParseHexInt, while every other int setting in Load is read as
        /// decimal.
        /// </summary>
        private int challengeBossItemID = 0;
        public int ChallengeBossItemID { get { return this.challengeBossItemID; } }

        private int maxChallengeBossTimes = 0;
        public int MaxChallengeBossTimes { get { return this.maxChallengeBossTimes; } }

        private int contributionForDonateItem = 0;
        public int ContributionForDonateItem { get { return this.contributionForDonateItem; } }

        private int maxGuildMessageCount = 0;
        public int MaxGuildMessageCount { get { return this.maxGuildMessageCount; } }

        private int maxGuildEventCount = 0;
        public int MaxGuildEventCount { get { return this.maxGuildEventCount; } }

        private int maxRecommendGuildCount = 0;
        public int MaxRecommendGuildCount { get { return this.maxRecommendGuildCount; } }

        /// <summary>
        /// This is the only setting stored as a long and the only one with a public setter, so code
        /// outside Load can overwrite it after loading.
        /// </summary>
        private long bossResumeHPTime = 0;
        public long BossResumeHPTime { get { return this.bossResumeHPTime; } set { this.bossResumeHPTime = value; } }

        /// <summary>
        /// This stays null unless the loaded element has an ItemForCreateGuild child, so callers
        /// must check it before reading ID or Count.
        /// </summary>
        private ItemForCreateGuild itemForCreateGuild = null;
        public ItemForCreateGuild ItemForCreateGuildProp { get { return this.itemForCreateGuild; } }

        /// <summary>
        /// The four tables start as empty instances, so their count and lookup methods work even if
        /// Load never meets the matching tag. Load swaps in a new instance rather than filling this
        /// one.
        /// </summary>
        private AuthoritySet authoritySet = new AuthoritySet();
        public AuthoritySet AuthoritySetProp { get { return this.authoritySet; } }

        private GuildMonsterSet guildMonsterSet = new GuildMonsterSet();
        public GuildMonsterSet GuildMonsterSetProp { get { return this.guildMonsterSet; } }

        private GuildSet guildSet = new GuildSet();
        public GuildSet GuildSetProp { get { return this.guildSet; } }

        private GuildSkillSet guildSkillSet = new GuildSkillSet();
        public GuildSkillSet GuildSkillSetProp { get { return this.guildSkillSet; } }

        /// <summary>
        /// Leaves every setting at its default; nothing is usable until Load runs with a
        /// GuildConfig element.
        /// </summary>
        public GuildConfig()
            : base(3)
        {

        }

        /// <summary>
        /// An element with any other tag is ignored and leaves all values as they were. Each
        /// recognised child overwrites one field, so a tag that appears twice keeps the later
        /// value. A second call replaces tables wholesale instead of merging into them.
        /// </summary>
        public override void Load(SecurityElement element)
        {
            if (element.Tag != "GuildConfig")
            {
                return;
            }
            if (element.Children != null)
            {
                foreach (SecurityElement cldelem in element.Children)
                {
                    switch (cldelem.Tag)
                    {
                        case "MinLevelForCreateGuild":
                            this.minLevelForCreateGuild = StrParser.ParseDecInt(cldelem.Text, this.minLevelForCreateGuild);
                            break;
                        case "MinLevelForJoinGuild":
                            this.minLevelForJoinGuild = StrParser.ParseDecInt(cldelem.Text, this.minLevelForJoinGuild);
                            break;
                        case "MaxGuildLevel":
                            this.maxGuildLevel = StrParser.ParseDecInt(cldelem.Text, this.maxGuildLevel);
                            break;
                        case "ChallengeBossItemID":
                            // The item ID is read in hex, so the data file must write this tag's
                            // text in the same form as other hex IDs.
                            this.challengeBossItemID = StrParser.ParseHexInt(cldelem.Text, this.challengeBossItemID);
                            break;
                        case "MaxFreeChallengeBossTimes":
                            this.maxFreeChallengeBossTimes = StrParser.ParseDecInt(cldelem.Text, this.maxFreeChallengeBossTimes);
                            break;
                        case "MaxGuildMessageCount":
                            this.maxGuildMessageCount = StrParser.ParseDecInt(cldelem.Text, this.maxGuildMessageCount);
                            break;
                        case "MaxRecommendGuildCount":
                            this.maxRecommendGuildCount = StrParser.ParseDecInt(cldelem.Text, this.maxRecommendGuildCount);
                            break;
                        case "MaxGuildEventCount":
                            this.maxGuildEventCount = StrParser.ParseDecInt(cldelem.Text, this.maxGuildEventCount);
                            break;
                        case "BossResumeHPTime":
                            // ParseDecLong accepts values beyond int range here, unlike the int
                            // settings above.
                            this.bossResumeHPTime = StrParser.ParseDecLong(cldelem.Text, this.bossResumeHPTime);
                            break;
                        case "MaxChallengeBossTimes":
                            this.maxChallengeBossTimes = StrParser.ParseDecInt(cldelem.Text, this.maxChallengeBossTimes);
                            break;
                        case "ContributionForDonateItem":
                            this.contributionForDonateItem = StrParser.ParseDecInt(cldelem.Text, this.contributionForDonateItem);
                            break;

                        // Each case label equals the tag the called Load checks, so these calls
                        // never take the tag-mismatch path that returns null.
                        case "ItemForCreateGuild":
                            this.itemForCreateGuild = ItemForCreateGuild.Load(cldelem);
                            break;
                        case "AuthoritySet":
                            this.authoritySet = AuthoritySet.Load(cldelem);
                            break;
                        case "GuildSkillSet":
                            this.guildSkillSet = GuildSkillSet.Load(cldelem);
                            break;
                        case "GuildMonsterSet":
                            this.guildMonsterSet = GuildMonsterSet.Load(cldelem);
                            break;
                        case "GuildSet":
                            this.guildSet = GuildSet.Load(cldelem);
                            break;

                        // Unrecognised tags are skipped. Inside this switch, continue moves to the
                        // next child just as break would.
                        default:
                            continue;
                    }
                }
            }
        }

        /// <summary>
        /// A single required item, read from the id (hex) and count (decimal) attributes of one
        /// element. Both fields start at 0, and that value is passed to the parsers.
        /// </summary>
        public class ItemForCreateGuild
        {
            private int id = 0;
            private int count = 0;

            public ItemForCreateGuild() { }
            public int ID { get { return this.id; } }
            public int Count { get { return this.count; } }

            /// <summary>
            /// Returns null for any other tag; GuildConfig.Load only calls it for an
            /// ItemForCreateGuild child.
            /// </summary>
            public static ItemForCreateGuild Load(SecurityElement element)
            {
                if (element.Tag != "ItemForCreateGuild")
                {
                    return null;
                }
                ItemForCreateGuild item = new ItemForCreateGuild();
                item.id = StrParser.ParseHexInt(element.Attribute("id"), item.id);
                item.count = StrParser.ParseDecInt(element.Attribute("count"), item.count);
                return item;
            }
        }

        /// <summary>
        /// Authority rows kept in document order. The constants Authority1 to Authority5 are the
        /// IDs that GetAuthorityActionTypeByID turns into bit values.
        /// </summary>
        public class AuthoritySet
        {
            public const int Authority1 = 1;
            public const int Authority2 = 2;
            public const int Authority3 = 3;
            public const int Authority4 = 4;
            public const int Authority5 = 5;

            private List<Authority> authorityList = new List<Authority>();
            public List<Authority> AuthorityList { get { return this.authorityList; } }

            public int GetAuthorityCount()
            {
                return this.authorityList.Count;
            }

            /// <summary>
            /// Returns null when index is at or past the count. A negative index reaches the List
            /// indexer, which throws ArgumentOutOfRangeException.
            /// </summary>
            public Authority GetAuthorityByIndex(int index)
            {
                if (index >= this.GetAuthorityCount())
                {
                    return null;
                }
                return this.authorityList[index];
            }

            /// <summary>
            /// A linear scan that returns the first row in load order with this ID, or null when
            /// none matches.
            /// </summary>
            public Authority GetAuthorityByID(int id)
            {
                foreach (Authority authority in this.authorityList)
                {
                    if (authority.ID != id)
                    {
                        continue;
                    }
                    return authority;
                }
                return null;
            }

            /// <summary>
            /// Maps authority IDs 1 to 5 to the single-bit values 2, 4, 8, 16 and 32, which is 1
            /// shifted left by the ID; any other ID gives 0. For example, ID 3 yields 8 (binary
            /// 1000), so results for different IDs can be OR-ed into one mask without overlapping.
            /// </summary>
            public static int GetAuthorityActionTypeByID(int authorityID)
            {
                if (authorityID == 1)
                    return 2;
                if (authorityID == 2)
                    return 4;
                if (authorityID == 3)
                    return 8;
                if (authorityID == 4)
                    return 16;
                if (authorityID == 5)
                    return 32;

                return 0;
            }

            /// <summary>
            /// Passes every child to Authority.Load in document order and appends each result. The
            /// tag check here covers only the set element itself.
            /// </summary>
            public static AuthoritySet Load(SecurityElement element)
            {
                if (element.Tag != "AuthoritySet")
                {
                    return null;
                }
                AuthoritySet authoritySet = new AuthoritySet();
                if (element.Children != null)
                {
                    foreach (SecurityElement child in element.Children)
                    {
                        Authority authority = Authority.Load(child);
                        authoritySet.authorityList.Add(authority);
                    }
                }
                return authoritySet;
            }
            
            /// <summary>
            /// One authority row. ID and MaxCount are read as decimal, Value as hexadecimal, and
            /// Name as a string.
            /// </summary>
            public class Authority
            {
                private int id;
                public int ID { get { return this.id; } }
                private int maxCount;
                public int MaxCount { get { return this.maxCount; } }
                private int value;
                public int Value { get { return this.value; } }
                private string name;
                public string Name { get { return this.name; } }

                /// <summary>
                /// The fields have no initialisers, so each parser call receives the type default
                /// (0, or null for name) as its second argument.
                /// </summary>
                public static Authority Load(SecurityElement element)
                {
                    if (element.Tag != "Authority")
                    {
                        return null;
                    }
                    Authority authority = new Authority();
                    authority.id = StrParser.ParseDecInt(element.Attribute("ID"), authority.id);
                    authority.maxCount = StrParser.ParseDecInt(element.Attribute("MaxCount"), authority.maxCount);
                    authority.value = StrParser.ParseHexInt(element.Attribute("Value"), authority.value);
                    authority.name = StrParser.ParseStr(element.Attribute("Name"), authority.name);
                    return authority;
                }

            }
        }

        /// <summary>
        /// Guild skill rows kept in document order, each pairing a row ID with a SkillID; rows can
        /// be looked up by either key.
        /// </summary>
        public class GuildSkillSet
        {
            private List<GuildSkill> guildSkillList = new List<GuildSkill>();
            public List<GuildSkill> GuildSkillList { get { return this.guildSkillList; } }

            /// <summary>
            /// Runs the same scan as GetGuildSkillBySkillID but reports only whether a match
            /// exists.
            /// </summary>
            public bool hasGuildSkill(int skillID)
            {
                foreach(GuildSkill guildSkill in this.guildSkillList)
                {
                    if (guildSkill.SkillID == skillID)
                        return true;
                }
                return false;
            }
            
            public int GetGuildSkillCount()
            {
                return this.guildSkillList.Count;
            }

            /// <summary>
            /// Returns null at or past the count; a negative index throws from the List indexer.
            /// </summary>
            public GuildSkill GetGuildSkillByIndex(int index)
            {
                if (index >= this.GetGuildSkillCount())
                {
                    return null;
                }
                return this.guildSkillList[index];
            }

            /// <summary>
            /// Matches on the row ID, not the SkillID. The first match in load order wins, and null
            /// means no match.
            /// </summary>
            public GuildSkill GetGuildSkillByID(int id)
            {
                foreach (GuildSkill guildSkill in this.guildSkillList)
                {
                    if (guildSkill.ID != id)
                    {
                        continue;
                    }
                    return guildSkill;
                }
                return null;
            }

            /// <summary>
            /// Matches on SkillID, the key hasGuildSkill also uses. The first row in load order
            /// wins.
            /// </summary>
            public GuildSkill GetGuildSkillBySkillID(int skillID)
            {
                foreach (GuildSkill guildSkill in this.guildSkillList)
                {
                    if (guildSkill.SkillID != skillID)
                    {
                        continue;
                    }
                    return guildSkill;
                }
                return null;
            }

            /// <summary>
            /// Builds a fresh set with one entry per child element, in document order, each taken
            /// from GuildSkill.Load.
            /// </summary>
            public static GuildSkillSet Load(SecurityElement element)
            {
                if (element.Tag != "GuildSkillSet")
                {
                    return null;
                }
                GuildSkillSet guildSkillSet = new GuildSkillSet();
                if (element.Children != null)
                {
                    foreach (SecurityElement child in element.Children)
                    {
                        GuildSkill guildSkill = GuildSkill.Load(child);
                        guildSkillSet.guildSkillList.Add(guildSkill);
                    }
                }
                return guildSkillSet;
            }
            
            /// <summary>
            /// The id attribute is read as decimal but SkillID as hexadecimal, so the two keys come
            /// from differently formatted attributes.
            /// </summary>
            public class GuildSkill
            {
                private int id;
                public int ID { get { return this.id; } }
                private int skillID;
                public int SkillID { get { return this.skillID; } }

                public static GuildSkill Load(SecurityElement element)
                {
                    if (element.Tag != "GuildSkill")
                    {
                        return null;
                    }
                    GuildSkill guildSkill = new GuildSkill();
                    guildSkill.id = StrParser.ParseDecInt(element.Attribute("id"), guildSkill.id);
                    guildSkill.skillID = StrParser.ParseHexInt(element.Attribute("SkillID"), guildSkill.skillID);
                    return guildSkill;
                }
            }
        }

        /// <summary>
        /// Guild monster rows kept in document order and looked up by a first-match scan on their
        /// hex id.
        /// </summary>
        public class GuildMonsterSet
        {
            private List<GuildMonster> guildMonsterList = new List<GuildMonster>();
            public List<GuildMonster> GuildMonsterList { get { return this.guildMonsterList; } }

            public int GetGuildMonsterCount()
            {
                return this.guildMonsterList.Count;
            }

            /// <summary>
            /// Returns null at or past the count; a negative index throws from the List indexer.
            /// </summary>
            public GuildMonster GetGuildMonsterByIndex(int index)
            {
                if (index >= this.GetGuildMonsterCount())
                {
                    return null;
                }
                return this.guildMonsterList[index];
            }

            public GuildMonster GetGuildMonsterByID(int id)
            {
                foreach (GuildMonster guildMonster in this.guildMonsterList)
                {
                    if (guildMonster.ID != id)
                    {
                        continue;
                    }
                    return guildMonster;
                }
                return null;
            }

            /// <summary>
            /// Builds a fresh set with one entry per child element, taken from GuildMonster.Load in
            /// document order.
            /// </summary>
            public static GuildMonsterSet Load(SecurityElement element)
            {
                if (element.Tag != "GuildMonsterSet")
                {
                    return null;
                }
                GuildMonsterSet guildMonsterSet = new GuildMonsterSet();
                if (element.Children != null)
                {
                    foreach (SecurityElement child in element.Children)
                    {
                        GuildMonster monster = GuildMonster.Load(child);
                        guildMonsterSet.guildMonsterList.Add(monster);
                    }
                }
                return guildMonsterSet;
            }
            
            /// <summary>
            /// Stores DamageRegionMin, DamageRegionMax and three contribution values exactly as
            /// read, with no check that min is below max. Comparing damage against them is left to
            /// callers.
            /// </summary>
            public class GuildMonster
            {
                private int id;
                public int ID { get { return this.id; } }

                private int damageRegionMin;
                public int DamageRegionMin { get { return this.damageRegionMin; } }

                private int damageRegionMax;
                public int DamageRegionMax { get { return this.damageRegionMax; } }

                private int contributionInRegion;
                public int ContributionInRegion { get { return this.contributionInRegion; } }

                private int contributionLessRegion;
                public int ContributionLessRegion { get { return this.contributionLessRegion; } }

                private int contributionMoreRegion;
                public int ContributionMoreRegion { get { return this.contributionMoreRegion; } }

                /// <summary>
                /// Uses the reward table type from DungeonConfig. It stays null when the element
                /// has no RewardSet child.
                /// </summary>
                private DungeonConfig.InstanceSet.Instance.RewardSet rewardSet = null;
                public DungeonConfig.InstanceSet.Instance.RewardSet RewardSet { get { return this.rewardSet; } }

                public static GuildMonster Load(SecurityElement element)
                {
                    if (element.Tag != "GuildMonster")
                    {
                        return null;
                    }
                    GuildMonster monster = new GuildMonster();
                    // The id is read in hex, the same way Guild reads GuildMonsterID, so the same
                    // text in both places parses to the same integer.
                    monster.id = StrParser.ParseHexInt(element.Attribute("id"), monster.id);
                    monster.damageRegionMin = StrParser.ParseDecInt(element.Attribute("DamageRegionMin"), monster.damageRegionMin);
                    monster.damageRegionMax = StrParser.ParseDecInt(element.Attribute("DamageRegionMax"), monster.damageRegionMax);
                    monster.contributionInRegion = StrParser.ParseDecInt(element.Attribute("ContributionInRegion"), monster.contributionInRegion);
                    monster.contributionLessRegion = StrParser.ParseDecInt(element.Attribute("ContributionLessRegion"), monster.contributionLessRegion);
                    monster.contributionMoreRegion = StrParser.ParseDecInt(element.Attribute("ContributionMoreRegion"), monster.contributionMoreRegion);
                    // Only RewardSet children are used and any other child is ignored. If several
                    // RewardSet children appear, the last one wins.
                    if (element.Children != null)
                    {
                        foreach (SecurityElement child in element.Children)
                        {
                            if (child.Tag == "RewardSet")
                            {
                                monster.rewardSet = DungeonConfig.InstanceSet.Instance.RewardSet.Load(child);
                                continue;
                            }
                        }
                    }

                    return monster;
                }
            }
        }

        /// <summary>
        /// Per-level guild rows kept in document order.
        /// </summary>
        public class GuildSet
        {
            private List<Guild> guildList = new List<Guild>();
            public List<Guild> GuildList { get { return this.guildList; } }

            public int GetGuildCount()
            {
                return this.guildList.Count;
            }

            public Guild GetGuildByIndex(int index)
            {
                if (index >= this.GetGuildCount())
                {
                    return null;
                }
                return this.guildList[index];
            }

            /// <summary>
            /// Returns the first row whose level equals the argument. A level with no row gives
            /// null, so a level past the last loaded row finds nothing.
            /// </summary>
            public Guild GetGuildByLevel(int level)
            {
                foreach (Guild guild in this.guildList)
                {
                    if (guild.Level != level)
                    {
                        continue;
                    }
                    return guild;
                }
                return null;
            }

            /// <summary>
            /// Builds a fresh set with one entry per child element, taken from Guild.Load in
            /// document order.
            /// </summary>
            public static GuildSet Load(SecurityElement element)
            {
                if (element.Tag != "GuildSet")
                {
                    return null;
                }
                GuildSet guild = new GuildSet();
                if (element.Children != null)
                {
                    foreach (SecurityElement child in element.Children)
                    {
                        Guild g = Guild.Load(child);
                        guild.guildList.Add(g);
                    }
                }
                return guild;
            }
            
            /// <summary>
            /// One guild level's row. upgradeContributionCount is a long, and GuildMonsterID is hex
            /// so it can be compared with GuildMonster.ID.
            /// </summary>
            public class Guild
            {
                private int level;
                public int Level { get { return this.level; } }

                private int maxMemberCount;
                public int MaxMemberCount { get { return this.maxMemberCount; } }

                private long upgradeContributionCount;
                public long UpgradeContributionCount { get { return this.upgradeContributionCount; } }

                private int guildMonsterID;
                public int GuildMonsterID { get { return this.guildMonsterID; } }

                private ItemForUpgradeGuild itemForUpgradeGuild = null;
                public ItemForUpgradeGuild ItemForUpgradeGuildProp { get { return this.itemForUpgradeGuild; } }

                public static Guild Load(SecurityElement element)
                {
                    if (element.Tag != "Guild")
                    {
                        return null;
                    }
                    Guild guild = new Guild();
                    guild.level = StrParser.ParseDecInt(element.Attribute("level"), guild.level);
                    guild.maxMemberCount = StrParser.ParseDecInt(element.Attribute("maxMemberCount"), guild.maxMemberCount);
                    guild.upgradeContributionCount = StrParser.ParseDecLong(element.Attribute("upgradeContributionCount"), guild.upgradeContributionCount);
                    guild.guildMonsterID = StrParser.ParseHexInt(element.Attribute("GuildMonsterID"), guild.guildMonsterID);
                    // Each child overwrites the field with ItemForUpgradeGuild.Load's result, so
                    // the value comes from the last child only. If that last child has another
                    // tag, the field ends up null.
                    if (element.Children != null)
                    {
                        foreach (SecurityElement child in element.Children)
                        {
                            guild.itemForUpgradeGuild = ItemForUpgradeGuild.Load(child);
                        }
                    }

                    return guild;
                }

                /// <summary>
                /// Uses the same layout as ItemForCreateGuild, id in hex and count in decimal, but
                /// under the tag ItemForUpgradeGuild.
                /// </summary>
                public class ItemForUpgradeGuild
                {
                    private int id = 0;
                    private int count = 0;

                    public ItemForUpgradeGuild() { }

                    public int ID { get { return this.id; } }
                    public int Count { get { return this.count; } }

                    public static ItemForUpgradeGuild Load(SecurityElement element)
                    {
                        if (element.Tag != "ItemForUpgradeGuild")
                        {
                            return null;
                        }
                        ItemForUpgradeGuild item = new ItemForUpgradeGuild();
                        item.id = StrParser.ParseHexInt(element.Attribute("id"), item.id);
                        item.count = StrParser.ParseDecInt(element.Attribute("count"), item.count);
                        return item;
                    }
                }
            }
        }
    }
}
