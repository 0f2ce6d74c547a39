/*
 * Holds one guild's row of a rank list (level, name and total contribution) and fills it from the
 * protocol message of the same name.
 */
namespace WeldaNix.ClientClass
{
    /// <summary>
    /// A guild's row in a guild rank list.
    /// </summary>
    public class GuildRankUnit
    {
        public int Level { get; set; }
        public string GuildName { get; set; }
        public long TotalContribution { get; set; }

        /// <summary>
        /// Overwrites all three properties with the message's values, unchanged.
        /// </summary>
        public void FromProtoBufClass(com.weldanix.corgi.protocol.GuildRankUnit guildRankUnit)
        {
            Level = guildRankUnit.level;
            GuildName = guildRankUnit.guildName;
            TotalContribution = guildRankUnit.totalContribution;
        }
    }
}
