/*
 * Holds a reply as a protobuf-net contract: callback and result as ints plus polishTime as a long,
 * all optional and left out when 0.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.weldanix.corgi.protocol
{
    
    
    /// <summary>
    ///打磨武器回复
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PolishWeaponRes")]
    public class PolishWeaponRes
    {
        private int _callback = default(int);
        private int _result = default(int);
        private long _polishTime = default(long);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// polishTime uses ZigZag, so 1000 becomes 2000 and is sent as the two bytes 0xD0 0x0F,
        /// while a negative value stays as short as its magnitude. A 0 is not sent, so a reader
        /// cannot tell 0 from absent.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"polishTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long polishTime
        {
            get { return _polishTime; }
            set { _polishTime = value; }
        }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
