/*
 * Holds one recorded action: a source and a target avatar index, plus an ordered list of
 * EventRecord entries. It converts the action to and from the
 * com.weldanix.corgi.protocol.ActionRecord message. Every property is read-only, so values only
 * enter through FromProtoBufClass. ToProtoBufClass rebuilds the message and converts each event in
 * list order.
 */
using System.Collections.Generic;
using com.weldanix.corgi.protocol;

namespace WeldaNix.ClientClass
{
    public class ActionRecord
    {
        private int actionID;
        /// <summary>
        /// Both indices start at -1 and keep that value until FromProtoBufClass copies them from a
        /// message.
        /// </summary>
        private int srcAvatarIndex = -1;
        private int targetAvatarIndex = -1;
        private List<EventRecord> eventRecords = new List<EventRecord>();

        public ActionRecord()
        {
        }

        public int ActionID
        {
            get { return actionID; }
        }

        public int SrcAvatarIndex
        {
            get { return srcAvatarIndex; }
        }

        public int TargetAvatarIndex
        {
            get { return targetAvatarIndex; }
        }

        public int GetRecordCount()
        {
            return eventRecords.Count;
        }

        public EventRecord GetRecord(int index)
        {
            // The index goes straight to the list indexer, so a value outside 0 to
            // GetRecordCount() - 1 throws ArgumentOutOfRangeException.
            return eventRecords[index];
        }

        public com.weldanix.corgi.protocol.ActionRecord ToProtoBufClass()
        {
            com.weldanix.corgi.protocol.ActionRecord actionRecord = new com.weldanix.corgi.protocol.ActionRecord();
            actionRecord.actionID = actionID;
            actionRecord.srcAvatarIndex = srcAvatarIndex;
            actionRecord.targetAvatarIndex = targetAvatarIndex;

            foreach (EventRecord eventRecord in eventRecords)
            {
                actionRecord.eventRecords.Add(eventRecord.ToProtoBufClass());
            }

            return actionRecord;
        }

        public void FromProtoBufClass(com.weldanix.corgi.protocol.ActionRecord actionRecord)
        {
            actionID = actionRecord.actionID;
            srcAvatarIndex = actionRecord.srcAvatarIndex;
            targetAvatarIndex = actionRecord.targetAvatarIndex;
            // Events are appended without clearing the list, so loading a second message into the
            // same instance adds its events after the first message's events.
            foreach (com.weldanix.corgi.protocol.EventRecord eventRecord in actionRecord.eventRecords)
            {
                EventRecord er = new EventRecord();
                er.FromProtoBufClass(eventRecord);
                eventRecords.Add(er);
            }
        }
    }
}
