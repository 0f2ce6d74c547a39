/*
 * Defines the facade goods query. The request sends a callback, a list of facade IDs and the
 * avatar level. The reply returns a callback, a result and a list of Goods messages. Both lists
 * are readonly instances that the deserializer fills in place, so received items are appended to
 * the existing list rather than replacing it.
 */
using System.Collections.Generic;


namespace com.weldanix.corgi.protocol
{
    [ProtoBuf.ProtoContractAttribute(Name = "QueryFacadeGoodsListReq")]
    public class QueryFacadeGoodsListReq
    {
        private int _callback;
        /// <summary>
        /// Without IsPacked, each ID is written with its own field-2 tag: the list [3, 5] becomes
        /// bytes 0x10 0x03 0x10 0x05, and duplicates are kept in order.
        /// </summary>
        private readonly List<int> _facadeIDList = new List<int>();
        private int _avatarLevel;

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

        [ProtoBuf.ProtoMemberAttribute(2, Name = "facadeIDList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> facadeIDList
        {
            get { return _facadeIDList; }
        }

        /// <summary>
        /// Optional with DefaultValue 0, so a level of 0 is left out of the request and reads back
        /// as 0.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name = "avatarLevel", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(int))]
        public int avatarLevel
        {
            get { return _avatarLevel; }
            set
            {
                _avatarLevel = value;
            }
        }
    }

    [ProtoBuf.ProtoContractAttribute(Name = "QueryFacadeGoodsListRes")]
    public class QueryFacadeGoodsListRes
    {
        private int _callback;
        private int _result;
        /// <summary>
        /// Each Goods item is a nested length-prefixed message under field 3; an empty list sends
        /// nothing for that field.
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
        [ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name = "result", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result
        {
            get { return _result; }
            set
            {
                _result = value;
            }
        }
        [ProtoBuf.ProtoMemberAttribute(3, Name = "goods", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Goods> goods
        {
            get { return _goods; }
        }
    }
}
