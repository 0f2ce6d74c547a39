/*
 * Keeps a client-side copy of a guild's state, filled from protocol messages. Loading the full
 * Guild message overwrites every property and rebuilds the member list, while the combat message
 * overwrites only a subset. The instance owns one member list, exposes it by reference and
 * searches it linearly for lookups.
 */
using System.Collections.Generic;

namespace WeldaNix.ClientClass
{
    /// <summary>
    /// A guild. Loading a GuildCombat updates only the level, contribution, item and boss values it
    /// carries and leaves the rest as it was.
    /// </summary>
    public class Guild
    {
        // GuildUnit.AuthorityID values; a lower ID ranks higher.
        public class _Authority
        {
            public const int Chairman = 1;
            public const int ViceChairman = 2;
            public const int Elder = 3;
            public const int Custodian = 4;
            public const int Member = 5;
        }

        /// <summary>
        /// Created once and never reassigned, so a reference obtained from Members still points at
        /// this guild's list after later reloads.
        /// </summary>
        private List<GuildUnit> members = new List<GuildUnit>();

        public int GuildID { get; set; }
        public string Name { get; set; }
        public long CreateTime { get; set; }
        public int PresidentID { get; set; }
        public int Level { get; set; }
        public int Contribution { get; set; }
        public long TotalContribution { get; set; }
        public int GuildItemCount { get; set; }
        public int BossID { get; set; }
        public long BossHP { get; set; }
        public long BossBornTime { get; set; }
        public int Rank { get; set; }
        public string Declaration { get; set; }

        /// <summary>
        /// Hands out the internal list itself, so adding or removing through it changes the guild's
        /// members directly.
        /// </summary>
        public List<GuildUnit> Members
        {
            get { return members; }
        }

        /// <summary>
        /// Returns the member with that game account ID, or null.
        /// </summary>
        public GuildUnit getGuildUnit(int gameAccountID)
        {
            // Scans in list order, so if two members share an account ID the first one is
            // returned; members without a MiniSocialUnit are skipped instead of throwing.
            foreach (GuildUnit member in members)
            {
                if (member.MiniSocialUnit != null && member.MiniSocialUnit.GameAccountID == gameAccountID)
                    return member;
            }
            return null;
        }

        public void FromProtoBufClass(com.weldanix.corgi.protocol.Guild guild)
        {
            GuildID = guild.guildID;
            Name = guild.name;
            CreateTime = guild.createTime;
            PresidentID = guild.presidentID;
            Level = guild.level;
            Contribution = guild.contribution;
            TotalContribution = guild.totalContribution;
            GuildItemCount = guild.guildItemCount;
            BossID = guild.bossID;
            BossHP = guild.bossHP;
            BossBornTime = guild.bossBornTime;
            Rank = guild.rank;
            Declaration = guild.declaration;
            // Clearing first makes the list match the message exactly; an empty member list in the
            // message leaves the guild with no members, and old GuildUnit objects are dropped, not
            // updated.
            members.Clear();
            foreach (com.weldanix.corgi.protocol.GuildUnit memberData in guild.members)
            {
                GuildUnit member = new GuildUnit();
                member.FromProtoBufClass(memberData);
                members.Add(member);
            }
        }

        /// <summary>
        /// GuildID is also overwritten here; on a new Guild the untouched strings stay null and the
        /// member list stays empty.
        /// </summary>
        public void FromProtoBufClass(com.weldanix.corgi.protocol.GuildCombat guildCombat)
        {
            GuildID = guildCombat.guildID;
            Level = guildCombat.level;
            Contribution = guildCombat.contribution;
            TotalContribution = guildCombat.totalContribution;
            GuildItemCount = guildCombat.guildItemCount;
            BossID = guildCombat.bossID;
            BossHP = guildCombat.bossHP;
            BossBornTime = guildCombat.bossBornTime;
        }
    }
}
