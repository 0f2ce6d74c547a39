/*
 * Response message pairing callback (field 1) with result (field 2). Both are signed ints that
 * protobuf-net encodes as ZigZag varints.
 */
namespace com.weldanix.corgi.protocol
{
    [ProtoBuf.ProtoContractAttribute(Name = @"ReportSendingMicroblogRes")]
    public class ReportSendingMicroblogRes
    {
        private int _callback = default(int);
        
        private int _result = default(int);
        
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"callback", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        
        /// <summary>
        /// The field is optional and defaults to 0, so a result of 0 and a missing result decode to
        /// the same value.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"result", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
    }
}
