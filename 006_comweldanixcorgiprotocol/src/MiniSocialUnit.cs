/*
 * Carries a compact profile record as a protobuf-net contract of seven optional fields: ids, level
 * and battle power as varints, two names and an icon as strings. Each property only reads or
 * writes its backing field. Each DefaultValue matches its initializer, so defaults are never sent
 * and absent fields read back as 0 or "".
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.weldanix.corgi.protocol
{

    [global::ProtoBuf.ProtoContract(Name=@"MiniSocialUnit")]
    public class MiniSocialUnit
    {
        /// <summary>
        /// A gameAccountID of 0 is skipped on write, so the receiver cannot tell it from an entry
        /// that never carried an id.
        /// </summary>
        private int _gameAccountID = default(int);
        private string _ralrelinName = "";
        private int _ralrelinIconID = default(int);
        private string _thirdPartyName = "";
        private string _thirdPartyIcon = "";
        private int _level = default(int);
        private long _battlePower = default(long);
        /// <summary>
        /// This field uses TwosComplement, unlike battlePower's ZigZag: a positive id costs at most
        /// five bytes, a negative one ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"gameAccountID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int gameAccountID
        {
            get { return _gameAccountID; }
            set { _gameAccountID = value; }
        }
        /// <summary>
        /// String fields 2, 4 and 5 are length-delimited. A 5-character ASCII name costs a key
        /// byte, a length byte of 5 and 5 bytes of UTF-8.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"ralrelinName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string ralrelinName
        {
            get { return _ralrelinName; }
            set { _ralrelinName = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"ralrelinIconID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ralrelinIconID
        {
            get { return _ralrelinIconID; }
            set { _ralrelinIconID = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"thirdPartyName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string thirdPartyName
        {
            get { return _thirdPartyName; }
            set { _thirdPartyName = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"thirdPartyIcon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string thirdPartyIcon
        {
            get { return _thirdPartyIcon; }
            set { _thirdPartyIcon = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        /// <summary>
        /// A 64-bit long with ZigZag, so values beyond int range fit and negatives stay short. For
        /// example, 300 zigzags to 600, which is sent as the two bytes 0xD8 0x04.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"battlePower", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long battlePower
        {
            get { return _battlePower; }
            set { _battlePower = value; }
        }
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
