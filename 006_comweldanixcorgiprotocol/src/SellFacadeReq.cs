/*
 * Request message with two ZigZag int fields, callback as field 1 and facadeID as field 2, written
 * and read by protobuf-net.
 */
namespace com.weldanix.corgi.protocol
{
    [ProtoBuf.ProtoContractAttribute(Name = @"SellFacadeReq")]
    public class SellFacadeReq
    {
        private int _callback = default(int);
        
        private int _facadeID = default(int);
        
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"callback", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        
        /// <summary>
        /// A facadeID of 0 matches the default, so it is dropped on write. A reader cannot tell it
        /// apart from an unset one.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"facadeID", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int facadeID
        {
            get { return _facadeID; }
            set { _facadeID = value; }
        }
    }
}
