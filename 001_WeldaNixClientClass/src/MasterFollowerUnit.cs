/*
 * Converts a follower-and-master pairing to and from its protocol message. The follower's profile
 * nests as a SocialUnit when present. The master travels as a bare ID in the wire field master.
 * Duration, reward and protect time are copied unchanged in both directions.
 */
namespace WeldaNix.ClientClass
{
    /// <summary>
    /// A follower and its master; MasterID is the wire's master.
    /// </summary>
    public class MasterFollowerUnit
    {
        public SocialUnit SocialUnit { get; set; }
        public int MasterID { get; set; }
        public long TimeDuration { get; set; }
        public int RewardInTurn { get; set; }
        public long ProtectTime { get; set; }

        public com.weldanix.corgi.protocol.MasterFollowerUnit ToProtoBufClass()
        {
            com.weldanix.corgi.protocol.MasterFollowerUnit unit = new com.weldanix.corgi.protocol.MasterFollowerUnit();
            // Without a profile the wire field stays unset.
            if (SocialUnit != null)
                unit.socialUnit = SocialUnit.ToProtoBufClass();
            unit.master = MasterID;
            unit.timeDuration = TimeDuration;
            unit.rewardInTurn = RewardInTurn;
            unit.protectTime = ProtectTime;
            return unit;
        }

        public void FromProtoBufClass(com.weldanix.corgi.protocol.MasterFollowerUnit unit)
        {
            // Reset first, so a reused instance does not keep a profile that the new message
            // lacks.
            SocialUnit = null;
            if (unit.socialUnit != null)
            {
                SocialUnit = new SocialUnit();
                SocialUnit.FromProtoBufClass(unit.socialUnit);
            }
            MasterID = unit.master;
            TimeDuration = unit.timeDuration;
            RewardInTurn = unit.rewardInTurn;
            ProtectTime = unit.protectTime;
        }
    }
}
