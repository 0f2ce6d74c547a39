/*
 * Copies one tournament result from its protocol message field by field, with no reverse
 * conversion and no checks on the values.
 */
namespace WeldaNix.ClientClass
{
    /// <summary>
    /// The player's result in one tournament: wagers, winnings and how far they went.
    /// </summary>
    public class TournamentResult
    {
        public int TournamentID { get; set; }
        public int GameMoneyWager { get; set; }
        public int RealMoneyWager { get; set; }
        public int GameMoneyWagerGotten { get; set; }
        /// <summary>
        /// The property is named RealMoneyWagerGooten and is filled from the wire's
        /// realMoneyWagerGotten, so searching by the wire name will not find it.
        /// </summary>
        public int RealMoneyWagerGooten { get; set; }
        public int Turn { get; set; }
        public bool HasGotten { get; set; }
        public long Time { get; set; }
        public int LevelID { get; set; }
        public int Status { get; set; }
        public bool IsChampion { get; set; }
        public int GameMoneyFromCombat { get; set; }

        public void fromProtobufClass(com.weldanix.corgi.protocol.TournamentResult result)
        {
            TournamentID = result.tournamentID;
            GameMoneyWager = result.gameMoneyWager;
            RealMoneyWager = result.realMoneyWager;
            GameMoneyWagerGotten = result.gameMoneyWagerGotten;
            // The one place the two differently spelled names meet; renaming either side must keep
            // this mapping.
            RealMoneyWagerGooten = result.realMoneyWagerGotten;
            Turn = result.turn;
            HasGotten = result.hasGotten;
            Time = result.time;
            LevelID = result.levelID;
            Status = result.status;
            IsChampion = result.isChampion;
            GameMoneyFromCombat = result.gameMoneyFromCombat;
        }
    }
}
