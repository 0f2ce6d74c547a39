/*
 * Protobuf-net message holding the reply to a skill upgrade: a result code, the skill's ID and
 * level, and a callback value, each written under the tag number in its ProtoMember attribute.
 * Optional fields that equal zero are left off the wire and read back as zero, while the two
 * required fields are always written.
 */
namespace com.weldanix.corgi.protocol
{
    [global::ProtoBuf.ProtoContract(Name=@"UpgradeSkillRes")]
    public class UpgradeSkillRes
    {
    
        private int _result = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private int _skillID;
        /// <summary>
        /// Required, so it is serialized even when zero, unlike result and callback.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"skillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int skillID
        {
            get { return _skillID; }
            set { _skillID = value; }
        }
        private int _skillLevel;
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"skillLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int skillLevel
        {
            get { return _skillLevel; }
            set { _skillLevel = value; }
        }
        private int _callback = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
    }
}
