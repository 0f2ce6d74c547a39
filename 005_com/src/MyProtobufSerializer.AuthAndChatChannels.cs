/*
 * Converts each message type in this part of the serializer to and from the protobuf wire format,
 * with one static Write and one Read method per message type, driven by protobuf-net's ProtoWriter
 * and ProtoReader. Each Write first rejects subtypes, then emits fields in ascending field-number
 * order. Most scalar fields are skipped when they hold their default value, and strings in
 * LoginReq are also skipped when empty. Each Read loops over field headers until the message ends,
 * creates the instance lazily and registers it with the reader, and skips fields it does not know.
 * The two chat-channel responses nest ChatMessage entries as length-delimited sub-items, using the
 * ChatMessage Write and Read overloads.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using com.weldanix.corgi.protocol;

public sealed partial class MyProtobufSerializer: TypeModel
{
    /// <summary>
    /// Writes only the callback field, so a request whose callback is 0 produces an empty message
    /// body.
    /// </summary>
    private static void Write(GetDungeonOwnerMoneyReq obj, ProtoWriter writer)
    {
        // The field layout below matches this exact type only, so any derived runtime type is
        // handed to ThrowUnexpectedSubtype before a single field is written.
        if (obj.GetType() != typeof(GetDungeonOwnerMoneyReq)) ThrowUnexpectedSubtype(typeof(GetDungeonOwnerMoneyReq), obj.GetType());
        {
            int value = obj.callback;
            // A zero callback is left out of the output, and a reader then keeps whatever value
            // its instance already holds or starts with.
            if (value != default(int))
            {
                // The header packs the field number and wire type as (1 << 3) | 0 = 8, so a
                // callback of 5 goes out as the two bytes 8 and 5.
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
        }
    }
    /// <summary>
    /// When obj is non-null, the fields found in the stream overwrite its values and absent fields
    /// keep them, so this acts as a merge. When obj is null, a new instance is built on the first
    /// header, or at the end if there are none.
    /// </summary>
    private static GetDungeonOwnerMoneyReq Read(GetDungeonOwnerMoneyReq obj, ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 once the current message or sub-item has no more data, which
        // ends the loop.
        while ((field = reader.ReadFieldHeader()) > 0) switch (field)
        {
            case 1:
                // The new instance is registered with NoteObject before any field is assigned, so
                // the reader's object tracking sees it as soon as it exists.
                if (obj == null) {ProtoReader.NoteObject(obj = new GetDungeonOwnerMoneyReq(), reader);}
                obj.callback = reader.ReadInt32();
                break;
            default:
                if (obj == null) {ProtoReader.NoteObject(obj = new GetDungeonOwnerMoneyReq(), reader);}
                // Unknown field numbers are skipped according to their wire type, so a message
                // from a sender with extra fields still reads without error.
                reader.SkipField();
                break;
        }
        // This covers an empty message. For example, a request written with callback 0 has no
        // bytes, the loop never runs, and a fresh instance is still returned rather than null.
        if (obj == null) {ProtoReader.NoteObject(obj = new GetDungeonOwnerMoneyReq(), reader);}
        return obj;
    }
    /// <summary>
    /// Writes callback, result and money as fields 1 to 3, leaving out each one that is zero.
    /// </summary>
    private static void Write(GetDungeonOwnerMoneyRes obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(GetDungeonOwnerMoneyRes)) ThrowUnexpectedSubtype(typeof(GetDungeonOwnerMoneyRes), obj.GetType());
        {
            int value = obj.callback;
            if (value != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            int value = obj.result;
            if (value != default(int))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            int value = obj.money;
            if (value != default(int))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
        }
    }
    /// <summary>
    /// Fills callback, result and money by field number, skipping any other field, and merges into
    /// obj when one is passed in.
    /// </summary>
    private static GetDungeonOwnerMoneyRes Read(GetDungeonOwnerMoneyRes obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field)
        {
            case 1:
                if (obj == null) {ProtoReader.NoteObject(obj = new GetDungeonOwnerMoneyRes(), reader);}
                obj.callback = reader.ReadInt32();
                break;
            case 2:
                if (obj == null) {ProtoReader.NoteObject(obj = new GetDungeonOwnerMoneyRes(), reader);}
                obj.result = reader.ReadInt32();
                break;
            case 3:
                if (obj == null) {ProtoReader.NoteObject(obj = new GetDungeonOwnerMoneyRes(), reader);}
                obj.money = reader.ReadInt32();
                break;
            default:
                if (obj == null) {ProtoReader.NoteObject(obj = new GetDungeonOwnerMoneyRes(), reader);}
                reader.SkipField();
                break;
        }
        if (obj == null) {ProtoReader.NoteObject(obj = new GetDungeonOwnerMoneyRes(), reader);}
        return obj;
    }
    /// <summary>
    /// Unlike most fields in this part, accountID is written even when it is zero. A reader will
    /// therefore always see field 1 for a request this method produced.
    /// </summary>
    private static void Write(AuthTokenReq obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(AuthTokenReq)) ThrowUnexpectedSubtype(typeof(AuthTokenReq), obj.GetType());
        {
            int value = obj.accountID;
            // An accountID of 0 still costs two bytes: header 8 and value 0.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value, writer);
        }
        {
            string value = obj.token;
            // Only null is checked here, so an empty token is still written as field 2 with length
            // 0. The LoginReq strings below, by contrast, also skip the empty string.
            if (value != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(value, writer);
            }
        }
        {
            int value = obj.callback;
            if (value != default(int))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
        }
    }
    /// <summary>
    /// Reads accountID, token and callback, where field 2 is the token string. A token that is
    /// absent in the stream leaves the current or starting value in place.
    /// </summary>
    private static AuthTokenReq Read(AuthTokenReq obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field)
        {
            case 1:
                if (obj == null) {ProtoReader.NoteObject(obj = new AuthTokenReq(), reader);}
                obj.accountID = reader.ReadInt32();
                break;
            case 2:
                if (obj == null) {ProtoReader.NoteObject(obj = new AuthTokenReq(), reader);}
                var target = obj;
                var text = reader.ReadString();
                // If ReadString yields null, the assignment is skipped and the object's existing
                // token is kept.
                if (text != null) target.token = text;
                break;
            case 3:
                if (obj == null) {ProtoReader.NoteObject(obj = new AuthTokenReq(), reader);}
                obj.callback = reader.ReadInt32();
                break;
            default:
                if (obj == null) {ProtoReader.NoteObject(obj = new AuthTokenReq(), reader);}
                reader.SkipField();
                break;
        }
        if (obj == null) {ProtoReader.NoteObject(obj = new AuthTokenReq(), reader);}
        return obj;
    }
    /// <summary>
    /// result is always written, even when zero, while callback is dropped when zero. The shortest
    /// possible encoding is therefore the two bytes 8 and 0.
    /// </summary>
    private static void Write(AuthTokenRes obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(AuthTokenRes)) ThrowUnexpectedSubtype(typeof(AuthTokenRes), obj.GetType());
        {
            int value = obj.result;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value, writer);
        }
        {
            int value = obj.callback;
            if (value != default(int))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
        }
    }
    /// <summary>
    /// Reads result from field 1 and callback from field 2. This is the reverse of the field order
    /// used by GetDungeonOwnerMoneyRes, where callback is field 1.
    /// </summary>
    private static AuthTokenRes Read(AuthTokenRes obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field)
        {
            case 1:
                if (obj == null) {ProtoReader.NoteObject(obj = new AuthTokenRes(), reader);}
                obj.result = reader.ReadInt32();
                break;
            case 2:
                if (obj == null) {ProtoReader.NoteObject(obj = new AuthTokenRes(), reader);}
                obj.callback = reader.ReadInt32();
                break;
            default:
                if (obj == null) {ProtoReader.NoteObject(obj = new AuthTokenRes(), reader);}
                reader.SkipField();
                break;
        }
        if (obj == null) {ProtoReader.NoteObject(obj = new AuthTokenRes(), reader);}
        return obj;
    }
    /// <summary>
    /// Writes callback and the entered flag, and leaves out each one when it is 0 or false.
    /// </summary>
    private static void Write(EnterWorldChatChannelReq obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(EnterWorldChatChannelReq)) ThrowUnexpectedSubtype(typeof(EnterWorldChatChannelReq), obj.GetType());
        {
            int value = obj.callback;
            if (value != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            bool value = obj.entered;
            if (value != default(bool))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                // A true flag is encoded as a varint 1 after the header (2 << 3) | 0 = 16, giving
                // the bytes 16 and 1.
                ProtoWriter.WriteBoolean(value, writer);
            }
        }
    }
    /// <summary>
    /// Reads callback from field 1 and the entered flag from field 2, skipping other fields.
    /// </summary>
    private static EnterWorldChatChannelReq Read(EnterWorldChatChannelReq obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field)
        {
            case 1:
                if (obj == null) {ProtoReader.NoteObject(obj = new EnterWorldChatChannelReq(), reader);}
                obj.callback = reader.ReadInt32();
                break;
            case 2:
                if (obj == null) {ProtoReader.NoteObject(obj = new EnterWorldChatChannelReq(), reader);}
                obj.entered = reader.ReadBoolean();
                break;
            default:
                if (obj == null) {ProtoReader.NoteObject(obj = new EnterWorldChatChannelReq(), reader);}
                reader.SkipField();
                break;
        }
        if (obj == null) {ProtoReader.NoteObject(obj = new EnterWorldChatChannelReq(), reader);}
        return obj;
    }
    /// <summary>
    /// Writes result and callback when non-zero, then one field-3 entry for each ChatMessage in
    /// chatMessage. A null list writes nothing for field 3.
    /// </summary>
    private static void Write(EnterWorldChatChannelRes obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(EnterWorldChatChannelRes)) ThrowUnexpectedSubtype(typeof(EnterWorldChatChannelRes), obj.GetType());
        {
            int value = obj.result;
            if (value != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            int value = obj.callback;
            if (value != default(int))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            var value = obj.chatMessage;
            // Each message gets its own field-3 header of (3 << 3) | 2 = 26, so a list of three
            // messages yields three separate length-delimited entries in list order.
            if (value != null) foreach (var item in value)
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    // StartSubItem and EndSubItem frame the nested ChatMessage bytes with a length
                    // prefix. The token returned here must be passed to the matching EndSubItem so
                    // that prefix is filled in for this item.
                    var token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
        }
    }
    /// <summary>
    /// Reads result, callback and the repeated field-3 ChatMessage entries, skipping unknown
    /// fields.
    /// </summary>
    private static EnterWorldChatChannelRes Read(EnterWorldChatChannelRes obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field)
        {
            case 1:
                if (obj == null) {ProtoReader.NoteObject(obj = new EnterWorldChatChannelRes(), reader);}
                obj.result = reader.ReadInt32();
                break;
            case 2:
                if (obj == null) {ProtoReader.NoteObject(obj = new EnterWorldChatChannelRes(), reader);}
                obj.callback = reader.ReadInt32();
                break;
            case 3:
                if (obj == null) {ProtoReader.NoteObject(obj = new EnterWorldChatChannelRes(), reader);}
                var list = obj.chatMessage;
                if (list == null) {list = new global::System.Collections.Generic.List<ChatMessage>();}
                // The current field number is saved so the loop below can keep reading while the
                // next header repeats it.
                int fieldNumber = reader.FieldNumber;
                // The first entry's header has already been read by the outer loop, so the body
                // runs once before TryReadFieldHeader is checked. That call consumes the next
                // header only when it carries the same number.
                do
                {
                    // StartSubItem limits reading to this entry's length, so the nested Read stops
                    // at the entry's end instead of running into the next fields.
                    var token = ProtoReader.StartSubItem(reader);
                    // Passing a null ChatMessage means each entry is read without an existing
                    // instance to merge into.
                    var item = Read((ChatMessage)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    list.Add(item);
                }
                while (reader.TryReadFieldHeader(fieldNumber));
                break;
            default:
                if (obj == null) {ProtoReader.NoteObject(obj = new EnterWorldChatChannelRes(), reader);}
                reader.SkipField();
                break;
        }
        if (obj == null) {ProtoReader.NoteObject(obj = new EnterWorldChatChannelRes(), reader);}
        return obj;
    }
    /// <summary>
    /// Writes callback, the entered flag and guildID as fields 1 to 3, leaving out each one that is
    /// zero or false.
    /// </summary>
    private static void Write(EnterGuildChatChannelReq obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(EnterGuildChatChannelReq)) ThrowUnexpectedSubtype(typeof(EnterGuildChatChannelReq), obj.GetType());
        {
            int value = obj.callback;
            if (value != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            bool value = obj.entered;
            if (value != default(bool))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(value, writer);
            }
        }
        {
            int value = obj.guildID;
            if (value != default(int))
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
        }
    }
    /// <summary>
    /// Reads callback, entered and guildID by field number, merging into obj when one is supplied.
    /// </summary>
    private static EnterGuildChatChannelReq Read(EnterGuildChatChannelReq obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field)
        {
            case 1:
                if (obj == null) {ProtoReader.NoteObject(obj = new EnterGuildChatChannelReq(), reader);}
                obj.callback = reader.ReadInt32();
                break;
            case 2:
                if (obj == null) {ProtoReader.NoteObject(obj = new EnterGuildChatChannelReq(), reader);}
                obj.entered = reader.ReadBoolean();
                break;
            case 3:
                if (obj == null) {ProtoReader.NoteObject(obj = new EnterGuildChatChannelReq(), reader);}
                obj.guildID = reader.ReadInt32();
                break;
            default:
                if (obj == null) {ProtoReader.NoteObject(obj = new EnterGuildChatChannelReq(), reader);}
                reader.SkipField();
                break;
        }
        if (obj == null) {ProtoReader.NoteObject(obj = new EnterGuildChatChannelReq(), reader);}
        return obj;
    }
    /// <summary>
    /// Uses the same layout as EnterWorldChatChannelRes: result, callback, then one
    /// length-delimited field-3 entry per ChatMessage.
    /// </summary>
    private static void Write(EnterGuildChatChannelRes obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(EnterGuildChatChannelRes)) ThrowUnexpectedSubtype(typeof(EnterGuildChatChannelRes), obj.GetType());
        {
            int value = obj.result;
            if (value != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            int value = obj.callback;
            if (value != default(int))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            var value = obj.chatMessage;
            // A null chatMessage list writes nothing for field 3, and an empty list writes nothing
            // as well.
            if (value != null) foreach (var item in value)
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    var token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
        }
    }
    /// <summary>
    /// Reads result, callback and repeated field-3 ChatMessage sub-items. Consecutive entries with
    /// the same field number are consumed in one pass of the inner loop.
    /// </summary>
    private static EnterGuildChatChannelRes Read(EnterGuildChatChannelRes obj, ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) switch (field)
        {
            case 1:
                if (obj == null) {ProtoReader.NoteObject(obj = new EnterGuildChatChannelRes(), reader);}
                obj.result = reader.ReadInt32();
                break;
            case 2:
                if (obj == null) {ProtoReader.NoteObject(obj = new EnterGuildChatChannelRes(), reader);}
                obj.callback = reader.ReadInt32();
                break;
            case 3:
                if (obj == null) {ProtoReader.NoteObject(obj = new EnterGuildChatChannelRes(), reader);}
                var list = obj.chatMessage;
                if (list == null) {list = new global::System.Collections.Generic.List<ChatMessage>();}
                // Consecutive field-3 headers are drained by the inner loop. A field-3 entry that
                // comes after some other field starts a new pass through this case.
                int fieldNumber = reader.FieldNumber;
                do
                {
                    var token = ProtoReader.StartSubItem(reader);
                    var item = Read((ChatMessage)null, reader);
                    ProtoReader.EndSubItem(token, reader);
                    list.Add(item);
                }
                while (reader.TryReadFieldHeader(fieldNumber));
                break;
            default:
                if (obj == null) {ProtoReader.NoteObject(obj = new EnterGuildChatChannelRes(), reader);}
                reader.SkipField();
                break;
        }
        if (obj == null) {ProtoReader.NoteObject(obj = new EnterGuildChatChannelRes(), reader);}
        return obj;
    }
    /// <summary>
    /// Writes the login fields 1 to 20 in order. Integers are skipped when zero, strings when null
    /// or empty, and byte arrays only when null.
    /// </summary>
    private static void Write(LoginReq obj, ProtoWriter writer)
    {
        if (obj.GetType() != typeof(LoginReq)) ThrowUnexpectedSubtype(typeof(LoginReq), obj.GetType());
        {
            int value = obj.callback;
            if (value != default(int))
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            int value = obj.loginType;
            if (value != default(int))
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            string value = obj.randomSeed;
            // Null and "" both leave field 3 out of the output, so a reader cannot tell an empty
            // randomSeed from a missing one.
            if (value != null && value != "")
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(value, writer);
            }
        }
        {
            int value = obj.version;
            if (value != default(int))
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            string value = obj.UDID;
            if (value != null && value != "")
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                ProtoWriter.WriteString(value, writer);
            }
        }
        {
            string value = obj.gameInstanceUDID;
            if (value != null && value != "")
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                ProtoWriter.WriteString(value, writer);
            }
        }
        {
            string value = obj.deviceType;
            if (value != null && value != "")
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                ProtoWriter.WriteString(value, writer);
            }
        }
        {
            string value = obj.OSVersion;
            if (value != null && value != "")
            {
                ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                ProtoWriter.WriteString(value, writer);
            }
        }
        {
            string value = obj.name;
            if (value != null && value != "")
            {
                ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                ProtoWriter.WriteString(value, writer);
            }
        }
        {
            string value = obj.password;
            if (value != null && value != "")
            {
                ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                ProtoWriter.WriteString(value, writer);
            }
        }
        {
            long value = obj.qq;
            if (value != default(long))
            {
                // SignedVariant applies zigzag encoding before the varint, so -1 becomes 1 and 1
                // becomes 2. Small negative values of qq stay short this way, and the reader must
                // decode the field as signed to get the same number back.
                ProtoWriter.WriteFieldHeader(11, WireType.SignedVariant, writer);
                ProtoWriter.WriteInt64(value, writer);
            }
        }
        {
            byte[] value = obj.sigKey;
            if (value != null)
            {
                // A non-null but empty sigKey is still written, as header (12 << 3) | 2 = 98
                // followed by length 0.
                ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
                ProtoWriter.WriteBytes(value, writer);
            }
        }
        {
            int value = obj.sex;
            if (value != default(int))
            {
                ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            int value = obj.age;
            if (value != default(int))
            {
                ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            int value = obj.faceID;
            if (value != default(int))
            {
                ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
        }
        {
            string value = obj.displayName;
            if (value != null && value != "")
            {
                ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
                ProtoWriter.WriteString(value, writer);
            }
        }
        {
            var value = obj.qqPriviledge;
            // Each entry of qqPriviledge gets its own field-17 header with no packing. The header
            // value 136 needs two varint bytes, so the list [3, 7] takes six bytes: two header
            // bytes and one value byte for each item.
            if (value != null) foreach (var item in value)
                {
                    ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(item, writer);
                }
        }
        {
            long value = obj.facebookID;
            if (value != default(long))
            {
                // facebookID is zigzag-encoded like qq, so a reader has to treat field 18 as a
                // signed 64-bit value.
                ProtoWriter.WriteFieldHeader(18, WireType.SignedVariant, writer);
                ProtoWriter.WriteInt64(value, writer);
            }
        }
        {
            string value = obj.facebookToken;
            // Like the other LoginReq strings, an empty facebookToken is omitted rather than
            // written with length 0.
            if (value != null && value != "")
            {
                ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
                ProtoWriter.WriteString(value, writer);
            }
        }
        {
            // device is the last field, number 20. It is written only when non-zero, with a
            // single-byte header of 160.
            int value = obj.device;
            if (value != default(int))
            {
                ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value, writer);
            }
        }
    }
}
