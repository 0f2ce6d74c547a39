/*
 * Defines the help quest list query. The request carries a callback. The reply carries a result, a
 * callback, a list of Quest messages and a list of finished quest IDs. Here result is field 1 and
 * callback field 2, the reverse of several other replies. Zero ints are omitted, and both lists
 * are filled in place during deserialization.
 */
using System.Collections.Generic;


namespace com.weldanix.corgi.protocol
{
    [ProtoBuf.ProtoContractAttribute(Name = "QueryHelpQuestListReq")]
    public class QueryHelpQuestListReq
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

    [ProtoBuf.ProtoContractAttribute(Name = "QueryHelpQuestListRes")]
    public class QueryHelpQuestListRes
    {
        private int _result;
        private int _callback;
        private readonly List<Quest> _questList = new List<Quest>();
        /// <summary>
        /// These ints are written unpacked, one field-4 tag (0x20) per ID, so [7, 9] encodes as
        /// 0x20 0x07 0x20 0x09.
        /// </summary>
        private readonly List<int> _finishedQuestList = new List<int>();
        [ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name = "result", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
        [System.ComponentModel.DefaultValueAttribute(default(int))]
        public int result
        {
            get { return _result; }
            set
            {
                _result = value;
            }
        }
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        [ProtoBuf.ProtoMemberAttribute(3, Name = "questList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Quest> questList
        {
            get { return _questList; }
        }

        [global::ProtoBuf.ProtoMember(4, Name = "finishedQuestList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> finishedQuestList
        {
            get { return _finishedQuestList; }
        }
    }
}
