/*
 * Fills a guild member from its protocol message, copying authority and contribution directly and
 * building a new short profile only when the message carries one.
 */
namespace WeldaNix.ClientClass
{
    /// <summary>
    /// A guild member: short profile, authority and total contribution.
    /// </summary>
    public class GuildUnit
    {
        public MiniSocialUnit MiniSocialUnit { get; set; }
        public int AuthorityID { get; set; }
        public long TotalContribution { get; set; }

        public void FromProtoBufClass(com.weldanix.corgi.protocol.GuildUnit guildUnit)
        {
            // Cleared first, so a reused instance whose message has no profile ends with null
            // instead of an earlier profile.
            MiniSocialUnit = null;
            if (guildUnit.miniSocialUnit != null)
            {
                MiniSocialUnit = new MiniSocialUnit();
                MiniSocialUnit.FromProtoBufClass(guildUnit.miniSocialUnit);
            }
            AuthorityID = guildUnit.authorityID;
            TotalContribution = guildUnit.totalContribution;
        }
    }
}
