/*
 * Checks that converting a protocol RankUnit carrying a guild row fills the client RankUnit with
 * the rank and the guild's name, level and total contribution, while the social part stays empty.
 */
using Xunit;

namespace Game.Tests
{
    public class ClientClassTests
    {
        [Fact]
        public void GuildRankRowIsReadIntoClientGuildRankUnit()
        {
            var message = new com.weldanix.corgi.protocol.RankUnit { rank = 3, value = 900 };
            message.guildRankUnit = new com.weldanix.corgi.protocol.GuildRankUnit { level = 4, guildName = "Oak", totalContribution = 12345 };

            var rank = new WeldaNix.ClientClass.RankUnit();
            // The message sets only the guild sub-message, so the null SocialUnit below shows that
            // an absent social row is left unset.
            rank.FromProtoBufClass(message);

            Assert.Equal(3, rank.Rank);
            Assert.Null(rank.SocialUnit);
            Assert.Equal("Oak", rank.GuildRankUnit.GuildName);
            Assert.Equal(4, rank.GuildRankUnit.Level);
            Assert.Equal(12345, rank.GuildRankUnit.TotalContribution);
        }
    }
}
