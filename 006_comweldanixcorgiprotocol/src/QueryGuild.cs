/*
 * Defines the guild query. The request sends a callback and a name string, and the reply returns a
 * callback, a result and a list of Guild messages. Optional fields equal to their defaults, 0 or
 * "", are not serialized.
 */
using System.Collections.Generic;


namespace com.weldanix.corgi.protocol
{
    [ProtoBuf.ProtoContractAttribute(Name = "QueryGuildReq")]
    public class QueryGuildReq
    {
        private int _callback;
        /// <summary>
        /// Initialized to "" to match the DefaultValue, so an empty name is omitted and a request
        /// without field 2 reads back "" instead of null.
        /// </summary>
        private string _name = "";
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
        [global::System.ComponentModel.DefaultValue("")]
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = "name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name
        {
            get { return _name; }
            set { _name = value; }
        }
    }

    [ProtoBuf.ProtoContractAttribute(Name = "QueryGuildRes")]
    public class QueryGuildRes
    {
        private int _callback;
        private int _result;
        /// <summary>
        /// Guild elements are nested messages under field 3; because the list is never null, code
        /// can iterate it even when the reply held no guilds.
        /// </summary>
        private readonly List<Guild> _guild = new List<Guild>();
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
        [ProtoBuf.ProtoMemberAttribute(3, Name = "guild", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Guild> guild
        {
            get { return _guild; }
        }
    }
}
