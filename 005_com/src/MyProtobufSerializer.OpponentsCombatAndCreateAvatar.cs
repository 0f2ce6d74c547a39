/*
 * Converts several protocol messages to and from the protocol buffer wire format using
 * protobuf-net's ProtoWriter and ProtoReader. Static Write and Read overloads are chosen by
 * message type. Nested messages such as PlayerData, SocialUnit and CombatResult are handed to the
 * matching overloads of this same partial class. Each Write checks the exact runtime type, then
 * emits fields in ascending field-number order, mostly leaving out zero, null or empty values.
 * Each Read loops over field headers until the current message or sub-item ends, creates the
 * target object when first needed, merges into a passed-in object otherwise, and skips unknown
 * fields.
 */
using pb = global::ProtoBuf;

public sealed partial class MyProtobufSerializer : ProtoBuf.Meta.TypeModel {

    /// <summary>
    /// Reads one QueryAvatarInfoRes from the reader's current message or sub-item. Passing an
    /// existing instance merges the wire fields into it, and passing null builds a new one. Fields
    /// missing from the data keep their earlier values, so merging a message that carries only
    /// field 4 changes exp and nothing else.
    /// </summary>
    private static com.weldanix.corgi.protocol.QueryAvatarInfoRes Read(com.weldanix.corgi.protocol.QueryAvatarInfoRes instance, global::ProtoBuf.ProtoReader reader)
    {
      int fieldNumber;
      // ReadFieldHeader returns the next field number and returns zero at the end of the current
      // message or sub-item, which ends the loop. Inside a nested read, that end is the boundary
      // set up by StartSubItem.
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        // The case numbers decide which member each wire field lands in, so they must agree with
        // the numbers the matching Write emits.
        switch (fieldNumber)
        {
          case 1:
            {
              // The object is created lazily on the first field and registered with NoteObject
              // before its members are filled. The same guard repeats in every case because any
              // field may arrive first.
              if (instance == null) { com.weldanix.corgi.protocol.QueryAvatarInfoRes newInstance = new com.weldanix.corgi.protocol.QueryAvatarInfoRes(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
              // Values are stored in arrival order, so if field 1 appears twice, the later value
              // wins.
              instance.result = reader.ReadInt32();
              break;
            }
          case 2:
            {
              if (instance == null) { com.weldanix.corgi.protocol.QueryAvatarInfoRes newInstance = new com.weldanix.corgi.protocol.QueryAvatarInfoRes(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
              com.weldanix.corgi.protocol.QueryAvatarInfoRes __ref_instance = instance;
              // The current playerData is fetched so the nested Read receives it as its target
              // instead of starting from nothing.
              com.weldanix.corgi.protocol.PlayerData __ref_instance_playerData = instance.playerData;
              // StartSubItem bounds the nested Read to the embedded message. EndSubItem must
              // follow with the same token so the outer loop resumes right after that message.
              global::ProtoBuf.SubItemToken token_ = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              com.weldanix.corgi.protocol.PlayerData __ref_instance_playerData_read = MyProtobufSerializer.Read(__ref_instance_playerData, reader);
              global::ProtoBuf.ProtoReader.EndSubItem(token_, reader);
              // playerData is replaced only when the nested Read hands back an object, so a null
              // result leaves the earlier value in place.
              if (__ref_instance_playerData_read != null) __ref_instance.playerData = __ref_instance_playerData_read;
              break;
            }
          case 3:
            {
              if (instance == null) { com.weldanix.corgi.protocol.QueryAvatarInfoRes newInstance = new com.weldanix.corgi.protocol.QueryAvatarInfoRes(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
              instance.callback = reader.ReadInt32();
              break;
            }
          case 4:
            {
              if (instance == null) { com.weldanix.corgi.protocol.QueryAvatarInfoRes newInstance = new com.weldanix.corgi.protocol.QueryAvatarInfoRes(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
              instance.exp = reader.ReadInt32();
              break;
            }
          case 5:
            {
              if (instance == null) { com.weldanix.corgi.protocol.QueryAvatarInfoRes newInstance = new com.weldanix.corgi.protocol.QueryAvatarInfoRes(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
              instance.money = reader.ReadInt32();
              break;
            }
          default:
            {
              if (instance == null) { com.weldanix.corgi.protocol.QueryAvatarInfoRes newInstance = new com.weldanix.corgi.protocol.QueryAvatarInfoRes(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
              // SkipField consumes and discards a field number this reader has no case for,
              // keeping the loop in step with the stream when the sender knows more fields than
              // this code. The instance is still created, so a message made only of unknown fields
              // yields a default object.
              reader.SkipField();
              break;
            }
        }
      }
      // This is reached when no field created the object, for example on a zero-length message. A
      // fresh default-valued object is returned instead of null, so the method's result is
      // non-null whether or not an instance was passed in.
      if (instance == null) { com.weldanix.corgi.protocol.QueryAvatarInfoRes newInstance = new com.weldanix.corgi.protocol.QueryAvatarInfoRes(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
      return instance;
    }
  
    /// <summary>
    /// Writes the two QueryOpponentsReq fields. instance must be non-null, because GetType is
    /// called on it before anything else.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.QueryOpponentsReq instance, global::ProtoBuf.ProtoWriter writer)
    {
      // The exact-type comparison rejects derived types by throwing through
      // ThrowUnexpectedSubtype, since this writer emits only the members declared for
      // QueryOpponentsReq.
      if (instance.GetType() != typeof(com.weldanix.corgi.protocol.QueryOpponentsReq))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.QueryOpponentsReq), instance.GetType());
      {
        int val__instance_callback = instance.callback;
        // Zero counts as absent, so a callback of 0 produces no bytes at all. A reader filling a
        // fresh instance then leaves callback at its default, which is also 0.
        if (val__instance_callback != default(int))
        {
          // The header for field 1 with Variant wire type is the single tag byte 0x08, followed by
          // the value as a varint. For example, a callback of 300 is written as 08 AC 02.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(val__instance_callback, writer);
        }
      }
      {
        int val__instance_id = instance.id;
        if (val__instance_id != default(int))
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(val__instance_id, writer);
        }
      }
    }
  
    /// <summary>
    /// Reads QueryOpponentsReq with the same lazy creation and merge rules as the other readers:
    /// callback and id are overwritten only when their fields appear.
    /// </summary>
    private static com.weldanix.corgi.protocol.QueryOpponentsReq Read(com.weldanix.corgi.protocol.QueryOpponentsReq instance, global::ProtoBuf.ProtoReader reader)
    {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch (fieldNumber)
        {
          case 1:
            {
              if (instance == null) { com.weldanix.corgi.protocol.QueryOpponentsReq newInstance = new com.weldanix.corgi.protocol.QueryOpponentsReq(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
              instance.callback = reader.ReadInt32();
              break;
            }
          case 2:
            {
              if (instance == null) { com.weldanix.corgi.protocol.QueryOpponentsReq newInstance = new com.weldanix.corgi.protocol.QueryOpponentsReq(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
              instance.id = reader.ReadInt32();
              break;
            }
          default:
            {
              if (instance == null) { com.weldanix.corgi.protocol.QueryOpponentsReq newInstance = new com.weldanix.corgi.protocol.QueryOpponentsReq(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
              reader.SkipField();
              break;
            }
        }
      }
      if (instance == null) { com.weldanix.corgi.protocol.QueryOpponentsReq newInstance = new com.weldanix.corgi.protocol.QueryOpponentsReq(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
      return instance;
    }
  
    /// <summary>
    /// Writes QueryOpponentsRes: result unconditionally, then each opponent as its own
    /// length-prefixed field 2 entry, then callback and cdTime only when non-zero.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.QueryOpponentsRes instance, global::ProtoBuf.ProtoWriter writer)
    {
      if (instance.GetType() != typeof(com.weldanix.corgi.protocol.QueryOpponentsRes))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.QueryOpponentsRes), instance.GetType());
      {
        {
          // Unlike the other int fields, result has no default check, so a result of 0 is still
          // sent as 08 00 and a receiver sees the field even when it is zero.
          int val__instance_result = instance.result;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
          // WriteInt32 sign-extends negative values to 64 bits as standard int32 encoding
          // requires, so a result of -1 takes ten varint bytes after the tag.
          global::ProtoBuf.ProtoWriter.WriteInt32(val__instance_result, writer);
        }
      }
      {
        System.Collections.Generic.List<com.weldanix.corgi.protocol.SocialUnit> val__instance_opponent = instance.opponent;
        // A null list writes nothing, and an empty list also writes nothing, so a reader cannot
        // tell the two apart.
        if (val__instance_opponent != null)
        {
          foreach (var val__instance_opponent_i in val__instance_opponent)
          {
            // Each element repeats the field 2 header with String wire type. The list is written
            // element by element, so three opponents give three separate length-prefixed entries
            // in list order.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
            // StartSubItem opens the length-delimited region for this element, and EndSubItem
            // settles its length once the nested Write has emitted the element's fields. The two
            // calls must pair through the same token.
            global::ProtoBuf.SubItemToken token_ = global::ProtoBuf.ProtoWriter.StartSubItem(val__instance_opponent_i, writer);
            MyProtobufSerializer.Write(val__instance_opponent_i, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token_, writer);
          }
        }
      }
      {
        int val__instance_callback = instance.callback;
        if (val__instance_callback != default(int))
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(val__instance_callback, writer);
        }
      }
      {
        long val__instance_cdTime = instance.cdTime;
        // cdTime is a long sent as SignedVariant, which uses zigzag encoding. A value of 0 is
        // skipped, -1 goes out as 1, 1 as 2 and -3 as 5, so small negative values stay one byte
        // instead of ten.
        if (val__instance_cdTime != default(long))
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.SignedVariant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt64(val__instance_cdTime, writer);
        }
      }
    }
  
    /// <summary>
    /// Reads QueryOpponentsRes, collecting repeated field 2 entries into a working list of
    /// SocialUnit items and overwriting the scalar fields.
    /// </summary>
    private static com.weldanix.corgi.protocol.QueryOpponentsRes Read(com.weldanix.corgi.protocol.QueryOpponentsRes instance, global::ProtoBuf.ProtoReader reader)
    {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch (fieldNumber)
        {
          case 1:
            {
              if (instance == null) { com.weldanix.corgi.protocol.QueryOpponentsRes newInstance = new com.weldanix.corgi.protocol.QueryOpponentsRes(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
              instance.result = reader.ReadInt32();
              break;
            }
          case 2:
            {
              if (instance == null) { com.weldanix.corgi.protocol.QueryOpponentsRes newInstance = new com.weldanix.corgi.protocol.QueryOpponentsRes(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
              System.Collections.Generic.List<com.weldanix.corgi.protocol.SocialUnit> __ref_instance_opponent = instance.opponent;
              // The working list is the instance's existing opponent list when there is one;
              // otherwise a new list is created here to gather the items.
              if (__ref_instance_opponent == null) __ref_instance_opponent = new System.Collections.Generic.List<com.weldanix.corgi.protocol.SocialUnit>();
              // The current field number is kept so the do-while loop can consume consecutive
              // field 2 entries in one pass instead of going back through the switch for each one.
              int listField__instance_opponent = reader.FieldNumber;
              do
              {
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                // Each element is read with a null target, so no earlier element is reused as the
                // object to fill.
                com.weldanix.corgi.protocol.SocialUnit __ref_instance_opponent_item = MyProtobufSerializer.Read((com.weldanix.corgi.protocol.SocialUnit)null, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                __ref_instance_opponent.Add(__ref_instance_opponent_item);
              }
              while (reader.TryReadFieldHeader(listField__instance_opponent));
              break;
            }
          case 3:
            {
              if (instance == null) { com.weldanix.corgi.protocol.QueryOpponentsRes newInstance = new com.weldanix.corgi.protocol.QueryOpponentsRes(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
              instance.callback = reader.ReadInt32();
              break;
            }
          case 4:
            {
              if (instance == null) { com.weldanix.corgi.protocol.QueryOpponentsRes newInstance = new com.weldanix.corgi.protocol.QueryOpponentsRes(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
              // Hint tells the reader that this varint is zigzag-encoded, matching the
              // SignedVariant used by Write. Without it, ReadInt64 would return the raw wire
              // value, so a sent -1 would come back as 1.
              reader.Hint(global::ProtoBuf.WireType.SignedVariant);
              instance.cdTime = reader.ReadInt64();
              break;
            }
          default:
            {
              if (instance == null) { com.weldanix.corgi.protocol.QueryOpponentsRes newInstance = new com.weldanix.corgi.protocol.QueryOpponentsRes(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
              reader.SkipField();
              break;
            }
        }
      }
      if (instance == null) { com.weldanix.corgi.protocol.QueryOpponentsRes newInstance = new com.weldanix.corgi.protocol.QueryOpponentsRes(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
      return instance;
    }
  
    /// <summary>
    /// Writes CombatReq fields 1 to 5. opponentID is always written, and the other four only when
    /// non-zero.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.CombatReq instance, global::ProtoBuf.ProtoWriter writer)
    {
      if (instance.GetType() != typeof(com.weldanix.corgi.protocol.CombatReq))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.CombatReq), instance.GetType());
      {
        {
          // opponentID has no default check, so an opponentID of 0 still goes on the wire as 08
          // 00.
          int val__instance_opponentID = instance.opponentID;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(val__instance_opponentID, writer);
        }
      }
      {
        int val__instance_callback = instance.callback;
        if (val__instance_callback != default(int))
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(val__instance_callback, writer);
        }
      }
      {
        int val__instance_combatType = instance.combatType;
        if (val__instance_combatType != default(int))
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(val__instance_combatType, writer);
        }
      }
      {
        int val__instance_id = instance.id;
        if (val__instance_id != default(int))
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(val__instance_id, writer);
        }
      }
      {
        int val__instance_dungeonMasterID = instance.dungeonMasterID;
        if (val__instance_dungeonMasterID != default(int))
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(val__instance_dungeonMasterID, writer);
        }
      }
    }
  
    /// <summary>
    /// Reads CombatReq. Each of the five known fields is a plain int32 overwrite, and any other
    /// field number is skipped.
    /// </summary>
    private static com.weldanix.corgi.protocol.CombatReq Read(com.weldanix.corgi.protocol.CombatReq instance, global::ProtoBuf.ProtoReader reader)
    {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch (fieldNumber)
        {
          case 1:
            {
              if (instance == null) { com.weldanix.corgi.protocol.CombatReq newInstance = new com.weldanix.corgi.protocol.CombatReq(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
              instance.opponentID = reader.ReadInt32();
              break;
            }
          case 2:
            {
              if (instance == null) { com.weldanix.corgi.protocol.CombatReq newInstance = new com.weldanix.corgi.protocol.CombatReq(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
              instance.callback = reader.ReadInt32();
              break;
            }
          case 3:
            {
              if (instance == null) { com.weldanix.corgi.protocol.CombatReq newInstance = new com.weldanix.corgi.protocol.CombatReq(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
              instance.combatType = reader.ReadInt32();
              break;
            }
          case 4:
            {
              if (instance == null) { com.weldanix.corgi.protocol.CombatReq newInstance = new com.weldanix.corgi.protocol.CombatReq(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
              instance.id = reader.ReadInt32();
              break;
            }
          case 5:
            {
              if (instance == null) { com.weldanix.corgi.protocol.CombatReq newInstance = new com.weldanix.corgi.protocol.CombatReq(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
              instance.dungeonMasterID = reader.ReadInt32();
              break;
            }
          default:
            {
              if (instance == null) { com.weldanix.corgi.protocol.CombatReq newInstance = new com.weldanix.corgi.protocol.CombatReq(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
              reader.SkipField();
              break;
            }
        }
      }
      if (instance == null) { com.weldanix.corgi.protocol.CombatReq newInstance = new com.weldanix.corgi.protocol.CombatReq(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
      return instance;
    }
  
    /// <summary>
    /// Writes QueryCombatRecordReq. combatGuid goes out as a raw length-delimited byte field
    /// whenever the array is non-null, followed by callback when it is non-zero.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.QueryCombatRecordReq instance, global::ProtoBuf.ProtoWriter writer)
    {
      if (instance.GetType() != typeof(com.weldanix.corgi.protocol.QueryCombatRecordReq))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.QueryCombatRecordReq), instance.GetType());
      {
        byte[] val__instance_combatGuid = instance.combatGuid;
        // Only null suppresses the bytes field, so an empty array is still written as tag 0x0A
        // with length 0. This differs from the name field of CreateAvatarReq, where an empty
        // string is dropped.
        if (val__instance_combatGuid != null)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.ProtoWriter.WriteBytes(val__instance_combatGuid, writer);
        }
      }
      {
        int val__instance_callback = instance.callback;
        if (val__instance_callback != default(int))
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(val__instance_callback, writer);
        }
      }
    }
  
    /// <summary>
    /// Reads QueryCombatRecordReq, accumulating combatGuid bytes and overwriting callback.
    /// </summary>
    private static com.weldanix.corgi.protocol.QueryCombatRecordReq Read(com.weldanix.corgi.protocol.QueryCombatRecordReq instance, global::ProtoBuf.ProtoReader reader)
    {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch (fieldNumber)
        {
          case 1:
            {
              if (instance == null) { com.weldanix.corgi.protocol.QueryCombatRecordReq newInstance = new com.weldanix.corgi.protocol.QueryCombatRecordReq(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
              com.weldanix.corgi.protocol.QueryCombatRecordReq __ref_instance = instance;
              // AppendBytes adds this field's bytes onto any array already held instead of
              // replacing it. If field 1 arrives twice, as [1,2] and then [3], the result is
              // [1,2,3]; merging into an instance that already holds [1,2] behaves the same way.
              byte[] __ref_instance_combatGuid = global::ProtoBuf.ProtoReader.AppendBytes(instance.combatGuid, reader);
              // The assignment happens only on a non-null result, so the old array stays when
              // nothing was produced.
              if (__ref_instance_combatGuid != null) __ref_instance.combatGuid = __ref_instance_combatGuid;
              break;
            }
          case 2:
            {
              if (instance == null) { com.weldanix.corgi.protocol.QueryCombatRecordReq newInstance = new com.weldanix.corgi.protocol.QueryCombatRecordReq(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
              instance.callback = reader.ReadInt32();
              break;
            }
          default:
            {
              if (instance == null) { com.weldanix.corgi.protocol.QueryCombatRecordReq newInstance = new com.weldanix.corgi.protocol.QueryCombatRecordReq(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
              reader.SkipField();
              break;
            }
        }
      }
      if (instance == null) { com.weldanix.corgi.protocol.QueryCombatRecordReq newInstance = new com.weldanix.corgi.protocol.QueryCombatRecordReq(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
      return instance;
    }
  
    /// <summary>
    /// Writes QueryCombatRecordRes: result always, the nested combatRecord when present, callback
    /// when non-zero and combatGuid when non-null.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.QueryCombatRecordRes instance, global::ProtoBuf.ProtoWriter writer)
    {
      if (instance.GetType() != typeof(com.weldanix.corgi.protocol.QueryCombatRecordRes))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.QueryCombatRecordRes), instance.GetType());
      {
        {
          int val__instance_result = instance.result;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(val__instance_result, writer);
        }
      }
      {
        com.weldanix.corgi.protocol.CombatResult val__instance_combatRecord = instance.combatRecord;
        if (val__instance_combatRecord != null)
        {
          // A non-null combatRecord is embedded as field 2 with String wire type. The nested Write
          // emits its fields inside the region bounded by StartSubItem and EndSubItem.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken token_ = global::ProtoBuf.ProtoWriter.StartSubItem(val__instance_combatRecord, writer);
          MyProtobufSerializer.Write(val__instance_combatRecord, writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token_, writer);
        }
      }
      {
        int val__instance_callback = instance.callback;
        if (val__instance_callback != default(int))
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(val__instance_callback, writer);
        }
      }
      {
        byte[] val__instance_combatGuid = instance.combatGuid;
        if (val__instance_combatGuid != null)
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.ProtoWriter.WriteBytes(val__instance_combatGuid, writer);
        }
      }
    }
  
    /// <summary>
    /// Reads QueryCombatRecordRes, passing any existing combatRecord to the nested reader and
    /// appending guid bytes the same way the request reader does.
    /// </summary>
    private static com.weldanix.corgi.protocol.QueryCombatRecordRes Read(com.weldanix.corgi.protocol.QueryCombatRecordRes instance, global::ProtoBuf.ProtoReader reader)
    {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch (fieldNumber)
        {
          case 1:
            {
              if (instance == null) { com.weldanix.corgi.protocol.QueryCombatRecordRes newInstance = new com.weldanix.corgi.protocol.QueryCombatRecordRes(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
              instance.result = reader.ReadInt32();
              break;
            }
          case 2:
            {
              if (instance == null) { com.weldanix.corgi.protocol.QueryCombatRecordRes newInstance = new com.weldanix.corgi.protocol.QueryCombatRecordRes(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
              com.weldanix.corgi.protocol.QueryCombatRecordRes __ref_instance = instance;
              // The current combatRecord is passed as the nested Read's target, so a second field
              // 2 occurrence is read on top of the first instead of into a blank object.
              com.weldanix.corgi.protocol.CombatResult __ref_instance_combatRecord = instance.combatRecord;
              global::ProtoBuf.SubItemToken token_ = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              com.weldanix.corgi.protocol.CombatResult __ref_instance_combatRecord_read = MyProtobufSerializer.Read(__ref_instance_combatRecord, reader);
              global::ProtoBuf.ProtoReader.EndSubItem(token_, reader);
              // combatRecord changes only when the nested Read returns an object.
              if (__ref_instance_combatRecord_read != null) __ref_instance.combatRecord = __ref_instance_combatRecord_read;
              break;
            }
          case 3:
            {
              if (instance == null) { com.weldanix.corgi.protocol.QueryCombatRecordRes newInstance = new com.weldanix.corgi.protocol.QueryCombatRecordRes(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
              instance.callback = reader.ReadInt32();
              break;
            }
          case 4:
            {
              if (instance == null) { com.weldanix.corgi.protocol.QueryCombatRecordRes newInstance = new com.weldanix.corgi.protocol.QueryCombatRecordRes(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
              com.weldanix.corgi.protocol.QueryCombatRecordRes __ref_instance = instance;
              // The new bytes are appended to any combatGuid already present, just as in the
              // request reader.
              byte[] __ref_instance_combatGuid = global::ProtoBuf.ProtoReader.AppendBytes(instance.combatGuid, reader);
              if (__ref_instance_combatGuid != null) __ref_instance.combatGuid = __ref_instance_combatGuid;
              break;
            }
          default:
            {
              if (instance == null) { com.weldanix.corgi.protocol.QueryCombatRecordRes newInstance = new com.weldanix.corgi.protocol.QueryCombatRecordRes(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
              reader.SkipField();
              break;
            }
        }
      }
      if (instance == null) { com.weldanix.corgi.protocol.QueryCombatRecordRes newInstance = new com.weldanix.corgi.protocol.QueryCombatRecordRes(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
      return instance;
    }
  
    /// <summary>
    /// Writes CreateAvatarReq. The two int lists are sent unpacked, with one header per element;
    /// the reader below accepts both that form and the packed form.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.CreateAvatarReq instance, global::ProtoBuf.ProtoWriter writer)
    {
      if (instance.GetType() != typeof(com.weldanix.corgi.protocol.CreateAvatarReq))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.CreateAvatarReq), instance.GetType());
      {
        string val__instance_name = instance.name;
        // Both null and empty names are left out, so the receiver sees no field 1 in either case
        // and keeps whatever name it already had.
        if (val__instance_name != null && val__instance_name != "")
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.ProtoWriter.WriteString(val__instance_name, writer);
        }
      }
      {
        int val__instance_avatarResID = instance.avatarResID;
        if (val__instance_avatarResID != default(int))
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(val__instance_avatarResID, writer);
        }
      }
      {
        System.Collections.Generic.List<int> val__instance_facades = instance.facades;
        if (val__instance_facades != null)
        {
          foreach (var val__instance_facades_i in val__instance_facades)
          {
            // Each facade gets its own field 3 header. Because the tag byte is 3 shifted left by
            // three bits with wire type 0, facades [3, 7] produce 18 03 18 07, while a null or
            // empty list produces nothing.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val__instance_facades_i, writer);
          }
        }
      }
      {
        int val__instance_callback = instance.callback;
        if (val__instance_callback != default(int))
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(val__instance_callback, writer);
        }
      }
      {
        System.Collections.Generic.List<int> val__instance_additionalFacade = instance.additionalFacade;
        if (val__instance_additionalFacade != null)
        {
          foreach (var val__instance_additionalFacade_i in val__instance_additionalFacade)
          {
            // additionalFacade uses the same unpacked layout under field 5, whose tag byte is
            // 0x28, so [1] is written as 28 01.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(val__instance_additionalFacade_i, writer);
          }
        }
      }
    }
  
    /// <summary>
    /// Reads CreateAvatarReq. name, avatarResID and callback are overwrites, and both int lists are
    /// accepted in packed or unpacked form.
    /// </summary>
    private static com.weldanix.corgi.protocol.CreateAvatarReq Read(com.weldanix.corgi.protocol.CreateAvatarReq instance, global::ProtoBuf.ProtoReader reader)
    {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch (fieldNumber)
        {
          case 1:
            {
              if (instance == null) { com.weldanix.corgi.protocol.CreateAvatarReq newInstance = new com.weldanix.corgi.protocol.CreateAvatarReq(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
              com.weldanix.corgi.protocol.CreateAvatarReq __ref_instance = instance;
              // ReadString decodes the field's UTF-8 bytes, and name is assigned only when the
              // result is non-null.
              string __ref_instance_name = reader.ReadString();
              if (__ref_instance_name != null) __ref_instance.name = __ref_instance_name;
              break;
            }
          case 2:
            {
              if (instance == null) { com.weldanix.corgi.protocol.CreateAvatarReq newInstance = new com.weldanix.corgi.protocol.CreateAvatarReq(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
              instance.avatarResID = reader.ReadInt32();
              break;
            }
          case 3:
            {
              if (instance == null) { com.weldanix.corgi.protocol.CreateAvatarReq newInstance = new com.weldanix.corgi.protocol.CreateAvatarReq(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
              System.Collections.Generic.List<int> __ref_instance_facades = instance.facades;
              // The existing facades list is the collection target when present; otherwise a new
              // list is created here.
              if (__ref_instance_facades == null) __ref_instance_facades = new System.Collections.Generic.List<int>();
              // A String wire type on a repeated int field marks the packed form, where one
              // length-prefixed block holds all the varints. For example, packed [3, 7] arrives as
              // 1A 02 03 07.
              if (reader.WireType == global::ProtoBuf.WireType.String)
              {
                global::ProtoBuf.SubItemToken oneUseToken__instance_facades = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                // HasSubValue reports whether bytes remain inside the packed block, so the loop
                // reads varints until the block's length is used up. An empty block adds nothing.
                while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                  __ref_instance_facades.Add(reader.ReadInt32());
                global::ProtoBuf.ProtoReader.EndSubItem(oneUseToken__instance_facades, reader);
              }
              else
              {
                // In the unpacked form, the first value follows the header already read, and
                // TryReadFieldHeader pulls in any field 3 headers that come immediately after. So
                // 18 03 18 07 yields 3 and then 7 in one pass.
                int listField__instance_facades = reader.FieldNumber;
                do
                {
                  __ref_instance_facades.Add(reader.ReadInt32());
                }
                while (reader.TryReadFieldHeader(listField__instance_facades));
              }
              break;
            }
          case 4:
            {
              if (instance == null) { com.weldanix.corgi.protocol.CreateAvatarReq newInstance = new com.weldanix.corgi.protocol.CreateAvatarReq(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
              instance.callback = reader.ReadInt32();
              break;
            }
          case 5:
            {
              if (instance == null) { com.weldanix.corgi.protocol.CreateAvatarReq newInstance = new com.weldanix.corgi.protocol.CreateAvatarReq(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
              System.Collections.Generic.List<int> __ref_instance_additionalFacade = instance.additionalFacade;
              if (__ref_instance_additionalFacade == null) __ref_instance_additionalFacade = new System.Collections.Generic.List<int>();
              // Field 5 takes the same two paths: packed additionalFacade [1, 2] arrives as 2A 02
              // 01 02, and unpacked as 28 01 28 02.
              if (reader.WireType == global::ProtoBuf.WireType.String)
              {
                global::ProtoBuf.SubItemToken oneUseToken__instance_additionalFacade = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                  __ref_instance_additionalFacade.Add(reader.ReadInt32());
                global::ProtoBuf.ProtoReader.EndSubItem(oneUseToken__instance_additionalFacade, reader);
              }
              else
              {
                int listField__instance_additionalFacade = reader.FieldNumber;
                do
                {
                  __ref_instance_additionalFacade.Add(reader.ReadInt32());
                }
                while (reader.TryReadFieldHeader(listField__instance_additionalFacade));
              }
              break;
            }
          default:
            {
              if (instance == null) { com.weldanix.corgi.protocol.CreateAvatarReq newInstance = new com.weldanix.corgi.protocol.CreateAvatarReq(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
              reader.SkipField();
              break;
            }
        }
      }
      if (instance == null) { com.weldanix.corgi.protocol.CreateAvatarReq newInstance = new com.weldanix.corgi.protocol.CreateAvatarReq(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
      return instance;
    }
  
    /// <summary>
    /// Writes CreateAvatarRes. Here result does have the zero check, so a result of 0 is omitted,
    /// and a reader filling a fresh instance gets the default 0 anyway.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.CreateAvatarRes instance, global::ProtoBuf.ProtoWriter writer)
    {
      if (instance.GetType() != typeof(com.weldanix.corgi.protocol.CreateAvatarRes))
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.CreateAvatarRes), instance.GetType());
      {
        int val__instance_result = instance.result;
        if (val__instance_result != default(int))
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(val__instance_result, writer);
        }
      }
      {
        int val__instance_callback = instance.callback;
        if (val__instance_callback != default(int))
        {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(val__instance_callback, writer);
        }
      }
    }
  
    /// <summary>
    /// Reads CreateAvatarRes, overwriting result and callback and skipping any other field.
    /// </summary>
    private static com.weldanix.corgi.protocol.CreateAvatarRes Read(com.weldanix.corgi.protocol.CreateAvatarRes instance, global::ProtoBuf.ProtoReader reader)
    {
      int fieldNumber;
      while ((fieldNumber = reader.ReadFieldHeader()) > 0)
      {
        switch (fieldNumber)
        {
          case 1:
            {
              if (instance == null) { com.weldanix.corgi.protocol.CreateAvatarRes newInstance = new com.weldanix.corgi.protocol.CreateAvatarRes(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
              instance.result = reader.ReadInt32();
              break;
            }
          case 2:
            {
              if (instance == null) { com.weldanix.corgi.protocol.CreateAvatarRes newInstance = new com.weldanix.corgi.protocol.CreateAvatarRes(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
              instance.callback = reader.ReadInt32();
              break;
            }
          default:
            {
              if (instance == null) { com.weldanix.corgi.protocol.CreateAvatarRes newInstance = new com.weldanix.corgi.protocol.CreateAvatarRes(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
              reader.SkipField();
              break;
            }
        }
      }
      if (instance == null) { com.weldanix.corgi.protocol.CreateAvatarRes newInstance = new com.weldanix.corgi.protocol.CreateAvatarRes(); global::ProtoBuf.ProtoReader.NoteObject(newInstance, reader); instance = newInstance; }
      // The returned object is either the caller's instance or one created during this call, never
      // null.
      return instance;
    }
  
}
