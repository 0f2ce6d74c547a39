/*
 * Carries a request as a protobuf-net contract with two optional ints, callback and avatarID, both
 * left out of the message when 0.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.weldanix.corgi.protocol
{
    
    
    /// <summary>
    /// 主动被移除请求
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"PassiveQuitGuildReq")]
    public class PassiveQuitGuildReq
    {
        private int _callback = default(int);
        private int _avatarID = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        /// <summary>
        /// avatarID defaults to 0 and is then not sent. A request built without setting it reaches
        /// the reader with avatarID 0 and raises no serialization error.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"avatarID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int avatarID
        {
            get { return _avatarID; }
            set { _avatarID = value; }
        }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
