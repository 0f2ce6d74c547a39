/*
 * Converts the guild-membership request and response messages to and from the protobuf wire
 * format, with one static Write/Read pair per message type on this partial TypeModel. Each Write
 * first checks the exact runtime type. It then emits only non-default fields in ascending
 * field-number order, and hands nested Guild or GuildUnit objects to their own overloads as
 * length-prefixed sub-items. Each Read loops over field headers until the reader reports none,
 * creates the instance on the first field or merges into a caller-supplied one, and skips unknown
 * fields. The field numbers and wire types used in each Write must match those its Read expects.
 */
using System;
using com.weldanix.corgi.protocol;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class MyProtobufSerializer : TypeModel
{
  /// <summary>
  /// Encodes callback as field 1 and result as field 2, both int32 varints, and the guild as field
  /// 3, a nested length-prefixed message. Fields holding zero or null are left out entirely.
  /// </summary>
  private static void Write(ApplyJoinGuildRes obj, ProtoWriter writer)
  {
    // Requires the exact type, because a derived instance would have any extra data silently
    // dropped by this field list; a subtype is rejected with an exception instead.
    if (obj.GetType() != typeof(ApplyJoinGuildRes))
      TypeModel.ThrowUnexpectedSubtype(typeof(ApplyJoinGuildRes), obj.GetType());
    int callback = obj.callback;
    // Zero is omitted because a reader starting from a fresh instance sees 0 for an absent field
    // anyway.
    if (callback != 0)
    {
      // An int32 written as Variant is sign-extended, so a negative callback such as -1 costs ten
      // bytes on the wire, while small positive values take one.
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(callback, writer);
    }
    int result = obj.result;
    if (result != 0)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteInt32(result, writer);
    }
    global::com.weldanix.corgi.protocol.Guild guild = obj.guild;
    // The guild is the last field, so a null guild just ends the message without a field 3.
    if (guild == null)
      return;
    // WireType.String is the length-delimited wire type, which protobuf uses for nested messages
    // as well as text.
    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
    // StartSubItem reserves room for the length prefix and EndSubItem fills it in once the nested
    // Write is done. The token ties the two calls together, so they must nest strictly around the
    // nested Write.
    SubItemToken token = ProtoWriter.StartSubItem(guild, writer);
    MyProtobufSerializer.Write(guild, writer);
    ProtoWriter.EndSubItem(token, writer);
  }

  /// <summary>
  /// When obj is null, a new instance is built. Otherwise the incoming fields are merged into obj,
  /// and fields absent from the stream keep their existing values. The same or the new instance is
  /// returned.
  /// </summary>
  private static ApplyJoinGuildRes Read(ApplyJoinGuildRes obj, ProtoReader reader)
  {
    int field;
    // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
    // loop; any positive value is a field number.
    while ((field = reader.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          // Each case creates the instance lazily, so the object exists before its first field is
          // assigned, whichever field arrives first.
          if (obj == null)
          {
            ApplyJoinGuildRes instance = new ApplyJoinGuildRes();
            // The new instance is registered with the reader immediately, before any field is set.
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          // If field 1 occurs more than once, each read overwrites the last, so the final
          // occurrence wins.
          obj.callback = reader.ReadInt32();
          continue;
        case 2:
          if (obj == null)
          {
            ApplyJoinGuildRes instance = new ApplyJoinGuildRes();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          obj.result = reader.ReadInt32();
          continue;
        case 3:
          if (obj == null)
          {
            ApplyJoinGuildRes instance = new ApplyJoinGuildRes();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          ApplyJoinGuildRes applyJoinGuildRes = obj;
          // The current guild is passed to the nested Read so a repeated field 3 merges into it.
          // For example, two field-3 chunks produce one Guild with the values of the first chunk
          // overlaid by those of the second.
          global::com.weldanix.corgi.protocol.Guild existingGuild = obj.guild;
          // StartSubItem reads the length prefix and bounds the reader to it, so the nested Read's
          // header loop stops at the end of the guild bytes.
          SubItemToken token = ProtoReader.StartSubItem(reader);
          global::com.weldanix.corgi.protocol.Guild readGuild = MyProtobufSerializer.Read(existingGuild, reader);
          ProtoReader.EndSubItem(token, reader);
          // The field is replaced only when the nested Read returned an object, so a null result
          // leaves the existing guild in place.
          if (readGuild != null)
          {
            applyJoinGuildRes.guild = readGuild;
            continue;
          }
          continue;
        default:
          if (obj == null)
          {
            ApplyJoinGuildRes instance = new ApplyJoinGuildRes();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          // SkipField consumes the unknown field's payload according to its wire type, keeping the
          // stream aligned. The skipped data is discarded, not stored on the object.
          reader.SkipField();
          continue;
      }
    }
    // Reached with a null obj only when no field at all was read, as with an empty message;
    // creating the instance here means callers never receive null.
    if (obj == null)
    {
      ApplyJoinGuildRes instance = new ApplyJoinGuildRes();
      ProtoReader.NoteObject(instance, reader);
      obj = instance;
    }
    return obj;
  }

  /// <summary>
  /// Writes callback as field 1 and invitedAvatarID as field 2, both as int32 varints, skipping
  /// either when it is zero.
  /// </summary>
  private static void Write(InviteJoinGuildReq obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(InviteJoinGuildReq))
      TypeModel.ThrowUnexpectedSubtype(typeof(InviteJoinGuildReq), obj.GetType());
    int callback = obj.callback;
    if (callback != 0)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(callback, writer);
    }
    int invitedAvatarID = obj.invitedAvatarID;
    // The id is the final field, so zero returns early and writes nothing further.
    if (invitedAvatarID == 0)
      return;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(invitedAvatarID, writer);
  }

  /// <summary>
  /// Reads fields 1 and 2 into callback and invitedAvatarID, creating or merging the instance as in
  /// the other Read overloads.
  /// </summary>
  private static InviteJoinGuildReq Read(InviteJoinGuildReq obj, ProtoReader reader)
  {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if (obj == null)
          {
            InviteJoinGuildReq instance = new InviteJoinGuildReq();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          obj.callback = reader.ReadInt32();
          continue;
        case 2:
          if (obj == null)
          {
            InviteJoinGuildReq instance = new InviteJoinGuildReq();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          // An avatar id of zero is indistinguishable from a missing field, because the writer
          // omits zero.
          obj.invitedAvatarID = reader.ReadInt32();
          continue;
        default:
          if (obj == null)
          {
            InviteJoinGuildReq instance = new InviteJoinGuildReq();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          reader.SkipField();
          continue;
      }
    }
    // An empty payload falls through to here and produces a default instance with both ids at
    // zero.
    if (obj == null)
    {
      InviteJoinGuildReq instance = new InviteJoinGuildReq();
      ProtoReader.NoteObject(instance, reader);
      obj = instance;
    }
    return obj;
  }

  /// <summary>
  /// Writes callback as field 1 and result as field 2, leaving out any field that is zero.
  /// </summary>
  private static void Write(InviteJoinGuildRes obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(InviteJoinGuildRes))
      TypeModel.ThrowUnexpectedSubtype(typeof(InviteJoinGuildRes), obj.GetType());
    int callback = obj.callback;
    if (callback != 0)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(callback, writer);
    }
    int result = obj.result;
    // A zero result is not written, so a reader sees it only as the default value of a fresh
    // instance.
    if (result == 0)
      return;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(result, writer);
  }

  /// <summary>
  /// Decodes fields 1 and 2; unrecognised field numbers are skipped, not rejected.
  /// </summary>
  private static InviteJoinGuildRes Read(InviteJoinGuildRes obj, ProtoReader reader)
  {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if (obj == null)
          {
            InviteJoinGuildRes instance = new InviteJoinGuildRes();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          obj.callback = reader.ReadInt32();
          continue;
        case 2:
          if (obj == null)
          {
            InviteJoinGuildRes instance = new InviteJoinGuildRes();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          // With a merged target, a result already set on obj survives unless field 2 is present
          // in the stream.
          obj.result = reader.ReadInt32();
          continue;
        default:
          if (obj == null)
          {
            InviteJoinGuildRes instance = new InviteJoinGuildRes();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          reader.SkipField();
          continue;
      }
    }
    if (obj == null)
    {
      InviteJoinGuildRes instance = new InviteJoinGuildRes();
      ProtoReader.NoteObject(instance, reader);
      obj = instance;
    }
    return obj;
  }

  /// <summary>
  /// Holds only field 1, callback.
  /// </summary>
  private static void Write(InitiativeQuitGuildReq obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(InitiativeQuitGuildReq))
      TypeModel.ThrowUnexpectedSubtype(typeof(InitiativeQuitGuildReq), obj.GetType());
    int callback = obj.callback;
    // With callback zero, the message is zero bytes long, and reading it back yields a default
    // instance.
    if (callback == 0)
      return;
    ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
    ProtoWriter.WriteInt32(callback, writer);
  }

  /// <summary>
  /// Reads the single callback field; every other field number takes the skip path.
  /// </summary>
  private static InitiativeQuitGuildReq Read(
    InitiativeQuitGuildReq obj,
    ProtoReader reader)
  {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if (obj == null)
          {
            InitiativeQuitGuildReq instance = new InitiativeQuitGuildReq();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          obj.callback = reader.ReadInt32();
          continue;
        default:
          if (obj == null)
          {
            InitiativeQuitGuildReq instance = new InitiativeQuitGuildReq();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          // Skipping matters here: a payload carrying extra fields still parses, with only
          // callback kept.
          reader.SkipField();
          continue;
      }
    }
    // An empty payload, the encoding of callback 0, lands here and gets a new instance.
    if (obj == null)
    {
      InitiativeQuitGuildReq instance = new InitiativeQuitGuildReq();
      ProtoReader.NoteObject(instance, reader);
      obj = instance;
    }
    return obj;
  }

  /// <summary>
  /// Writes callback as field 1 and result as field 2 as int32 varints, skipping zeros.
  /// </summary>
  private static void Write(InitiativeQuitGuildRes obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(InitiativeQuitGuildRes))
      TypeModel.ThrowUnexpectedSubtype(typeof(InitiativeQuitGuildRes), obj.GetType());
    int callback = obj.callback;
    if (callback != 0)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(callback, writer);
    }
    int result = obj.result;
    // Returning on zero omits field 2. Because it is the last field, nothing else is affected.
    if (result == 0)
      return;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(result, writer);
  }

  /// <summary>
  /// Rebuilds the callback and result fields, merging into obj when one is supplied.
  /// </summary>
  private static InitiativeQuitGuildRes Read(
    InitiativeQuitGuildRes obj,
    ProtoReader reader)
  {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if (obj == null)
          {
            InitiativeQuitGuildRes instance = new InitiativeQuitGuildRes();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          obj.callback = reader.ReadInt32();
          continue;
        case 2:
          if (obj == null)
          {
            InitiativeQuitGuildRes instance = new InitiativeQuitGuildRes();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          // A result encoded as a ten-byte varint, a negative int32, is truncated back to its
          // 32-bit value by ReadInt32.
          obj.result = reader.ReadInt32();
          continue;
        default:
          if (obj == null)
          {
            InitiativeQuitGuildRes instance = new InitiativeQuitGuildRes();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          reader.SkipField();
          continue;
      }
    }
    // The fallback gives every successful read a non-null object, even for an empty message.
    if (obj == null)
    {
      InitiativeQuitGuildRes instance = new InitiativeQuitGuildRes();
      ProtoReader.NoteObject(instance, reader);
      obj = instance;
    }
    return obj;
  }

  /// <summary>
  /// Writes callback as field 1 and avatarID as field 2, both omitted when zero.
  /// </summary>
  private static void Write(PassiveQuitGuildReq obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(PassiveQuitGuildReq))
      TypeModel.ThrowUnexpectedSubtype(typeof(PassiveQuitGuildReq), obj.GetType());
    int callback = obj.callback;
    if (callback != 0)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(callback, writer);
    }
    int avatarID = obj.avatarID;
    // A zero avatarID ends the message early, because field 2 is last.
    if (avatarID == 0)
      return;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(avatarID, writer);
  }

  /// <summary>
  /// Reads callback and avatarID and skips anything else.
  /// </summary>
  private static PassiveQuitGuildReq Read(PassiveQuitGuildReq obj, ProtoReader reader)
  {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if (obj == null)
          {
            PassiveQuitGuildReq instance = new PassiveQuitGuildReq();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          obj.callback = reader.ReadInt32();
          continue;
        case 2:
          if (obj == null)
          {
            PassiveQuitGuildReq instance = new PassiveQuitGuildReq();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          // The last field-2 value seen in the stream is the one kept.
          obj.avatarID = reader.ReadInt32();
          continue;
        default:
          if (obj == null)
          {
            PassiveQuitGuildReq instance = new PassiveQuitGuildReq();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          reader.SkipField();
          continue;
      }
    }
    // Only an input with no field headers reaches here with obj still null.
    if (obj == null)
    {
      PassiveQuitGuildReq instance = new PassiveQuitGuildReq();
      ProtoReader.NoteObject(instance, reader);
      obj = instance;
    }
    return obj;
  }

  /// <summary>
  /// Writes callback as field 1 and result as field 2, each only when non-zero.
  /// </summary>
  private static void Write(PassiveQuitGuildRes obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(PassiveQuitGuildRes))
      TypeModel.ThrowUnexpectedSubtype(typeof(PassiveQuitGuildRes), obj.GetType());
    int callback = obj.callback;
    if (callback != 0)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(callback, writer);
    }
    int result = obj.result;
    // Omitting a zero result keeps the encoding of a default response to at most the callback
    // field.
    if (result == 0)
      return;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(result, writer);
  }

  /// <summary>
  /// Decodes callback and result, creating the instance on the first field or merging into obj.
  /// </summary>
  private static PassiveQuitGuildRes Read(PassiveQuitGuildRes obj, ProtoReader reader)
  {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if (obj == null)
          {
            PassiveQuitGuildRes instance = new PassiveQuitGuildRes();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          obj.callback = reader.ReadInt32();
          continue;
        case 2:
          if (obj == null)
          {
            PassiveQuitGuildRes instance = new PassiveQuitGuildRes();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          // A repeated field 2 overwrites the earlier value, not combining with it.
          obj.result = reader.ReadInt32();
          continue;
        default:
          if (obj == null)
          {
            PassiveQuitGuildRes instance = new PassiveQuitGuildRes();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          reader.SkipField();
          continue;
      }
    }
    // Supplies a default instance when the payload had no fields.
    if (obj == null)
    {
      PassiveQuitGuildRes instance = new PassiveQuitGuildRes();
      ProtoReader.NoteObject(instance, reader);
      obj = instance;
    }
    return obj;
  }

  /// <summary>
  /// Encodes three int32 varints in order: callback as 1, avatarID as 2, authorityID as 3. Each is
  /// skipped when zero.
  /// </summary>
  private static void Write(AppointPostReq obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(AppointPostReq))
      TypeModel.ThrowUnexpectedSubtype(typeof(AppointPostReq), obj.GetType());
    int callback = obj.callback;
    if (callback != 0)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(callback, writer);
    }
    int avatarID = obj.avatarID;
    if (avatarID != 0)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteInt32(avatarID, writer);
    }
    int authorityID = obj.authorityID;
    // authorityID is the last field, so zero ends the Write here.
    if (authorityID == 0)
      return;
    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
    ProtoWriter.WriteInt32(authorityID, writer);
  }

  /// <summary>
  /// Maps field numbers 1, 2 and 3 onto callback, avatarID and authorityID; these numbers must stay
  /// in step with the Write above.
  /// </summary>
  private static AppointPostReq Read(AppointPostReq obj, ProtoReader reader)
  {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if (obj == null)
          {
            AppointPostReq instance = new AppointPostReq();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          obj.callback = reader.ReadInt32();
          continue;
        case 2:
          if (obj == null)
          {
            AppointPostReq instance = new AppointPostReq();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          obj.avatarID = reader.ReadInt32();
          continue;
        case 3:
          if (obj == null)
          {
            AppointPostReq instance = new AppointPostReq();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          // An authorityID absent from the stream leaves obj's current value unchanged when
          // merging, or 0 on a fresh instance.
          obj.authorityID = reader.ReadInt32();
          continue;
        default:
          if (obj == null)
          {
            AppointPostReq instance = new AppointPostReq();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          reader.SkipField();
          continue;
      }
    }
    // Reached with null only for an empty payload, which yields an instance with all three ids
    // zero.
    if (obj == null)
    {
      AppointPostReq instance = new AppointPostReq();
      ProtoReader.NoteObject(instance, reader);
      obj = instance;
    }
    return obj;
  }

  /// <summary>
  /// Writes callback as field 1 and result as field 2, omitting zero values.
  /// </summary>
  private static void Write(AppointPostRes obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(AppointPostRes))
      TypeModel.ThrowUnexpectedSubtype(typeof(AppointPostRes), obj.GetType());
    int callback = obj.callback;
    if (callback != 0)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(callback, writer);
    }
    int result = obj.result;
    // A zero result returns before field 2 is written.
    if (result == 0)
      return;
    ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
    ProtoWriter.WriteInt32(result, writer);
  }

  /// <summary>
  /// Reads the two int32 fields, ignoring any others.
  /// </summary>
  private static AppointPostRes Read(AppointPostRes obj, ProtoReader reader)
  {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if (obj == null)
          {
            AppointPostRes instance = new AppointPostRes();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          obj.callback = reader.ReadInt32();
          continue;
        case 2:
          if (obj == null)
          {
            AppointPostRes instance = new AppointPostRes();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          // As in the other responses, a result of zero and a missing result decode to the same
          // value.
          obj.result = reader.ReadInt32();
          continue;
        default:
          if (obj == null)
          {
            AppointPostRes instance = new AppointPostRes();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          reader.SkipField();
          continue;
      }
    }
    // Ensures an object is returned even when no field was read.
    if (obj == null)
    {
      AppointPostRes instance = new AppointPostRes();
      ProtoReader.NoteObject(instance, reader);
      obj = instance;
    }
    return obj;
  }

  /// <summary>
  /// Writes callback and avatarID as int32 varints in fields 1 and 2, isConfirmed as a varint
  /// boolean in field 3, and messageID in field 4 with zigzag encoding.
  /// </summary>
  private static void Write(ConfirmJoinGuildReq obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(ConfirmJoinGuildReq))
      TypeModel.ThrowUnexpectedSubtype(typeof(ConfirmJoinGuildReq), obj.GetType());
    int callback = obj.callback;
    if (callback != 0)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(callback, writer);
    }
    int avatarID = obj.avatarID;
    if (avatarID != 0)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteInt32(avatarID, writer);
    }
    // Only true is written, so false and absent are the same on the wire.
    if (obj.isConfirmed)
    {
      ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
      // WriteBoolean emits a single varint byte, 1 for true.
      ProtoWriter.WriteBoolean(obj.isConfirmed, writer);
    }
    long messageID = obj.messageID;
    // messageID is last, so zero ends the message without field 4.
    if (messageID == 0L)
      return;
    // SignedVariant applies zigzag encoding, so small negative values stay short: -1 encodes as 1,
    // and 1 encodes as 2. A peer decoding field 4 as a plain varint would misread these values.
    ProtoWriter.WriteFieldHeader(4, WireType.SignedVariant, writer);
    ProtoWriter.WriteInt64(messageID, writer);
  }

  /// <summary>
  /// Reads the four fields of the confirm request, merging into obj when one is given.
  /// </summary>
  private static ConfirmJoinGuildReq Read(ConfirmJoinGuildReq obj, ProtoReader reader)
  {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if (obj == null)
          {
            ConfirmJoinGuildReq instance = new ConfirmJoinGuildReq();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          obj.callback = reader.ReadInt32();
          continue;
        case 2:
          if (obj == null)
          {
            ConfirmJoinGuildReq instance = new ConfirmJoinGuildReq();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          obj.avatarID = reader.ReadInt32();
          continue;
        case 3:
          if (obj == null)
          {
            ConfirmJoinGuildReq instance = new ConfirmJoinGuildReq();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          // ReadBoolean decodes the varint, so the 1 written for true reads back as true.
          obj.isConfirmed = reader.ReadBoolean();
          continue;
        case 4:
          if (obj == null)
          {
            ConfirmJoinGuildReq instance = new ConfirmJoinGuildReq();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          ConfirmJoinGuildReq confirmJoinGuildReq = obj;
          // The field header reports plain Variant, so Hint switches this read to zigzag decoding.
          // Without it, a messageID of 1, stored as zigzag 2, would read back as 2.
          reader.Hint(WireType.SignedVariant);
          long messageID = reader.ReadInt64();
          confirmJoinGuildReq.messageID = messageID;
          continue;
        default:
          if (obj == null)
          {
            ConfirmJoinGuildReq instance = new ConfirmJoinGuildReq();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          reader.SkipField();
          continue;
      }
    }
    // An empty payload yields a default request: isConfirmed false and messageID 0.
    if (obj == null)
    {
      ConfirmJoinGuildReq instance = new ConfirmJoinGuildReq();
      ProtoReader.NoteObject(instance, reader);
      obj = instance;
    }
    return obj;
  }

  /// <summary>
  /// Writes callback as field 1 and result as field 2 as varints, then the guildUnit as a nested
  /// length-prefixed message in field 3, omitting zero or null values.
  /// </summary>
  private static void Write(ConfirmJoinGuildRes obj, ProtoWriter writer)
  {
    if (obj.GetType() != typeof(ConfirmJoinGuildRes))
      TypeModel.ThrowUnexpectedSubtype(typeof(ConfirmJoinGuildRes), obj.GetType());
    int callback = obj.callback;
    if (callback != 0)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
      ProtoWriter.WriteInt32(callback, writer);
    }
    int result = obj.result;
    if (result != 0)
    {
      ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
      ProtoWriter.WriteInt32(result, writer);
    }
    global::com.weldanix.corgi.protocol.GuildUnit guildUnit = obj.guildUnit;
    // A null guildUnit leaves out field 3, the last field, by returning here.
    if (guildUnit == null)
      return;
    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
    // The token from StartSubItem must be passed unchanged to EndSubItem, which writes the nested
    // message length in front of its bytes.
    SubItemToken token = ProtoWriter.StartSubItem(guildUnit, writer);
    MyProtobufSerializer.Write(guildUnit, writer);
    ProtoWriter.EndSubItem(token, writer);
  }

  /// <summary>
  /// Decodes callback, result and a nested guildUnit, skipping unknown fields.
  /// </summary>
  private static ConfirmJoinGuildRes Read(ConfirmJoinGuildRes obj, ProtoReader reader)
  {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0)
    {
      switch (field)
      {
        case 1:
          if (obj == null)
          {
            ConfirmJoinGuildRes instance = new ConfirmJoinGuildRes();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          obj.callback = reader.ReadInt32();
          continue;
        case 2:
          if (obj == null)
          {
            ConfirmJoinGuildRes instance = new ConfirmJoinGuildRes();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          obj.result = reader.ReadInt32();
          continue;
        case 3:
          if (obj == null)
          {
            ConfirmJoinGuildRes instance = new ConfirmJoinGuildRes();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          ConfirmJoinGuildRes confirmJoinGuildRes = obj;
          // Passing the current guildUnit lets a repeated field 3 merge into the same object
          // rather than start a new one.
          global::com.weldanix.corgi.protocol.GuildUnit existingGuildUnit = obj.guildUnit;
          // The sub-item bound keeps the nested Read from consuming bytes that belong to fields
          // after field 3.
          SubItemToken token = ProtoReader.StartSubItem(reader);
          global::com.weldanix.corgi.protocol.GuildUnit readGuildUnit = MyProtobufSerializer.Read(existingGuildUnit, reader);
          ProtoReader.EndSubItem(token, reader);
          // Assignment happens only for a non-null result, so the existing guildUnit is kept
          // otherwise.
          if (readGuildUnit != null)
          {
            confirmJoinGuildRes.guildUnit = readGuildUnit;
            continue;
          }
          continue;
        default:
          if (obj == null)
          {
            ConfirmJoinGuildRes instance = new ConfirmJoinGuildRes();
            ProtoReader.NoteObject(instance, reader);
            obj = instance;
          }
          reader.SkipField();
          continue;
      }
    }
    // A message with no fields at all reaches here and gets a new instance whose guildUnit is
    // whatever its constructor leaves.
    if (obj == null)
    {
      ConfirmJoinGuildRes instance = new ConfirmJoinGuildRes();
      ProtoReader.NoteObject(instance, reader);
      obj = instance;
    }
    return obj;
  }
}
