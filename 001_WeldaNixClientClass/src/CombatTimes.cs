/*
 * Pairs an account ID with a count of combat times and converts the pair to and from the protocol
 * CombatTimes. Both properties can be set freely.
 */
using com.weldanix.corgi.protocol;

namespace WeldaNix.ClientClass
{
    public class CombatTimes
    {
        int accountID;
        int times;

        public int AccountID
        {
            get { return accountID;  }
            set { accountID = value; }
        }
        
        public int Times
        {
            get { return times; }
            set { times = value; }
        }

        public com.weldanix.corgi.protocol.CombatTimes ToProtoBufClass()
        {
            // A new protocol object is built on every call, so later edits to this instance do not
            // change one already returned.
            com.weldanix.corgi.protocol.CombatTimes combatTimesData = new com.weldanix.corgi.protocol.CombatTimes();
            combatTimesData.accountID = accountID;
            combatTimesData.times = times;
            return combatTimesData;
        }

        public void FromProtoBufClass(com.weldanix.corgi.protocol.CombatTimes combatTimesData)
        {
            // A null message keeps the current accountID and times unchanged.
            if (combatTimesData == null)
            {
                return;
            }
            times = combatTimesData.times;
            accountID = combatTimesData.accountID;
        }
    }
}
