/*
 * Defines the goods list query: a request with only a callback, and a reply with callback, result
 * and a list of Goods messages. The reply has the same shape and field numbers as
 * QueryFacadeGoodsListRes. Zero ints are left off the wire, and the goods list is filled in place
 * on read.
 */
using System.Collections.Generic;


namespace com.weldanix.corgi.protocol
{
    [ProtoBuf.ProtoContractAttribute(Name = "QueryGoodsListReq")]
    public class QueryGoodsListReq
    {
        private int _callback;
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
    }

    [ProtoBuf.ProtoContractAttribute(Name = "QueryGoodsListRes")]
    public class QueryGoodsListRes
    {
        private int _callback;
        private int _result;
        /// <summary>
        /// Created once and never reassigned; an empty list writes nothing and decodes to an empty,
        /// non-null list.
        /// </summary>
        private readonly List<Goods> _goods = new List<Goods>();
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
        [ProtoBuf.ProtoMemberAttribute(3, Name = "goods", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Goods> goods
        {
            get { return _goods; }
        }
    }
}
