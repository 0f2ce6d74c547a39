/*
 * Client copy of one tournament group: its level ID, a root node ID, a raw status code and its
 * nodes. fromProtobufClass copies the scalar fields, then builds one TournamentNode per protocol
 * node in order, and each node fills itself from its own data.
 */
using System.Collections.Generic;

namespace WeldaNix.ClientClass
{
    public class TournamentGroup
    {
        // Pairing (5) is the code PlayerCache.SetTournamentGroup keeps; End is the code after it.
        public class _Status
        {
            public const int Pairing = 5;
            public const int End = 6;
        }

        int levelID;
        int rootNodeID;
        /// <summary>
        /// Created empty, so TournamentNodeList is never null; fromProtobufClass appends to it, so
        /// a second load adds nodes after the first load's.
        /// </summary>
        List<TournamentNode> tournamentNodeList = new List<TournamentNode>();
        /// <summary>
        /// Raw status code from the server; _Status names the codes callers test.
        /// </summary>
        int status;
        public TournamentGroup()
        {
        }

        public int LevelID
        {
            get
            {
                return this.levelID;
            }
        }

        public int RootNodeID
        {
            get
            {
                return this.rootNodeID;
            }
        }

        /// <summary>
        /// Returns the code unchecked, and values outside _Status pass through as they are, so
        /// compare against the _Status constants rather than assuming only those two occur.
        /// </summary>
        public int Status
        {
            get
            {
                return this.status;
            }
        }

        public List<TournamentNode> TournamentNodeList
        {
            get
            {
                return this.tournamentNodeList;
            }
        }

        public void fromProtobufClass(com.weldanix.corgi.protocol.TournamentGroup tournamentGroupData)
        {
            this.rootNodeID = tournamentGroupData.rootNodeID;
            this.levelID = tournamentGroupData.levelID;
            this.status = tournamentGroupData.status;
            foreach (com.weldanix.corgi.protocol.TournamentNode TournamentNodeData in tournamentGroupData.tournamentNode)
            {
                TournamentNode TournamentNode = new TournamentNode();
                TournamentNode.fromProtobufClass(TournamentNodeData);
                this.tournamentNodeList.Add(TournamentNode);
            }
        }

    }
}
