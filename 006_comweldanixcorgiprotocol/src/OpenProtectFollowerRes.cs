/*
 * Holds the reply as a protobuf-net contract with two optional ints, callback and result, each
 * skipped on write when 0. A reply with both values at 0 serializes to zero bytes.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.weldanix.corgi.protocol
{
    
    
    /// <summary>
    ///激活保护对象回复
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"OpenProtectFollowerRes")]
    public class OpenProtectFollowerRes
    {
        private int _callback = default(int);
        private int _result = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        /// <summary>
        /// result is optional here, unlike the required result of LoginRes. A 0 result is never
        /// transmitted, and a reader gets 0 from the initializer.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
