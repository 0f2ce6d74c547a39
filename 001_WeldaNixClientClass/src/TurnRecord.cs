/*
 * Holds one combat turn: its type, the index of the acting avatar and an ordered list of action
 * records. Both conversions copy the two integers and convert each ActionRecord in list order.
 * Callers read the actions through GetRecordCount and GetRecord; turnType and avatarIndex have no
 * public accessor.
 */
using System.Collections.Generic;
using com.weldanix.corgi.protocol;

namespace WeldaNix.ClientClass
{
    /// <summary>
    /// Client copy of one combat turn: its type, the acting avatar and its action records in wire
    /// order.
    /// </summary>
    public class TurnRecord
    {
        private int turnType;
        private int avatarIndex;
        private List<ActionRecord> actionRecords = new List<ActionRecord>();

        public int GetRecordCount()
        {
            return actionRecords.Count;
        }

        public ActionRecord GetRecord(int index)
        {
            // Valid indexes run from 0 to GetRecordCount()-1; others throw
            // ArgumentOutOfRangeException.
            return actionRecords[index];
        }

        public com.weldanix.corgi.protocol.TurnRecord ToProtoBufClass()
        {
            com.weldanix.corgi.protocol.TurnRecord turnRecord = new com.weldanix.corgi.protocol.TurnRecord();
            turnRecord.turnType = turnType;
            turnRecord.avatarIndex = avatarIndex;
            foreach (ActionRecord actionRecord in actionRecords)
            {
                turnRecord.actionRecords.Add(actionRecord.ToProtoBufClass());
            }

            return turnRecord;
        }

        public void FromProtoBufClass(com.weldanix.corgi.protocol.TurnRecord turnRecord)
        {
            turnType = turnRecord.turnType;
            avatarIndex = turnRecord.avatarIndex;
            // Actions are appended without clearing, so calling this twice on one instance holds
            // both sets.
            foreach (com.weldanix.corgi.protocol.ActionRecord actionRecord in turnRecord.actionRecords)
            {
                ActionRecord ar = new ActionRecord();
                ar.FromProtoBufClass(actionRecord);
                actionRecords.Add(ar);
            }
        }
    }
}
