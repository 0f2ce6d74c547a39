/*
 * Defines an identifier message as a protobuf-net contract with three required ints and two
 * optional ones. type, accountID and sequenceID are written on every serialization, so even a
 * fresh instance sends all three as 0. data1 and data2 are sent only when non-zero.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.weldanix.corgi.protocol
{

    [global::ProtoBuf.ProtoContract(Name=@"NetUID")]
    public class NetUID
    {
        /// <summary>
        /// These three start at 0 and are required. An unassigned one still yields a message that
        /// carries 0 rather than omitting the field.
        /// </summary>
        private int _type;
        private int _accountID;
        private int _sequenceID;
        private int _data1 = default(int);
        private int _data2 = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"accountID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int accountID
        {
            get { return _accountID; }
            set { _accountID = value; }
        }
        [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"sequenceID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int sequenceID
        {
            get { return _sequenceID; }
            set { _sequenceID = value; }
        }
        /// <summary>
        /// Optional extras: a 0 default is not written, so a receiver sees 0 both for an explicit 0
        /// and for a missing value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"data1", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int data1
        {
            get { return _data1; }
            set { _data1 = value; }
        }
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"data2", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int data2
        {
            get { return _data2; }
            set { _data2 = value; }
        }
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
