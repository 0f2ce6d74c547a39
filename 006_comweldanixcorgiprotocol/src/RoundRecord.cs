/*
 * Message holding repeated field 1 as a list of TurnRecord sub-messages, each written as a
 * length-delimited entry in list order. The list is created once and has no setter, so decoding
 * appends entries to it rather than replacing it.
 */
using System.Collections.Generic;


namespace com.weldanix.corgi.protocol
{
    [ProtoBuf.ProtoContractAttribute(Name = @"RoundRecord")]
    public class RoundRecord
    {
        private readonly List<com.weldanix.corgi.protocol.TurnRecord> _turnRecords = new List<com.weldanix.corgi.protocol.TurnRecord>();
        
        [global::ProtoBuf.ProtoMemberAttribute(1, Name = @"turnRecords", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<com.weldanix.corgi.protocol.TurnRecord> turnRecords
        {
            get { return _turnRecords; }
        }
    }
}
