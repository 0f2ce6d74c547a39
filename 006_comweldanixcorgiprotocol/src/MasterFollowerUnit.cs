/*
 * Describes one master–follower entry as a protobuf-net contract that nests a SocialUnit message
 * beside four numeric fields. Every field is optional and defaults to null or 0, so unset fields
 * add no bytes to the message.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
namespace com.weldanix.corgi.protocol
{

    [global::ProtoBuf.ProtoContract(Name=@"MasterFollowerUnit")]
    public class MasterFollowerUnit
    {
        /// <summary>
        /// Starts null. While null, the nested message is omitted; otherwise it is written as a
        /// length-prefixed embedded message under field 1.
        /// </summary>
        private SocialUnit _socialUnit = null;
        private int _master = default(int);
        private long _timeDuration = default(long);
        private int _rewardInTurn = default(int);
        private long _protectTime = default(long);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"socialUnit", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(object))]
        public SocialUnit socialUnit
        {
            get { return _socialUnit; }
            set { _socialUnit = value; }
        }
        /// <summary>
        /// Numbers jump from 1 to 5, and 2 to 4 belong to no member here. Fields are matched by
        /// these numbers, not by order or name, so renumbering one breaks data written with the old
        /// number.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"master", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int master
        {
            get { return _master; }
            set { _master = value; }
        }
        /// <summary>
        /// ZigZag keeps small negative longs short: -1 becomes 1 and -3 becomes 5, one byte each,
        /// where a plain varint would spend ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"timeDuration", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long timeDuration
        {
            get { return _timeDuration; }
            set { _timeDuration = value; }
        }
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"rewardInTurn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rewardInTurn
        {
            get { return _rewardInTurn; }
            set { _rewardInTurn = value; }
        }
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"protectTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long protectTime
        {
            get { return _protectTime; }
            set { _protectTime = value; }
        }
    }

}

#pragma warning restore CS1591, CS0612, CS3021, IDE1006
