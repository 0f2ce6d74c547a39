/*
 * Wraps a request that holds only a callback int as a protobuf-net contract. When callback is 0,
 * the serialized message is empty.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.weldanix.corgi.protocol
{
    
    
    /// <summary>
    ///激活保护对象请求
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"OpenProtectFollowerReq")]
    public class OpenProtectFollowerReq
    {
        private int _callback = default(int);
        /// <summary>
        /// A field-1 varint; the reply type uses the same field number for its callback.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
