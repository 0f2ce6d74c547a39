/*
 * Defines the combat message list query. The request carries only an optional callback. The reply
 * carries a callback, a result and a repeated list of CombatMessage messages. The list is readonly
 * and has no setter, so deserialization appends decoded entries to the instance created with the
 * object. A callback or result of 0 is not written.
 */
using System.Collections.Generic;


namespace com.weldanix.corgi.protocol
{
    [ProtoBuf.ProtoContractAttribute(Name = "QueryCombatMessageListReq")]
    public class QueryCombatMessageListReq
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

    [ProtoBuf.ProtoContractAttribute(Name = "QueryCombatMessageListRes")]
    public class QueryCombatMessageListRes
    {
        private int _callback;
        private int _result;
        private readonly List<CombatMessage> _combatMessage = new List<CombatMessage>();
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = "callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// With DataFormat.Default each CombatMessage is encoded as a nested length-prefixed
        /// message under tag 3, one entry per element.
        /// </summary>
        [ProtoBuf.ProtoMemberAttribute(3, Name = "combatMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<CombatMessage> combatMessage
        {
            get { return _combatMessage; }
        }
    }
}
