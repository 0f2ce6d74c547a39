
/*
 * Pairs a request that carries only an optional callback with a reply holding callback, result and
 * money, for a dungeon owner money query. All three reply values are optional ints with
 * DefaultValue 0. A money value of 0 is therefore not serialized, and it reads back as 0 exactly
 * as if it had been sent.
 */
namespace com.weldanix.corgi.protocol
{
    [ProtoBuf.ProtoContractAttribute(Name = "QueryDungeonOwnerMoneyReq")]
    public class QueryDungeonOwnerMoneyReq
    {
        private int _callback;
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
    }

    [ProtoBuf.ProtoContractAttribute(Name = "QueryDungeonOwnerMoneyRes")]
    public class QueryDungeonOwnerMoneyRes
    {
        private int _callback;
        private int _result;
        private int _money;
        [ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "callback", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(int))]
        public int callback
        {
            get { return _callback; }
            set
            {
                _callback = value;
            }
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// Money is an int under TwosComplement, so a negative amount stays valid on the wire but
        /// costs ten bytes.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = "money", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int money
        {
            get { return _money; }
            set { _money = value; }
        }
    }
}
