#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.weldanix.corgi.protocol
{

    [global::ProtoBuf.ProtoContract(Name=@"LoginRes")]
    public class LoginRes
    {
        /// <summary>
        /// No initializer, so result starts at 0, and because field 1 is required that 0 is still
        /// written when the caller never assigns it.
        /// </summary>
        private int _result;
        private int _accountID = default(int);
        private string _token = "";
        private string _interfaceServerIP = "";
        private int _interfaceServerPort = default(int);
        private int _callback = default(int);
        private string _upgradeURL = "";
        private int _loginType = default(int);
        private string _upgradeMessage = "";
        private string _configUpgradeURL = "";
        private int _configVersion = default(int);
        /// <summary>
        /// Required field 1 is a plain varint: its key byte is 0x08 and a value such as 3 follows
        /// in one byte. Any negative value costs ten bytes because the int is sign-extended to 64
        /// bits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// Optional with default 0: a 0 accountID is left out of the message, so a receiver cannot
        /// tell a real 0 from a field that was never set.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"accountID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int accountID
        {
            get { return _accountID; }
            set { _accountID = value; }
        }
        /// <summary>
        /// A string equal to the default "" is skipped on write. The setter also accepts null,
        /// which the serializer leaves out as well.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string token
        {
            get { return _token; }
            set { _token = value; }
        }
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"interfaceServerIP", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string interfaceServerIP
        {
            get { return _interfaceServerIP; }
            set { _interfaceServerIP = value; }
        }
        /// <summary>
        /// The port travels as a varint: 8080 encodes as the two bytes 0x90 0x3F after its key, and
        /// a port of 0 is not sent at all.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"interfaceServerPort", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int interfaceServerPort
        {
            get { return _interfaceServerPort; }
            set { _interfaceServerPort = value; }
        }
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"upgradeURL", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string upgradeURL
        {
            get { return _upgradeURL; }
            set { _upgradeURL = value; }
        }
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"loginType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int loginType
        {
            get { return _loginType; }
            set { _loginType = value; }
        }
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"upgradeMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string upgradeMessage
        {
            get { return _upgradeMessage; }
            set { _upgradeMessage = value; }
        }
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"configUpgradeURL", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string configUpgradeURL
        {
            get { return _configUpgradeURL; }
            set { _configUpgradeURL = value; }
        }
        /// <summary>
        /// Field 11 still gets a one-byte key, (11 &lt;&lt; 3) | 0 = 0x58. Field numbers above 15
        /// would need two key bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"configVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int configVersion
        {
            get { return _configVersion; }
            set { _configVersion = value; }
        }
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
