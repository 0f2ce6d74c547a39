/*
 * Records one combat event as an event index plus the list of per-target records it produced, and
 * converts these to and from the protocol EventRecord. Records can be added one at a time with
 * AddRecord or loaded in bulk by FromProtoBufClass. Both append to the list, and ToProtoBufClass
 * writes the records back in the same order.
 */
using System.Collections.Generic;
using com.weldanix.corgi.protocol;

namespace WeldaNix.ClientClass
{
    // 战斗事件中单个事件的记录
    public class EventRecord
    {
        // 战斗派生索引
        // 该索引指向该战斗事件最初始的战斗活动（可能不是该战斗事件的第一个战斗活动）
        int eventIndex;

        // 目标记录列表
        List<EventTargetRecord> eventTargetRecords = new List<EventTargetRecord>();

        /// <summary>
        /// 获取战斗派生索引
        /// </summary>
        public int EventIndex
        {
            get { 
                return eventIndex;      
            }
            set { 
                eventIndex = value;
            }
        }

        public void AddRecord(EventTargetRecord record, bool check = false)
        {
            eventTargetRecords.Add(record);
        }

        public int GetRecordCount()
        {
            return eventTargetRecords.Count;
        }

        public EventTargetRecord GetRecord(int index)
        {
            // index must lie in 0..GetRecordCount() - 1, otherwise the List indexer throws.
            return eventTargetRecords[index];
        }

        public com.weldanix.corgi.protocol.EventRecord ToProtoBufClass()
        {
            com.weldanix.corgi.protocol.EventRecord eventRecord = new com.weldanix.corgi.protocol.EventRecord();
            // The protocol field is named eventIdx while the client keeps eventIndex; the value is
            // copied unchanged.
            eventRecord.eventIdx = eventIndex;

            foreach (EventTargetRecord record in eventTargetRecords)
            {
                eventRecord.eventTargetRecords.Add(record.ToProtoBufClass());
            }

            return eventRecord;
        }

        public void FromProtoBufClass(com.weldanix.corgi.protocol.EventRecord eventRecord)
        {
            // eventRecord must not be null. eventIndex is overwritten, but target records are
            // appended after any that are already present.
            eventIndex = eventRecord.eventIdx;

            foreach (com.weldanix.corgi.protocol.EventTargetRecord record in eventRecord.eventTargetRecords)
            {
                EventTargetRecord clientRecord = new EventTargetRecord();
                clientRecord.FromProtoBufClass(record);
                eventTargetRecords.Add(clientRecord);
            }
        }


    }
}
