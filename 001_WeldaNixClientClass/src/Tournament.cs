/*
 * Mirrors a server tournament on the client. fromProtobufClass copies its ID and time, then builds
 * one TournamentGroup per protocol group, in protocol order, and each group fills itself from its
 * own data.
 */
using System.Collections.Generic;

namespace WeldaNix.ClientClass
{
    public class Tournament
    {
        // Values of ClientServerCommon._TournamentStatus: applying ended, combat ended.
        public enum _status
        {
            Close = 3,
            Over = 5,
        }

        int tournamentID;
        long time;
        /// <summary>
        /// Created empty with the object, so TournamentGroupList is never null even before
        /// fromProtobufClass runs.
        /// </summary>
        List<TournamentGroup> tournamentGroupList = new List<TournamentGroup>();

        public Tournament()
        {
        }

        public int TournamentID
        {
            get
            {
                return this.tournamentID;
            }
        }

        public List<TournamentGroup> TournamentGroupList
        {
            get 
            {
                return this.tournamentGroupList;
            }
        }

        public void fromProtobufClass(com.weldanix.corgi.protocol.Tournament tournamentData)
        {
            this.time = tournamentData.time;
            this.tournamentID = tournamentData.tournamentID;
            // Groups are appended, not replaced, so a second call on one instance leaves the first
            // call's groups ahead of the new ones.
            foreach (com.weldanix.corgi.protocol.TournamentGroup tournamentGroupData in tournamentData.tournamentGroups)
            {
                TournamentGroup tournamentGroup = new TournamentGroup();
                tournamentGroup.fromProtobufClass(tournamentGroupData);
                this.tournamentGroupList.Add(tournamentGroup);
            }
        }
    }
}
