/*
 * Holds one combat round as an ordered list of turns and converts it to and from the protocol
 * message by converting each TurnRecord in list order, so turn order matches on both sides.
 * Callers walk the turns with GetRecordCount and GetRecord.
 */
using System.Collections.Generic;
using com.weldanix.corgi.protocol;

namespace WeldaNix.ClientClass
{
    /// <summary>
    /// Client copy of one combat round: its turn records in wire order.
    /// </summary>
    public class RoundRecord
    {
        private List<TurnRecord> turnRecords = new List<TurnRecord>();

        public int GetRecordCount()
        {
            return turnRecords.Count;
        }

        public TurnRecord GetRecord(int index)
        {
            // The index must be from 0 to GetRecordCount()-1; List throws
            // ArgumentOutOfRangeException otherwise.
            return turnRecords[index];
        }

        public com.weldanix.corgi.protocol.RoundRecord ToProtoBufClass()
        {
            com.weldanix.corgi.protocol.RoundRecord roundRecord = new com.weldanix.corgi.protocol.RoundRecord();
            foreach (TurnRecord turnRecord in turnRecords)
            {
                roundRecord.turnRecords.Add(turnRecord.ToProtoBufClass());
            }

            return roundRecord;
        }

        public void FromProtoBufClass(com.weldanix.corgi.protocol.RoundRecord roundRecord)
        {
            // Turns are appended to any already held, so a second call on the same instance holds
            // both sets of turns.
            foreach (com.weldanix.corgi.protocol.TurnRecord turnRecord in roundRecord.turnRecords)
            {
                TurnRecord tr = new TurnRecord();
                tr.FromProtoBufClass(turnRecord);
                turnRecords.Add(tr);
            }
        }
    }
}
