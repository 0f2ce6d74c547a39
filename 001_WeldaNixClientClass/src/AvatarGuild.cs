/*
 * Client copy of the avatar's guild membership: the Guild object plus authority, contribution,
 * boss-challenge and reward figures. FromProtoBufClass is the only conversion. The setters let
 * other code update single values afterwards.
 */
namespace WeldaNix.ClientClass
{
    public class AvatarGuild
    {
        private Guild guild;
        private int authorityID;
        private int contribution;
        private int challengeBossTimes;
        private long totalContribution;
        private int bossRewardID;
        private int contributionItemCount;


        public AvatarGuild()
        {
        }

        public Guild Guild
        {
            get { return guild; }
            set { guild = value; }
        }

        public int AuthorityID
        {
            get { return this.authorityID; }
            set { this.authorityID = value; }
        }

        public int Contribution
        {
            get { return this.contribution; }
            set { this.contribution = value; }
        }

        public int ChallengeBossTimes
        {
            get { return challengeBossTimes; }
            set { challengeBossTimes = value; }
        }

        public long TotalContribution
        {
            get { return totalContribution; }
            set { totalContribution = value; }
        }

        public int BossRewardID
        {
            get { return bossRewardID; }
            set { bossRewardID = value; }
        }

        public int ContributionItemCount
        {
            get { return contributionItemCount; }
            set { this.contributionItemCount = value; }
        }

        /// <summary>
        /// A null message returns at once and leaves every field as it was.
        /// </summary>
        public void FromProtoBufClass(com.weldanix.corgi.protocol.AvatarGuild avatarGuild)
        {
            if (avatarGuild == null)
            {
                return;
            }

            // The Guild is replaced with a new instance only when the message has one. Otherwise
            // the previous Guild is kept (null on a fresh object), while the numeric fields below
            // are still overwritten.
            if (avatarGuild.guild != null)
            {
                guild = new Guild();
                guild.FromProtoBufClass(avatarGuild.guild);
            }

            this.authorityID = avatarGuild.authorityID;
            this.contribution = avatarGuild.contribution;
            this.challengeBossTimes = avatarGuild.challengeBossTimes;
            this.totalContribution = avatarGuild.totalContribution;
            this.bossRewardID = avatarGuild.bossRewardID;
            this.contributionItemCount = avatarGuild.contributionItemCount;
        }
    }
}
