/*
 * Declares protobuf-net contracts for requesting the announcement list and carrying the reply. The
 * request holds only an integer callback. The reply holds a callback, a result code, a repeated
 * list of Announcement messages and a popup count. Each property's ProtoMember number identifies
 * it on the wire, not its C# name or declaration order, so renumbering breaks exchange with any
 * peer that uses the old numbers. Optional ints carry DefaultValue(0), so protobuf-net omits a
 * zero: a callback of 7 becomes tag byte 0x08 followed by 0x07, while 0 writes nothing.
 */
using System.Collections.Generic;


namespace com.weldanix.corgi.protocol
{
    [ProtoBuf.ProtoContractAttribute(Name = "QueryAnnouncementListReq")]
    public class QueryAnnouncementListReq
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

    [ProtoBuf.ProtoContractAttribute(Name = "QueryAnnouncementListRes")]
    public class QueryAnnouncementListRes
    {
        private int _callback;
        private int _result;
        private int _popupTimes;
        /// <summary>
        /// The list is created here and has no setter, so deserialization adds each received
        /// announcement into this same instance; an empty list writes no bytes and reads back
        /// empty, never null.
        /// </summary>
        private readonly List<Announcement> _announcement = new List<Announcement>();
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
        [ProtoBuf.ProtoMemberAttribute(3, Name = "announcement", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Announcement> announcement
        {
            get { return _announcement; }
        }

        /// <summary>
        /// Declared after the list, but only its number 4 fixes its wire position; under
        /// TwosComplement a negative value takes ten bytes.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(default(int))]
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = "popupTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int popupTimes
        {
            get { return _popupTimes; }
            set { _popupTimes = value; }
        }
    }

    [global::ProtoBuf.ProtoContract(Name=@"Announcement")]
    public class Announcement
    {
      /// <summary>
      /// Starting at "" matches the DefaultValue, so an unset title is not written and a message
      /// without field 1 reads back as "" rather than null.
      /// </summary>
      private string _title = "";
      [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"title", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string title
      {
        get { return _title; }
        set { _title = value; }
      }
      private string _content = "";
      [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
      [global::System.ComponentModel.DefaultValue("")]
      public string content
      {
        get { return _content; }
        set { _content = value; }
      }
      /// <summary>
      /// ZigZag maps small negatives to small varints: -1 encodes as 1 and 5 as 10, each in one
      /// byte, whereas TwosComplement needs ten bytes for -1. Both ends must decode with the same
      /// format, so changing it changes the value a peer reads.
      /// </summary>
      private long _startTime = default(long);
      [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
      [global::System.ComponentModel.DefaultValue(default(long))]
      public long startTime
      {
        get { return _startTime; }
        set { _startTime = value; }
      }
      private int _lineCount = default(int);
      [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"lineCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int lineCount
      {
        get { return _lineCount; }
        set { _lineCount = value; }
      }
    }
}
