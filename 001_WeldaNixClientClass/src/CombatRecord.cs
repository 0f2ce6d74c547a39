/*
 * Holds the round-by-round record of one combat as an ordered list of RoundRecord entries,
 * converts it to and from the protocol CombatRecord, and gives index access to the rounds.
 */
using System.Collections.Generic;
using com.weldanix.corgi.protocol;

namespace WeldaNix.ClientClass
{
    public class CombatRecord
    {
        List<RoundRecord> roundRecords = new List<RoundRecord>();

        public int GetRecordCount()
        {
            return roundRecords.Count;
        }

        public RoundRecord GetRecord(int index)
        {
            // index must lie in 0..GetRecordCount() - 1, otherwise the List indexer throws
            // ArgumentOutOfRangeException.
            return roundRecords[index];
        }

        public com.weldanix.corgi.protocol.CombatRecord ToProtoBufClass()
        {
            com.weldanix.corgi.protocol.CombatRecord combatRecord = new com.weldanix.corgi.protocol.CombatRecord();
            foreach (RoundRecord roundRecord in roundRecords)
            {
                combatRecord.roundRecords.Add(roundRecord.ToProtoBufClass());
            }

            return combatRecord;
        }

        public void FromProtoBufClass(com.weldanix.corgi.protocol.CombatRecord combatRecord)
        {
            if (combatRecord == null)
            {
                return;
            }
            // Rounds are appended, so loading twice into the same object adds the rounds again
            // instead of replacing them.
            foreach (var roundRecord in combatRecord.roundRecords)
            {
                RoundRecord clientRoundRecord = new RoundRecord();
                clientRoundRecord.FromProtoBufClass(roundRecord);
                roundRecords.Add(clientRoundRecord);
            }
        }
    }
}
