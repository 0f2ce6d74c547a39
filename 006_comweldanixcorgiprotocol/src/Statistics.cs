/*
 * Defines the avatar statistics query. The request holds only a callback. The reply holds result
 * as field 1, callback as field 2 and a list of AvatarStatistics messages as field 3. Zero ints
 * are omitted on write, and the list is a readonly instance that the deserializer appends into.
 */
using System.Collections.Generic;


namespace com.weldanix.corgi.protocol
{
    [ProtoBuf.ProtoContractAttribute(Name = "QueryAvatarStatisticsReq")]
    public class QueryAvatarStatisticsReq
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

    [ProtoBuf.ProtoContractAttribute(Name = "QueryAvatarStatisticsRes")]
    public class QueryAvatarStatisticsRes
    {
        private int _result;
        private int _callback;
        /// <summary>
        /// Each element is a nested length-prefixed message; the list starts empty, so a reply
        /// without field 3 yields an empty list, not null.
        /// </summary>
        private readonly List<AvatarStatistics> _statistics = new List<AvatarStatistics>();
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
        [ProtoBuf.ProtoMemberAttribute(3, Name = "statistics", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<AvatarStatistics> statistics
        {
            get { return _statistics; }
        }
    }
}
