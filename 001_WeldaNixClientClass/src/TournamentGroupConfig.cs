/*
 * Holds one tournament group's wager choices as two integer lists, one for game money and one for
 * real money, both refilled from the protocol message.
 */
using System.Collections.Generic;

namespace WeldaNix.ClientClass
{
    /// <summary>
    /// The wager choices of one tournament group.
    /// </summary>
    public class TournamentGroupConfig
    {
        private List<int> gameMoneyWagerConfig = new List<int>();
        private List<int> realMoneyWagerConfig = new List<int>();

        public int GroupID { get; set; }

        public List<int> GameMoneyWagerConfigList
        {
            get { return gameMoneyWagerConfig; }
        }

        public List<int> RealMoneyWagerConfigList
        {
            get { return realMoneyWagerConfig; }
        }

        public void fromProtobufClass(com.weldanix.corgi.protocol.TournamentGroupConfig config)
        {
            GroupID = config.groupID;
            // Each list is cleared before AddRange, so applying a new config replaces the choices
            // instead of adding to them. The getters return these same list instances, so anyone
            // holding them sees the update.
            gameMoneyWagerConfig.Clear();
            gameMoneyWagerConfig.AddRange(config.gameMoneyWagerConfig);
            realMoneyWagerConfig.Clear();
            realMoneyWagerConfig.AddRange(config.realMoneyWagerConfig);
        }
    }
}
