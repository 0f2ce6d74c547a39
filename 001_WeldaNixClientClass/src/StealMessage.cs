/*
 * Fills one theft entry from its protocol message, copying times and money count and building the
 * thief's profile only when the message has one.
 */
namespace WeldaNix.ClientClass
{
    /// <summary>
    /// Who stole from a follower's work, how often and how much.
    /// </summary>
    public class StealMessage
    {
        public SocialUnit ThiefSocialUnit { get; set; }
        public int Times { get; set; }
        public int MoneyCount { get; set; }

        public void FromProtoBufClass(com.weldanix.corgi.protocol.StealMessage stealMessage)
        {
            // Reset first, so a reused entry without a thief on the wire does not keep an earlier
            // thief.
            ThiefSocialUnit = null;
            if (stealMessage.thiefSocialUnit != null)
            {
                ThiefSocialUnit = new SocialUnit();
                ThiefSocialUnit.FromProtoBufClass(stealMessage.thiefSocialUnit);
            }
            Times = stealMessage.times;
            MoneyCount = stealMessage.moneyCount;
        }
    }
}
