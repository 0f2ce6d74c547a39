using System;
using WeldaNix.Common;

namespace WeldaNix.ClientClass
{
    /// <summary>
    /// One node of a tournament tree: the player there, the combat that decided it and the IDs of
    /// its two child nodes.
    /// </summary>
    public class TournamentNode
    {
        public int NodeID { get; set; }
        public MiniSocialUnit MiniSocialUnit { get; set; }
        public Guid CombatGuid { get; set; }
        public int Left { get; set; }
        public int Right { get; set; }

        public void fromProtobufClass(com.weldanix.corgi.protocol.TournamentNode node)
        {
            NodeID = node.nodeID;
            MiniSocialUnit = null;
            if (node.miniSocialUnit != null)
            {
                MiniSocialUnit = new MiniSocialUnit();
                MiniSocialUnit.FromProtoBufClass(node.miniSocialUnit);
            }
            CombatGuid = node.combatGuid == null ? Guid.Empty : new Guid(BigEndianTransfer.GUIDToBytes(node.combatGuid));
            Left = node.left;
            Right = node.right;
        }
    }
}
