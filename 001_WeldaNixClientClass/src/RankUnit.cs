/*
 * Fills one rank list row from its protocol message. Rank and value are copied, and the player
 * profile and guild entry are each built only when present. A row can therefore end with either,
 * both or neither set.
 */
namespace WeldaNix.ClientClass
{
    /// <summary>
    /// One row of a rank list: a player, or a guild for guild ranks.
    /// </summary>
    public class RankUnit
    {
        public int Rank { get; set; }
        public SocialUnit SocialUnit { get; set; }
        public GuildRankUnit GuildRankUnit { get; set; }
        public int Value { get; set; }

        public void FromProtoBufClass(com.weldanix.corgi.protocol.RankUnit rankUnit)
        {
            Rank = rankUnit.rank;
            // Both references are reset before their checks, so a reused row holds only what the
            // current message carries.
            SocialUnit = null;
            if (rankUnit.socialUnit != null)
            {
                SocialUnit = new SocialUnit();
                SocialUnit.FromProtoBufClass(rankUnit.socialUnit);
            }
            GuildRankUnit = null;
            if (rankUnit.guildRankUnit != null)
            {
                GuildRankUnit = new GuildRankUnit();
                GuildRankUnit.FromProtoBufClass(rankUnit.guildRankUnit);
            }
            Value = rankUnit.value;
        }
    }
}
