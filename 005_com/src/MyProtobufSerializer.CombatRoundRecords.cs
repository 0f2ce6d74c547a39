/*
 * Protobuf-net read and write routines for a nested combat message tree, as one part of the
 * MyProtobufSerializer TypeModel. Each Read method loops over field headers and creates its target
 * object on the first header or at the end. It registers that object with the reader, sets scalar
 * fields, and recurses into nested messages, either appending repeated entries to a list or
 * filling a single sub-message. Each Write method first checks that the object is exactly the
 * declared type. It then emits fields in ascending number order and wraps every nested message in
 * a length-delimited sub-item. The only state shared between calls is the reader or writer passed
 * down, and every StartSubItem must be paired with its EndSubItem around the nested call.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using com.weldanix.corgi.protocol;
public sealed partial class MyProtobufSerializer : TypeModel
{
    /// <summary>
    /// Fills __type, or a new CombatResult when __type is null. Field 1 is mapID, 2 to 4 and 6 are
    /// repeated sub-messages, 5 is combatRecord and 7 is levelup. Unknown numbers are skipped.
    /// Because of the final null check the result is never null, even for an empty input.
    /// </summary>
    private static com.weldanix.corgi.protocol.CombatResult Read(com.weldanix.corgi.protocol.CombatResult __type, ProtoBuf.ProtoReader reader)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the input or at the bound of the enclosing
        // sub-item, so a nested call stops exactly at its own message's end.
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                {
                    // The object is created lazily on the first header of any case. NoteObject
                    // registers the new instance with the reader, which protobuf-net uses for
                    // object reference tracking.
                    if (__type == null)
                    {
                        com.weldanix.corgi.protocol.CombatResult obj = new com.weldanix.corgi.protocol.CombatResult();
                        ProtoReader.NoteObject(obj, reader);
                        __type = obj;
                    }
                    // If field 1 appears more than once, each read overwrites mapID, so the last
                    // occurrence wins.
                    __type.mapID = reader.ReadInt32();
                    continue;
                }
                case 2:
                {
                    if (__type == null)
                    {
                        com.weldanix.corgi.protocol.CombatResult obj = new com.weldanix.corgi.protocol.CombatResult();
                        ProtoReader.NoteObject(obj, reader);
                        __type = obj;
                    }
                    // The existing list is fetched each time the case is entered, so entries of
                    // field 2 that are split by other fields are appended to the same list, not to
                    // a fresh one.
                    List<com.weldanix.corgi.protocol.PlayerData> list = __type.playerDatas;
                    if (list == null)
                    {
                        list = new List<com.weldanix.corgi.protocol.PlayerData>();
                    }
                    // The current field number is captured so the loop below can match further
                    // headers of this same field.
                    var fieldNum = reader.FieldNumber;
                    do
                    {
                        List<com.weldanix.corgi.protocol.PlayerData> tmp = list;
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes. EndSubItem then checks the nested read stopped at that limit and
                        // restores the outer bound. The two calls must stay paired.
                        SubItemToken subToken = ProtoReader.StartSubItem(reader);
                        // Passing null makes the nested reader build a new PlayerData for every
                        // entry instead of merging entries into one object.
                        com.weldanix.corgi.protocol.PlayerData item = Read((com.weldanix.corgi.protocol.PlayerData)null, reader);
                        ProtoReader.EndSubItem(subToken, reader);
                        tmp.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNum));
                    continue;
                }
                case 3:
                {
                    if (__type == null)
                    {
                        com.weldanix.corgi.protocol.CombatResult obj = new com.weldanix.corgi.protocol.CombatResult();
                        ProtoReader.NoteObject(obj, reader);
                        __type = obj;
                    }
                    List<com.weldanix.corgi.protocol.CombatAttribute> list = __type.playerCombatAttribs;
                    if (list == null)
                    {
                        list = new List<com.weldanix.corgi.protocol.CombatAttribute>();
                    }
                    var fieldNum = reader.FieldNumber;
                    do
                    {
                        List<com.weldanix.corgi.protocol.CombatAttribute> tmp = list;
                        SubItemToken subToken = ProtoReader.StartSubItem(reader);
                        // Each attribute entry is a separate sub-message. Their order in the list
                        // follows their order in the input.
                        com.weldanix.corgi.protocol.CombatAttribute item = Read((com.weldanix.corgi.protocol.CombatAttribute)null, reader);
                        ProtoReader.EndSubItem(subToken, reader);
                        tmp.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNum));
                    continue;
                }
                case 4:
                {
                    if (__type == null)
                    {
                        com.weldanix.corgi.protocol.CombatResult obj = new com.weldanix.corgi.protocol.CombatResult();
                        ProtoReader.NoteObject(obj, reader);
                        __type = obj;
                    }
                    // ActionRecord entries here use the same ActionRecord reader as TurnRecord
                    // field 3 and EventTargetRecord field 6.
                    List<com.weldanix.corgi.protocol.ActionRecord> list = __type.matchinActions;
                    if (list == null)
                    {
                        list = new List<com.weldanix.corgi.protocol.ActionRecord>();
                    }
                    var fieldNum = reader.FieldNumber;
                    do
                    {
                        List<com.weldanix.corgi.protocol.ActionRecord> tmp = list;
                        SubItemToken subToken = ProtoReader.StartSubItem(reader);
                        com.weldanix.corgi.protocol.ActionRecord item = Read((com.weldanix.corgi.protocol.ActionRecord)null, reader);
                        ProtoReader.EndSubItem(subToken, reader);
                        tmp.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNum));
                    continue;
                }
                case 5:
                {
                    if (__type == null)
                    {
                        com.weldanix.corgi.protocol.CombatResult obj = new com.weldanix.corgi.protocol.CombatResult();
                        ProtoReader.NoteObject(obj, reader);
                        __type = obj;
                    }
                    // For a single nested message, the current combatRecord is handed to the
                    // nested reader instead of null. This lets a repeated field 5 build on the
                    // instance already present, in the same way the readers shown here fill a
                    // non-null __type in place.
                    com.weldanix.corgi.protocol.CombatResult owner = __type;
                    com.weldanix.corgi.protocol.CombatRecord current = __type.combatRecord;

                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    com.weldanix.corgi.protocol.CombatRecord item = Read(current, reader);
                    ProtoReader.EndSubItem(token, reader);

                    // The property is only replaced when the nested reader hands back an object,
                    // so an existing combatRecord is never cleared by this case.
                    if (item != null)
                    {
                        owner.combatRecord = item;
                    }
                    continue;
                }
                case 6:
                {
                    if (__type == null)
                    {
                        com.weldanix.corgi.protocol.CombatResult obj = new com.weldanix.corgi.protocol.CombatResult();
                        ProtoReader.NoteObject(obj, reader);
                        __type = obj;
                    }
                    // Field 6 holds entries of the nested Result type declared inside
                    // CombatResult.
                    List<com.weldanix.corgi.protocol.CombatResult.Result> list = __type.results;
                    if (list == null)
                    {
                        list = new List<com.weldanix.corgi.protocol.CombatResult.Result>();
                    }
                    var fieldNum = reader.FieldNumber;
                    do
                    {
                        List<com.weldanix.corgi.protocol.CombatResult.Result> tmp = list;
                        SubItemToken subToken = ProtoReader.StartSubItem(reader);
                        com.weldanix.corgi.protocol.CombatResult.Result item = Read((com.weldanix.corgi.protocol.CombatResult.Result)null, reader);
                        ProtoReader.EndSubItem(subToken, reader);
                        tmp.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNum));
                    continue;
                }
                case 7:
                {
                    if (__type == null)
                    {
                        com.weldanix.corgi.protocol.CombatResult obj = new com.weldanix.corgi.protocol.CombatResult();
                        ProtoReader.NoteObject(obj, reader);
                        __type = obj;
                    }
                    com.weldanix.corgi.protocol.CombatResult owner = __type;
                    // Levelup follows the same merge-into-current pattern as combatRecord in field
                    // 5.
                    com.weldanix.corgi.protocol.Levelup current = __type.levelup;

                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    com.weldanix.corgi.protocol.Levelup item = Read(current, reader);
                    ProtoReader.EndSubItem(token, reader);

                    if (item != null)
                    {
                        owner.levelup = item;
                    }
                    continue;
                }
                // Unknown field numbers are skipped by wire type instead of failing, so input
                // carrying extra fields still reads. The object is still created, so a message
                // holding only unknown fields yields an empty CombatResult.
                default:
                {
                    if (__type == null)
                    {
                        com.weldanix.corgi.protocol.CombatResult obj = new com.weldanix.corgi.protocol.CombatResult();
                        ProtoReader.NoteObject(obj, reader);
                        __type = obj;
                    }
                    reader.SkipField();
                    continue;
                }
            }
        }
        // A message with no fields, such as a zero-length sub-item, reaches this point with __type
        // still null and gets a fresh registered instance.
        if (__type == null)
        {
            com.weldanix.corgi.protocol.CombatResult obj = new com.weldanix.corgi.protocol.CombatResult();
            ProtoReader.NoteObject(obj, reader);
            __type = obj;
        }
        return __type;
    }
    /// <summary>
    /// Writes an EventRecord. Field 1 is eventIdx and field 2 holds the repeated EventTargetRecord
    /// entries, in the layout that the EventRecord Read below expects.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.EventRecord __type, ProtoBuf.ProtoWriter writer)
    {
        // Only the exact EventRecord type is accepted, and a subclass instance throws through
        // ThrowUnexpectedSubtype. __type must be non-null, because GetType is called on it.
        if (__type.GetType() != typeof(com.weldanix.corgi.protocol.EventRecord))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.EventRecord), __type.GetType());
        }
        int eventIdx = __type.eventIdx;
        // eventIdx is written even when it is 0: the tag byte 0x08 (field 1, varint) followed by
        // 0x00. CombatAttribute, by contrast, omits zero values.
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(eventIdx, writer);
        List<com.weldanix.corgi.protocol.EventTargetRecord> records = __type.eventTargetRecords;
        // A null list writes no field 2 entries, exactly as an empty list does, so the reader
        // cannot tell the two apart. Any field added after this point would be skipped whenever
        // the list is null.
        if (records == null) return;

        foreach (com.weldanix.corgi.protocol.EventTargetRecord record in records)
        {
            // Each element gets its own field 2 header (tag 0x12), which is the unpacked repeated
            // form that the reader's do/while loop consumes.
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            // StartSubItem reserves room for the length prefix, and EndSubItem fills it in once
            // the nested Write has finished, so the element is framed by its actual byte count.
            SubItemToken token = ProtoWriter.StartSubItem(record, writer);

            // Overload resolution picks the EventTargetRecord Write defined below.
            Write(record, writer);

            ProtoWriter.EndSubItem(token, writer);
        }
    }
    /// <summary>
    /// Fills __type, or a new EventRecord when __type is null. It mirrors the EventRecord Write
    /// above, with field 1 read into eventIdx and field 2 appended to eventTargetRecords. It never
    /// returns null.
    /// </summary>
    private static com.weldanix.corgi.protocol.EventRecord Read(com.weldanix.corgi.protocol.EventRecord __type, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                {
                    if (__type == null)
                    {
                        com.weldanix.corgi.protocol.EventRecord obj = new com.weldanix.corgi.protocol.EventRecord();
                        ProtoReader.NoteObject(obj, reader);
                        __type = obj;
                    }
                    // With repeated field 1 headers, the last value read is kept.
                    __type.eventIdx = reader.ReadInt32();
                    continue;
                }
                case 2:
                {
                    if (__type == null)
                    {
                        com.weldanix.corgi.protocol.EventRecord obj = new com.weldanix.corgi.protocol.EventRecord();
                        ProtoReader.NoteObject(obj, reader);
                        __type = obj;
                    }
                    List<com.weldanix.corgi.protocol.EventTargetRecord> list = __type.eventTargetRecords;
                    if (list == null)
                    {
                        list = new List<com.weldanix.corgi.protocol.EventTargetRecord>();
                    }
                    // Captured so that consecutive field 2 headers are read in a single pass
                    // through the loop below.
                    var fieldNum = reader.FieldNumber;
                    do
                    {
                        List<com.weldanix.corgi.protocol.EventTargetRecord> tmp = list;
                        SubItemToken subToken = ProtoReader.StartSubItem(reader);
                        // Each target entry is read into a new object by the EventTargetRecord
                        // reader below, bounded by its own sub-item.
                        com.weldanix.corgi.protocol.EventTargetRecord item = Read((com.weldanix.corgi.protocol.EventTargetRecord)null, reader);
                        ProtoReader.EndSubItem(subToken, reader);
                        tmp.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNum));
                    continue;
                }
                default:
                {
                    if (__type == null)
                    {
                        com.weldanix.corgi.protocol.EventRecord obj = new com.weldanix.corgi.protocol.EventRecord();
                        ProtoReader.NoteObject(obj, reader);
                        __type = obj;
                    }
                    // Unknown fields are skipped by wire type, leaving the object's existing
                    // values untouched.
                    reader.SkipField();
                    continue;
                }
            }
        }
        // An input without any field header still produces an empty, registered EventRecord.
        if (__type == null)
        {
            com.weldanix.corgi.protocol.EventRecord obj = new com.weldanix.corgi.protocol.EventRecord();
            ProtoReader.NoteObject(obj, reader);
            __type = obj;
        }
        return __type;
    }
    /// <summary>
    /// Writes an EventTargetRecord. Fields 1 to 5 are written always, even when zero, and field 6
    /// is written only when a passive action record is present.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.EventTargetRecord __type, ProtoBuf.ProtoWriter writer)
    {
        if (__type.GetType() != typeof(com.weldanix.corgi.protocol.EventTargetRecord))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.EventTargetRecord), __type.GetType());
        }
        // Example: targetIndex 3 encodes as 0x08 0x03. Under standard protobuf varint encoding a
        // negative int32 is sign-extended and takes ten bytes after the tag.
        int targetIndex = __type.targetIndex;
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(targetIndex, writer);
        int eventType = __type.eventType;
        ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(eventType, writer);
        int testType = __type.testType;
        ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(testType, writer);
        // value and value1 go to fields 4 and 5. Swapping these header numbers would silently swap
        // the two values on read.
        int value = __type.value;
        ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(value, writer);
        int value1 = __type.value1;
        ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(value1, writer);
        com.weldanix.corgi.protocol.ActionRecord passiveActionRecord = __type.passiveActionRecord;
        // The early return is harmless while passiveActionRecord is the last field. A field added
        // below this line would be lost whenever it is null.
        if (passiveActionRecord == null) return;
        ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
        // Field 6 is length-delimited (tag 0x32), and its body is produced by the ActionRecord
        // Write overload between the paired sub-item calls.
        SubItemToken token = ProtoWriter.StartSubItem(passiveActionRecord, writer);

        Write(passiveActionRecord, writer);

        ProtoWriter.EndSubItem(token, writer);
    }
    /// <summary>
    /// Fills __type, or a new EventTargetRecord when __type is null. Fields 1 to 5 map to
    /// targetIndex, eventType, testType, value and value1, and field 6 to passiveActionRecord. It
    /// never returns null.
    /// </summary>
    private static com.weldanix.corgi.protocol.EventTargetRecord Read(com.weldanix.corgi.protocol.EventTargetRecord __type, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                {
                    if (__type == null)
                    {
                        com.weldanix.corgi.protocol.EventTargetRecord obj = new com.weldanix.corgi.protocol.EventTargetRecord();
                        ProtoReader.NoteObject(obj, reader);
                        __type = obj;
                    }
                    __type.targetIndex = reader.ReadInt32();
                    continue;
                }
                case 2:
                {
                    if (__type == null)
                    {
                        com.weldanix.corgi.protocol.EventTargetRecord obj = new com.weldanix.corgi.protocol.EventTargetRecord();
                        ProtoReader.NoteObject(obj, reader);
                        __type = obj;
                    }
                    // Each scalar case reads the varint with ReadInt32, and a later occurrence of
                    // the same field overwrites an earlier one.
                    __type.eventType = reader.ReadInt32();
                    continue;
                }
                case 3:
                {
                    if (__type == null)
                    {
                        com.weldanix.corgi.protocol.EventTargetRecord obj = new com.weldanix.corgi.protocol.EventTargetRecord();
                        ProtoReader.NoteObject(obj, reader);
                        __type = obj;
                    }
                    __type.testType = reader.ReadInt32();
                    continue;
                }
                case 4:
                {
                    if (__type == null)
                    {
                        com.weldanix.corgi.protocol.EventTargetRecord obj = new com.weldanix.corgi.protocol.EventTargetRecord();
                        ProtoReader.NoteObject(obj, reader);
                        __type = obj;
                    }
                    __type.value = reader.ReadInt32();
                    continue;
                }
                case 5:
                {
                    if (__type == null)
                    {
                        com.weldanix.corgi.protocol.EventTargetRecord obj = new com.weldanix.corgi.protocol.EventTargetRecord();
                        ProtoReader.NoteObject(obj, reader);
                        __type = obj;
                    }
                    __type.value1 = reader.ReadInt32();
                    continue;
                }
                case 6:
                {
                    if (__type == null)
                    {
                        com.weldanix.corgi.protocol.EventTargetRecord obj = new com.weldanix.corgi.protocol.EventTargetRecord();
                        ProtoReader.NoteObject(obj, reader);
                        __type = obj;
                    }
                    com.weldanix.corgi.protocol.EventTargetRecord owner = __type;
                    // The existing passive record is passed on, as in CombatResult field 5, and it
                    // is only replaced when the nested read hands back an object.
                    com.weldanix.corgi.protocol.ActionRecord current = __type.passiveActionRecord;

                    SubItemToken token = ProtoReader.StartSubItem(reader);
                    com.weldanix.corgi.protocol.ActionRecord item = Read(current, reader);
                    ProtoReader.EndSubItem(token, reader);

                    if (item != null)
                    {
                        owner.passiveActionRecord = item;
                    }
                    continue;
                }
                default:
                {
                    if (__type == null)
                    {
                        com.weldanix.corgi.protocol.EventTargetRecord obj = new com.weldanix.corgi.protocol.EventTargetRecord();
                        ProtoReader.NoteObject(obj, reader);
                        __type = obj;
                    }
                    // Skipping leaves fields that are missing or unknown at whatever value the
                    // object already had.
                    reader.SkipField();
                    continue;
                }
            }
        }
        // An empty sub-item, which is legal for a record whose fields are all missing, still
        // yields a registered instance.
        if (__type == null)
        {
            com.weldanix.corgi.protocol.EventTargetRecord obj = new com.weldanix.corgi.protocol.EventTargetRecord();
            ProtoReader.NoteObject(obj, reader);
            __type = obj;
        }
        return __type;
    }
    /// <summary>
    /// Writes a RoundRecord, whose only field is the repeated TurnRecord list in field 1. A null or
    /// empty list produces a message with a zero-length body.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.RoundRecord __type, ProtoBuf.ProtoWriter writer)
    {
        // As in the other writers, a subclass throws here, and a null __type would fail at
        // GetType.
        if (__type.GetType() != typeof(com.weldanix.corgi.protocol.RoundRecord))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.RoundRecord), __type.GetType());
        }
        List<com.weldanix.corgi.protocol.TurnRecord> records = __type.turnRecords;
        if (records == null) return;

        foreach (com.weldanix.corgi.protocol.TurnRecord record in records)
        {
            // Tag 0x0A, which is field 1 with the length-delimited wire type, repeated once per
            // turn.
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(record, writer);

            // Delegates to the TurnRecord Write below, which in turn writes each ActionRecord of
            // the turn.
            Write(record, writer);

            ProtoWriter.EndSubItem(token, writer);
        }

    }
    /// <summary>
    /// Fills __type, or a new RoundRecord when __type is null, collecting every field 1 entry as a
    /// TurnRecord through the reader below. It never returns null.
    /// </summary>
    private static com.weldanix.corgi.protocol.RoundRecord Read(com.weldanix.corgi.protocol.RoundRecord __type, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                {
                    if (__type == null)
                    {
                        com.weldanix.corgi.protocol.RoundRecord obj = new com.weldanix.corgi.protocol.RoundRecord();
                        ProtoReader.NoteObject(obj, reader);
                        __type = obj;
                    }
                    List<com.weldanix.corgi.protocol.TurnRecord> list = __type.turnRecords;
                    if (list == null)
                    {
                        list = new List<com.weldanix.corgi.protocol.TurnRecord>();
                    }
                    var fieldNum = reader.FieldNumber;
                    do
                    {
                        List<com.weldanix.corgi.protocol.TurnRecord> tmp = list;
                        SubItemToken subToken = ProtoReader.StartSubItem(reader);
                        // Each turn is decoded separately within its own length bound, so a turn's
                        // action records cannot run into the next turn.
                        com.weldanix.corgi.protocol.TurnRecord item = Read((com.weldanix.corgi.protocol.TurnRecord)null, reader);
                        ProtoReader.EndSubItem(subToken, reader);
                        tmp.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNum));
                    continue;
                }
                default:
                {
                    if (__type == null)
                    {
                        com.weldanix.corgi.protocol.RoundRecord obj = new com.weldanix.corgi.protocol.RoundRecord();
                        ProtoReader.NoteObject(obj, reader);
                        __type = obj;
                    }
                    reader.SkipField();
                    continue;
                }
            }
        }
        // A zero-length round still returns a registered RoundRecord rather than null.
        if (__type == null)
        {
            com.weldanix.corgi.protocol.RoundRecord obj = new com.weldanix.corgi.protocol.RoundRecord();
            ProtoReader.NoteObject(obj, reader);
            __type = obj;
        }
        return __type;
    }
    /// <summary>
    /// Writes a TurnRecord. Field 1 is turnType and field 2 is avatarIndex, both always written,
    /// and field 3 is the repeated ActionRecord list.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.TurnRecord __type, ProtoBuf.ProtoWriter writer)
    {
        if (__type.GetType() != typeof(com.weldanix.corgi.protocol.TurnRecord))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.TurnRecord), __type.GetType());
        }
        int turnType = __type.turnType;
        ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        // Even a zero turnType emits two bytes (0x08 0x00), because no default check is made here.
        ProtoWriter.WriteInt32(turnType, writer);
        int avatarIndex = __type.avatarIndex;
        ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoWriter.WriteInt32(avatarIndex, writer);
        List<com.weldanix.corgi.protocol.ActionRecord> records = __type.actionRecords;
        // When the list is null, only fields 1 and 2 are written. The reader then gets a turn with
        // no action entries.
        if (records == null) return;

        foreach (com.weldanix.corgi.protocol.ActionRecord record in records)
        {
            // Tag 0x1A, which is field 3 (3 << 3 = 24) plus wire type 2.
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            SubItemToken token = ProtoWriter.StartSubItem(record, writer);

            Write(record, writer);

            ProtoWriter.EndSubItem(token, writer);
        }
    }
    /// <summary>
    /// Fills __type, or a new TurnRecord when __type is null. Fields 1 and 2 are scalars, and field
    /// 3 is appended to actionRecords through the shared ActionRecord reader. It never returns
    /// null.
    /// </summary>
    private static com.weldanix.corgi.protocol.TurnRecord Read(com.weldanix.corgi.protocol.TurnRecord __type, ProtoBuf.ProtoReader reader)
    {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0)
        {
            switch (field)
            {
                case 1:
                {
                    if (__type == null)
                    {
                        com.weldanix.corgi.protocol.TurnRecord obj = new com.weldanix.corgi.protocol.TurnRecord();
                        ProtoReader.NoteObject(obj, reader);
                        __type = obj;
                    }
                    __type.turnType = reader.ReadInt32();
                    continue;
                }
                case 2:
                {
                    if (__type == null)
                    {
                        com.weldanix.corgi.protocol.TurnRecord obj = new com.weldanix.corgi.protocol.TurnRecord();
                        ProtoReader.NoteObject(obj, reader);
                        __type = obj;
                    }
                    __type.avatarIndex = reader.ReadInt32();
                    continue;
                }
                case 3:
                {
                    if (__type == null)
                    {
                        com.weldanix.corgi.protocol.TurnRecord obj = new com.weldanix.corgi.protocol.TurnRecord();
                        ProtoReader.NoteObject(obj, reader);
                        __type = obj;
                    }
                    List<com.weldanix.corgi.protocol.ActionRecord> list = __type.actionRecords;
                    if (list == null)
                    {
                        list = new List<com.weldanix.corgi.protocol.ActionRecord>();
                    }
                    var fieldNum = reader.FieldNumber;
                    do
                    {
                        List<com.weldanix.corgi.protocol.ActionRecord> tmp = list;
                        SubItemToken subToken = ProtoReader.StartSubItem(reader);
                        // A new ActionRecord is built per entry, because null is passed instead of
                        // an existing instance.
                        com.weldanix.corgi.protocol.ActionRecord item = Read((com.weldanix.corgi.protocol.ActionRecord)null, reader);
                        ProtoReader.EndSubItem(subToken, reader);
                        tmp.Add(item);
                    } while (reader.TryReadFieldHeader(fieldNum));
                    continue;
                }
                default:
                {
                    if (__type == null)
                    {
                        com.weldanix.corgi.protocol.TurnRecord obj = new com.weldanix.corgi.protocol.TurnRecord();
                        ProtoReader.NoteObject(obj, reader);
                        __type = obj;
                    }
                    reader.SkipField();
                    continue;
                }
            }
        }
        // A turn encoded with no fields at all still produces a registered, empty TurnRecord.
        if (__type == null)
        {
            com.weldanix.corgi.protocol.TurnRecord obj = new com.weldanix.corgi.protocol.TurnRecord();
            ProtoReader.NoteObject(obj, reader);
            __type = obj;
        }
        return __type;
    }
    /// <summary>
    /// Writes the 17 integer attributes as fields 1 to 17. Each field is emitted only when its
    /// value is non-zero, so a reader sees no header for a zero attribute, and an all-zero
    /// attribute set writes an empty body.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.CombatAttribute __type, ProtoBuf.ProtoWriter writer)
    {
        if (__type.GetType() != typeof(com.weldanix.corgi.protocol.CombatAttribute))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.CombatAttribute), __type.GetType());
        }
        int HP = __type.HP;
        // Example: with HP 0 and AP 5, field 1 is skipped entirely and field 2 is written as 0x10
        // 0x05.
        if (HP != 0)
        {
            ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(HP, writer);
        }
        int AP = __type.AP;
        if (AP != 0)
        {
            ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(AP, writer);
        }
        int DgR = __type.DgR;
        if (DgR != 0)
        {
            ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(DgR, writer);
        }
        int AS = __type.AS;
        if (AS != 0)
        {
            ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(AS, writer);
        }
        int CHR = __type.CHR;
        if (CHR != 0)
        {
            ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(CHR, writer);
        }
        // Field numbers follow the order of the statements, 1 through 17 with no gaps. Reassigning
        // a number would change how existing encoded data maps back.
        int DfR = __type.DfR;
        if (DfR != 0)
        {
            ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(DfR, writer);
        }
        int MAR = __type.MAR;
        if (MAR != 0)
        {
            ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(MAR, writer);
        }
        int PR = __type.PR;
        if (PR != 0)
        {
            ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(PR, writer);
        }
        int RR = __type.RR;
        if (RR != 0)
        {
            ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(RR, writer);
        }
        int CR = __type.CR;
        if (CR != 0)
        {
            ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(CR, writer);
        }
        int DrWR = __type.DrWR;
        if (DrWR != 0)
        {
            ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(DrWR, writer);
        }
        int TWR = __type.TWR;
        if (TWR != 0)
        {
            ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(TWR, writer);
        }
        int DsWR = __type.DsWR;
        if (DsWR != 0)
        {
            ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(DsWR, writer);
        }
        int USR = __type.USR;
        if (USR != 0)
        {
            ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(USR, writer);
        }
        int UIR = __type.UIR;
        if (UIR != 0)
        {
            ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(UIR, writer);
        }
        // From field 16 upward the tag no longer fits in one byte: 16 << 3 = 128, encoded as the
        // varint 0x80 0x01.
        int MaxHP = __type.MaxHP;
        if (MaxHP != 0)
        {
            ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(MaxHP, writer);
        }
        // Field 17 gives the tag 17 << 3 = 136, encoded as 0x88 0x01, followed by the value's
        // varint.
        int OriginalHP = __type.OriginalHP;
        if (OriginalHP != 0)
        {
            ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, writer);
            ProtoWriter.WriteInt32(OriginalHP, writer);
        }
    }
}
