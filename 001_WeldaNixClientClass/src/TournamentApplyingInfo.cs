/*
 * Holds a tournament's applying data for the client: the StartTime and EndTime values, the
 * game-money and real-money wagers, whether the player has applied, a level ID and the per-group
 * configurations. fromProtobufClass fills all of this from the protocol message, and
 * GetTournamentGroupConfig then finds a group's configuration by ID. HasApplied and LevelID also
 * have setters, so client code can change them after loading.
 */
using System.Collections.Generic;

namespace WeldaNix.ClientClass
{
    public class TournamentApplyingInfo
    {
        int tournamentID;
        long startTime;
        long endTime;
        int gameMoneyWager;
        int realMoneyWager;
        /// <summary>
        /// Starts false, so an instance that has not been loaded reports the player as not applied.
        /// </summary>
        bool hasApplied = false;
        /// <summary>
        /// Initialised empty, so GroupingConfigList and GetTournamentGroupConfig work before
        /// loading; the lookup then just returns null.
        /// </summary>
        List<TournamentGroupConfig> groupingConfigList = new List<TournamentGroupConfig>();
        int levelID;
        public TournamentApplyingInfo()
        {
        }

        public int TournamentID
        {
            get
            {
                return this.tournamentID;
            }
        }

        public long StartTime
        {
            get
            {
                return this.startTime;
            }
        }

        public long EndTime
        {
            get
            {
                return this.endTime;
            }
        }

        public int GameMoneyWager
        {
            get
            {
                return this.gameMoneyWager;
            }
        }

        public int RealMoneyWager
        {
            get
            {
                return this.realMoneyWager;
            }
        }

        public bool HasApplied
        {
            get
            {
                return this.hasApplied;
            }
            set
            {
                this.hasApplied = value;
            }
        }

        public List<TournamentGroupConfig> GroupingConfigList
        {
            get
            {
                return this.groupingConfigList;
            }
        }
        /// <summary>
        /// Linear search that returns the first config whose GroupID matches. With duplicate IDs
        /// the earlier one in protocol order wins: for IDs [1, 2, 2], asking for 2 returns the
        /// second entry. It returns null when nothing matches or the list is empty, so callers must
        /// check.
        /// </summary>
        public TournamentGroupConfig GetTournamentGroupConfig(int groupID)
        {
            foreach (TournamentGroupConfig tournamentGroupConfig in groupingConfigList)
            {
                if (tournamentGroupConfig.GroupID == groupID)
                {
                    return tournamentGroupConfig;
                }
            }
            return null;
        }

        public int LevelID
        {
            get
            {
                return levelID;
            }
            set
            {
                levelID = value;
            }
        }

        public void fromProtobufClass(com.weldanix.corgi.protocol.TournamentApplyingInfo tournamentApplyingInfoData)
        {
            this.hasApplied = tournamentApplyingInfoData.hasApplied;
            this.realMoneyWager = tournamentApplyingInfoData.realMoneyWager;
            this.gameMoneyWager = tournamentApplyingInfoData.gameMoneyWager;
            this.tournamentID = tournamentApplyingInfoData.tournamentID;
            this.startTime = tournamentApplyingInfoData.startTime;
            this.endTime = tournamentApplyingInfoData.endTime;
            this.levelID = tournamentApplyingInfoData.levelID;
            // Appends to the existing list rather than clearing it, so loading twice keeps the old
            // configs ahead of the new ones, and GetTournamentGroupConfig keeps finding the old
            // match first.
            foreach (com.weldanix.corgi.protocol.TournamentGroupConfig tournamentGroupConfigData in tournamentApplyingInfoData.groupingConfig)
            {
                TournamentGroupConfig tournamentGroupConfig = new TournamentGroupConfig();
                tournamentGroupConfig.fromProtobufClass(tournamentGroupConfigData);
                groupingConfigList.Add(tournamentGroupConfig);
            }
        }
    }
}
