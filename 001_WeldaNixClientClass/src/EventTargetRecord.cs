/*
 * Converts one combat event's effect on a target to and from its protocol message, field by field.
 * When the target has a passive reaction, it is nested as an ActionRecord. The five integers map
 * one to one in both directions, so they come back unchanged after a round trip.
 */
namespace WeldaNix.ClientClass
{
    /// <summary>
    /// What one combat event did to one target, with the target's passive reaction if any.
    /// </summary>
    public class EventTargetRecord
    {
        public int TargetIndex { get; set; }
        public int EventType { get; set; }
        public int TestType { get; set; }
        public int Value { get; set; }
        public int Value1 { get; set; }
        public ActionRecord PassiveActionRecord { get; set; }

        public com.weldanix.corgi.protocol.EventTargetRecord ToProtoBufClass()
        {
            com.weldanix.corgi.protocol.EventTargetRecord record = new com.weldanix.corgi.protocol.EventTargetRecord();
            record.targetIndex = TargetIndex;
            record.eventType = EventType;
            record.testType = TestType;
            record.value = Value;
            record.value1 = Value1;
            // A null reaction leaves the protocol field unset rather than writing an empty record.
            if (PassiveActionRecord != null)
                record.passiveActionRecord = PassiveActionRecord.ToProtoBufClass();
            return record;
        }

        public void FromProtoBufClass(com.weldanix.corgi.protocol.EventTargetRecord record)
        {
            TargetIndex = record.targetIndex;
            EventType = record.eventType;
            TestType = record.testType;
            Value = record.value;
            Value1 = record.value1;
            // Reset before the check, so reusing this object for a record with no reaction does
            // not keep the previous reaction.
            PassiveActionRecord = null;
            if (record.passiveActionRecord != null)
            {
                PassiveActionRecord = new ActionRecord();
                PassiveActionRecord.FromProtoBufClass(record.passiveActionRecord);
            }
        }
    }
}
