/*
 * Request message with a ZigZag int callback as field 1 and a byte array token as field 2,
 * serialized by protobuf-net.
 */
namespace com.weldanix.corgi.protocol
{
    [ProtoBuf.ProtoContractAttribute(Name = @"SendAPNTokenReq")]
    public class SendAPNTokenReq
    {
        private int _callback = default(int);
        
        private byte[] _token = default(byte[]);
        
        [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = @"callback", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        
        /// <summary>
        /// token defaults to null, and a null array is not written. A set token is written as
        /// length-delimited bytes under field 2, with its length prefixed as a varint.
        /// </summary>
        [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = @"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(default(byte[]))]
        public byte[] token
        {
            get { return _token; }
            set { _token = value; }
        }
    }
}
