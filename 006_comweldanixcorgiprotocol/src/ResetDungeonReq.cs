/*
 * Request message with three ZigZag int fields numbered 1 to 3: callback, dungeonID and resetType.
 * protobuf-net identifies them by these numbers, so renumbering one would break compatibility with
 * data already encoded.
 */
namespace com.weldanix.corgi.protocol
{
    [ProtoBuf.ProtoContractAttribute(Name = @"ResetDungeonReq")]
    public class ResetDungeonReq
    {
        private int _callback = default(int);
        
        private int _dungeonID = default(int);
        
        private int _resetType = default(int);
        
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"callback", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        
        /// <summary>
        /// Any field left at 0 is skipped on write. A dungeonID or resetType of 0 therefore decodes
        /// exactly like an absent one.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"dungeonID", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int dungeonID
        {
            get { return _dungeonID; }
            set { _dungeonID = value; }
        }
        
        /// <summary>
        /// Tag 3 with the varint wire type gives the key (3&lt;&lt;3)|0 = 24, which fits in one
        /// byte. Each field here therefore costs one key byte plus its varint.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = @"resetType", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int resetType
        {
            get { return _resetType; }
            set { _resetType = value; }
        }
    }
}
