/*
 * Converts a set of request and response messages, plus a combat attribute record, to and from the
 * protocol-buffer wire format using protobuf-net's low-level ProtoReader and ProtoWriter. Each
 * Write method first rejects subclasses of its exact type. It then emits the non-zero integer
 * fields and every element of any list, in ascending field-number order. Each Read method loops
 * over field headers until the reader reports the end of the message. It creates the target object
 * on the first field it meets, fills known fields, skips unknown ones, and returns an object even
 * for empty input. Nested Goods and Announcement messages go to sibling Write and Read overloads,
 * wrapped in length-delimited sub-items.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using com.weldanix.corgi.protocol;
public sealed partial class MyProtobufSerializer : TypeModel
{

   
    /// <summary>
    /// Builds or fills a CombatAttribute from the reader. If a caller passes an existing instance,
    /// fields present in the stream overwrite it and absent fields keep their current values. A
    /// null instance is created lazily inside whichever branch runs first. Field numbers map in
    /// order: 1 HP, 2 AP, 3 DgR, 4 AS, 5 CHR, 6 DfR, 7 MAR, 8 PR, 9 RR, 10 CR, 11 DrWR, 12 TWR, 13
    /// DsWR, 14 USR, 15 UIR, 16 MaxHP, 17 OriginalHP. Every one of them is read as a varint Int32.
    /// </summary>
    private static com.weldanix.corgi.protocol.CombatAttribute Read(com.weldanix.corgi.protocol.CombatAttribute instance, global::ProtoBuf.ProtoReader source)
{
    int num;
    // ReadFieldHeader returns 0 once the current message or sub-item is exhausted, which ends the
    // loop. Each positive value is the field number of the header just consumed, and its wire type
    // is now recorded on the reader for the following Read call.
    while ((num = source.ReadFieldHeader()) > 0)
    {
        // The nested inequality chain acts as a switch on the field number. A header reaches the
        // innermost branch only if it matched none of 1 through 17. For example, field 5 falls
        // through the tests for 1 to 4 and lands in the else that assigns CHR.
        if (num != 1)
        {
            if (num != 2)
            {
                if (num != 3)
                {
                    if (num != 4)
                    {
                        if (num != 5)
                        {
                            if (num != 6)
                            {
                                if (num != 7)
                                {
                                    if (num != 8)
                                    {
                                        if (num != 9)
                                        {
                                            if (num != 10)
                                            {
                                                if (num != 11)
                                                {
                                                    if (num != 12)
                                                    {
                                                        if (num != 13)
                                                        {
                                                            if (num != 14)
                                                            {
                                                                if (num != 15)
                                                                {
                                                                    if (num != 16)
                                                                    {
                                                                        if (num != 17)
                                                                        {
                                                                            // Any field number above 17 lands here. Such fields
                                                                            // come from a sender that knows more fields than
                                                                            // this reader does.
                                                                            if (instance == null)
                                                                            {
                                                                                instance = new com.weldanix.corgi.protocol.CombatAttribute();
                                                                                // Registers the freshly created object with the
                                                                                // reader, which protobuf-net uses for reference
                                                                                // tracking. The same two-line pattern precedes every
                                                                                // first assignment in this method so that
                                                                                // registration happens exactly once, before any
                                                                                // field is stored.
                                                                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                                                                            }
                                                                            // Skips the unknown field's payload according to its
                                                                            // wire type, so unrecognised data does not stop the
                                                                            // rest of the message from being read.
                                                                            source.SkipField();
                                                                        }
                                                                        else
                                                                        {
                                                                            if (instance == null)
                                                                            {
                                                                                instance = new com.weldanix.corgi.protocol.CombatAttribute();
                                                                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                                                                            }
                                                                            // Field 17 is the highest number this reader
                                                                            // understands.
                                                                            instance.OriginalHP = source.ReadInt32();
                                                                        }
                                                                    }
                                                                    else
                                                                    {
                                                                        if (instance == null)
                                                                        {
                                                                            instance = new com.weldanix.corgi.protocol.CombatAttribute();
                                                                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                                                                        }
                                                                        instance.MaxHP = source.ReadInt32();
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    if (instance == null)
                                                                    {
                                                                        instance = new com.weldanix.corgi.protocol.CombatAttribute();
                                                                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                                                                    }
                                                                    instance.UIR = source.ReadInt32();
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (instance == null)
                                                                {
                                                                    instance = new com.weldanix.corgi.protocol.CombatAttribute();
                                                                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                                                                }
                                                                instance.USR = source.ReadInt32();
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (instance == null)
                                                            {
                                                                instance = new com.weldanix.corgi.protocol.CombatAttribute();
                                                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                                                            }
                                                            instance.DsWR = source.ReadInt32();
                                                        }
                                                    }
                                                    else
                                                    {
                                                        if (instance == null)
                                                        {
                                                            instance = new com.weldanix.corgi.protocol.CombatAttribute();
                                                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                                                        }
                                                        instance.TWR = source.ReadInt32();
                                                    }
                                                }
                                                else
                                                {
                                                    if (instance == null)
                                                    {
                                                        instance = new com.weldanix.corgi.protocol.CombatAttribute();
                                                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                                                    }
                                                    instance.DrWR = source.ReadInt32();
                                                }
                                            }
                                            else
                                            {
                                                if (instance == null)
                                                {
                                                    instance = new com.weldanix.corgi.protocol.CombatAttribute();
                                                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                                                }
                                                instance.CR = source.ReadInt32();
                                            }
                                        }
                                        else
                                        {
                                            if (instance == null)
                                            {
                                                instance = new com.weldanix.corgi.protocol.CombatAttribute();
                                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                                            }
                                            instance.RR = source.ReadInt32();
                                        }
                                    }
                                    else
                                    {
                                        if (instance == null)
                                        {
                                            instance = new com.weldanix.corgi.protocol.CombatAttribute();
                                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                                        }
                                        instance.PR = source.ReadInt32();
                                    }
                                }
                                else
                                {
                                    if (instance == null)
                                    {
                                        instance = new com.weldanix.corgi.protocol.CombatAttribute();
                                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                                    }
                                    instance.MAR = source.ReadInt32();
                                }
                            }
                            else
                            {
                                if (instance == null)
                                {
                                    instance = new com.weldanix.corgi.protocol.CombatAttribute();
                                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                                }
                                instance.DfR = source.ReadInt32();
                            }
                        }
                        else
                        {
                            if (instance == null)
                            {
                                instance = new com.weldanix.corgi.protocol.CombatAttribute();
                                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            instance.CHR = source.ReadInt32();
                        }
                    }
                    else
                    {
                        if (instance == null)
                        {
                            instance = new com.weldanix.corgi.protocol.CombatAttribute();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        instance.AS = source.ReadInt32();
                    }
                }
                else
                {
                    if (instance == null)
                    {
                        instance = new com.weldanix.corgi.protocol.CombatAttribute();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.DgR = source.ReadInt32();
                }
            }
            else
            {
                if (instance == null)
                {
                    instance = new com.weldanix.corgi.protocol.CombatAttribute();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                instance.AP = source.ReadInt32();
            }
        }
        else
        {
            if (instance == null)
            {
                instance = new com.weldanix.corgi.protocol.CombatAttribute();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            // Field 1. If a field number repeats in the stream, each occurrence overwrites the
            // previous one, so the last value wins. This holds for every scalar field in this
            // file.
            instance.HP = source.ReadInt32();
        }
    }
    // Reached when the stream holds no fields at all, for example a zero-length sub-item. The
    // caller still receives a new, registered object rather than null.
    if (instance == null)
    {
        instance = new com.weldanix.corgi.protocol.CombatAttribute();
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
    }
    return instance;
}


  /// <summary>
  /// Serialises a QueryGoodsListReq, whose only field is callback as field 1.
  /// </summary>
  private static void Write(com.weldanix.corgi.protocol.QueryGoodsListReq obj, global::ProtoBuf.ProtoWriter dest)
{
    // Only the exact declared type may be written here. A derived class would carry members this
    // method knows nothing about, so ThrowUnexpectedSubtype raises an exception instead of
    // silently dropping them.
    if (obj.GetType() != typeof(com.weldanix.corgi.protocol.QueryGoodsListReq))
    {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.QueryGoodsListReq), obj.GetType());
    }
    int num = obj.callback;
    // A zero callback is omitted entirely, and a reader leaves the field at whatever the new
    // object starts with. A non-zero value such as 3 is written as header byte 0x08 ((1 << 3) | 0
    // for varint) followed by 0x03. A negative value is sign-extended and takes ten bytes as a
    // varint.
    if (num != 0)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
    }
}

  /// <summary>
  /// Reads a QueryGoodsListReq. Only field 1 is recognised; anything else is skipped.
  /// </summary>
  private static com.weldanix.corgi.protocol.QueryGoodsListReq Read(com.weldanix.corgi.protocol.QueryGoodsListReq instance, global::ProtoBuf.ProtoReader source)
{
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
        if (num != 1)
        {
            if (instance == null)
            {
                instance = new com.weldanix.corgi.protocol.QueryGoodsListReq();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            // Discards the unknown field so the loop can continue with the next header.
            source.SkipField();
        }
        else
        {
            if (instance == null)
            {
                instance = new com.weldanix.corgi.protocol.QueryGoodsListReq();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            instance.callback = source.ReadInt32();
        }
    }
    // An empty payload still yields a fresh object, which is what lets the Write method omit a
    // zero callback.
    if (instance == null)
    {
        instance = new com.weldanix.corgi.protocol.QueryGoodsListReq();
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
    }
    return instance;
}

  /// <summary>
  /// Serialises a QueryGoodsListRes: callback as field 1, result as field 2, then each Goods entry
  /// as a repeated field 3. Zero integers are omitted, as in the request writer.
  /// </summary>
  private static void Write(com.weldanix.corgi.protocol.QueryGoodsListRes obj, global::ProtoBuf.ProtoWriter dest)
{
    if (obj.GetType() != typeof(com.weldanix.corgi.protocol.QueryGoodsListRes))
    {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.QueryGoodsListRes), obj.GetType());
    }
    int num = obj.callback;
    if (num != 0)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
    }
    int num2 = obj.result;
    if (num2 != 0)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
    }
    // A null list writes nothing, and an empty list writes nothing as well. A reader therefore
    // cannot tell the two apart.
    List<com.weldanix.corgi.protocol.Goods> list = obj.goods;
    if (list != null)
    {
        foreach (com.weldanix.corgi.protocol.Goods current in list)
        {
            // Each element gets its own header with wire type String (length-delimited). For field
            // 3 that header is byte 0x1A, ((3 << 3) | 2). Three goods produce three such headers,
            // each followed by its own length and body.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            // Opens a length-prefixed nested message. The token must be passed to EndSubItem once
            // the element body has been written, so that its length can be recorded.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, dest);
            // Dispatches to the Goods overload of Write, which writes only that item's fields
            // inside the sub-item.
            Write(current, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
    }
}

 /// <summary>
 /// Reads a QueryGoodsListRes, dispatching field 1 to callback, 2 to result and 3 to Goods items.
 /// Other numbers are skipped.
 /// </summary>
 private static com.weldanix.corgi.protocol.QueryGoodsListRes Read(com.weldanix.corgi.protocol.QueryGoodsListRes instance, global::ProtoBuf.ProtoReader source)
{
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
        if (num != 1)
        {
            if (num != 2)
            {
                if (num != 3)
                {
                    if (instance == null)
                    {
                        instance = new com.weldanix.corgi.protocol.QueryGoodsListRes();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.SkipField();
                }
                else
                {
                    if (instance == null)
                    {
                        instance = new com.weldanix.corgi.protocol.QueryGoodsListRes();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    List<com.weldanix.corgi.protocol.Goods> goodsList = instance.goods;
                    if (goodsList == null)
                    {
                        goodsList = new List<com.weldanix.corgi.protocol.Goods>();
                    }
                    // The header for the first element has already been consumed by the outer
                    // loop. Its number is kept so that directly following elements with the same
                    // number can be taken in this inner loop.
                    int fieldNumber = source.FieldNumber;
                    // Each pass reads one length-delimited Goods. TryReadFieldHeader consumes the
                    // next header only if it carries the same field number; otherwise it leaves
                    // the reader as it was and the outer loop resumes. Elements separated by other
                    // fields re-enter this branch on a later outer iteration.
                    do
                    {
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes. The nested Read therefore sees end-of-message at the item's
                        // boundary, and EndSubItem checks that the item was fully consumed.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // Passing null makes the Goods reader create a new object for each element
                        // rather than reusing one.
                        com.weldanix.corgi.protocol.Goods item = Read((com.weldanix.corgi.protocol.Goods)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        goodsList.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                }
            }
            else
            {
                if (instance == null)
                {
                    instance = new com.weldanix.corgi.protocol.QueryGoodsListRes();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                // Field 2 is read as a varint Int32, mirroring the writer.
                instance.result = source.ReadInt32();
            }
        }
        else
        {
            if (instance == null)
            {
                instance = new com.weldanix.corgi.protocol.QueryGoodsListRes();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            // Field 1. A later duplicate overwrites this value.
            instance.callback = source.ReadInt32();
        }
    }
    if (instance == null)
    {
        instance = new com.weldanix.corgi.protocol.QueryGoodsListRes();
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
    }
    return instance;
}


 /// <summary>
 /// Serialises a QueryAnnouncementListReq with the single optional callback field 1. It has the
 /// same layout as the goods-list request.
 /// </summary>
 private static void Write(com.weldanix.corgi.protocol.QueryAnnouncementListReq obj, global::ProtoBuf.ProtoWriter dest)
{
    if (obj.GetType() != typeof(com.weldanix.corgi.protocol.QueryAnnouncementListReq))
    {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.QueryAnnouncementListReq), obj.GetType());
    }
    int num = obj.callback;
    if (num != 0)
    {
        // Field 1 with varint wire type. Nothing is written when callback is zero.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
    }
}

  /// <summary>
  /// Reads a QueryAnnouncementListReq. Field 1 fills callback and every other field is skipped. An
  /// empty stream returns a new default object.
  /// </summary>
  private static com.weldanix.corgi.protocol.QueryAnnouncementListReq Read(com.weldanix.corgi.protocol.QueryAnnouncementListReq instance, global::ProtoBuf.ProtoReader source)
{
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
        if (num != 1)
        {
            if (instance == null)
            {
                instance = new com.weldanix.corgi.protocol.QueryAnnouncementListReq();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            source.SkipField();
        }
        else
        {
            if (instance == null)
            {
                instance = new com.weldanix.corgi.protocol.QueryAnnouncementListReq();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            instance.callback = source.ReadInt32();
        }
    }
    if (instance == null)
    {
        instance = new com.weldanix.corgi.protocol.QueryAnnouncementListReq();
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
    }
    return instance;
}


  /// <summary>
  /// Serialises a QueryAnnouncementListRes: callback 1, result 2, repeated Announcement entries 3
  /// and popupTimes 4. Each integer is written only when non-zero.
  /// </summary>
  private static void Write(com.weldanix.corgi.protocol.QueryAnnouncementListRes obj, global::ProtoBuf.ProtoWriter dest)
{
    if (obj.GetType() != typeof(com.weldanix.corgi.protocol.QueryAnnouncementListRes))
    {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.QueryAnnouncementListRes), obj.GetType());
    }
    int num = obj.callback;
    if (num != 0)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
    }
    int num2 = obj.result;
    if (num2 != 0)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
    }
    List<com.weldanix.corgi.protocol.Announcement> list = obj.announcement;
    if (list != null)
    {
        foreach (com.weldanix.corgi.protocol.Announcement current in list)
        {
            // Every Announcement is written as its own length-delimited field 3, nested between
            // StartSubItem and EndSubItem around the Announcement overload of Write.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, dest);
            Write(current, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
    }
    // popupTimes is emitted after the whole list, keeping ascending field order. A reader here
    // accepts it in any position, since the outer loop dispatches by number.
    int num3 = obj.popupTimes;
    if (num3 != 0)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
    }
}

  /// <summary>
  /// Reads a QueryAnnouncementListRes, dispatching fields 1 to 4 and skipping anything higher or
  /// unknown.
  /// </summary>
  private static com.weldanix.corgi.protocol.QueryAnnouncementListRes Read(com.weldanix.corgi.protocol.QueryAnnouncementListRes instance, global::ProtoBuf.ProtoReader source)
{
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
        if (num != 1)
        {
            if (num != 2)
            {
                if (num != 3)
                {
                    if (num != 4)
                    {
                        if (instance == null)
                        {
                            instance = new com.weldanix.corgi.protocol.QueryAnnouncementListRes();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        source.SkipField();
                    }
                    else
                    {
                        if (instance == null)
                        {
                            instance = new com.weldanix.corgi.protocol.QueryAnnouncementListRes();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                        }
                        // Field 4. A zero value never appears on the wire from this writer, so its
                        // absence leaves the new object's initial value.
                        instance.popupTimes = source.ReadInt32();
                    }
                }
                else
                {
                    if (instance == null)
                    {
                        instance = new com.weldanix.corgi.protocol.QueryAnnouncementListRes();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    List<com.weldanix.corgi.protocol.Announcement> announcementList = instance.announcement;
                    if (announcementList == null)
                    {
                        announcementList = new List<com.weldanix.corgi.protocol.Announcement>();
                    }
                    // The field number of the already-consumed header is kept so that consecutive
                    // Announcement elements can be read without going back through the dispatch
                    // chain.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        // Restricts the reader to one element's bytes. The Announcement reader
                        // stops at that limit, and EndSubItem returns to the outer message.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.weldanix.corgi.protocol.Announcement item = Read((com.weldanix.corgi.protocol.Announcement)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        announcementList.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                }
            }
            else
            {
                if (instance == null)
                {
                    instance = new com.weldanix.corgi.protocol.QueryAnnouncementListRes();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                instance.result = source.ReadInt32();
            }
        }
        else
        {
            if (instance == null)
            {
                instance = new com.weldanix.corgi.protocol.QueryAnnouncementListRes();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            instance.callback = source.ReadInt32();
        }
    }
    if (instance == null)
    {
        instance = new com.weldanix.corgi.protocol.QueryAnnouncementListRes();
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
    }
    return instance;
}


 /// <summary>
 /// Serialises a QueryFacadeGoodsListReq: callback as field 1, each facade ID as a repeated field
 /// 2, and avatarLevel as field 3.
 /// </summary>
 private static void Write(com.weldanix.corgi.protocol.QueryFacadeGoodsListReq obj, global::ProtoBuf.ProtoWriter dest)
{
    if (obj.GetType() != typeof(com.weldanix.corgi.protocol.QueryFacadeGoodsListReq))
    {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.QueryFacadeGoodsListReq), obj.GetType());
    }
    int num = obj.callback;
    if (num != 0)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
    }
    // IDs are written unpacked, one header per value. For example [5, 7] becomes 0x10 0x05 0x10
    // 0x07. Zero IDs are still written because the zero check applies only to the scalar fields.
    List<int> list = obj.facadeIDList;
    if (list != null)
    {
        foreach (int current in list)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(current, dest);
        }
    }
    // Field 3 is omitted when avatarLevel is zero.
    int num2 = obj.avatarLevel;
    if (num2 != 0)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
    }
}

  /// <summary>
  /// Reads a QueryFacadeGoodsListReq. Field 2 accepts both the packed and the unpacked repeated
  /// encodings, so it can read data from senders other than the writer above.
  /// </summary>
  private static com.weldanix.corgi.protocol.QueryFacadeGoodsListReq Read(com.weldanix.corgi.protocol.QueryFacadeGoodsListReq instance, global::ProtoBuf.ProtoReader source)
{
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
        if (num != 1)
        {
            if (num != 2)
            {
                if (num != 3)
                {
                    if (instance == null)
                    {
                        instance = new com.weldanix.corgi.protocol.QueryFacadeGoodsListReq();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.SkipField();
                }
                else
                {
                    if (instance == null)
                    {
                        instance = new com.weldanix.corgi.protocol.QueryFacadeGoodsListReq();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.avatarLevel = source.ReadInt32();
                }
            }
            else
            {
                if (instance == null)
                {
                    instance = new com.weldanix.corgi.protocol.QueryFacadeGoodsListReq();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                List<int> idList = instance.facadeIDList;
                if (idList == null)
                {
                    idList = new List<int>();
                }
                // Wire type String on an integer field means the packed form: one length prefix
                // followed by back-to-back varints. For example 0x12 0x02 0x05 0x07 carries the
                // IDs 5 and 7 under a single header.
                if (source.WireType == global::ProtoBuf.WireType.String)
                {
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    // HasSubValue returns true while bytes remain inside the packed block, and it
                    // sets the wire type each ReadInt32 expects. A zero-length block adds no IDs.
                    while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                    {
                        idList.Add(source.ReadInt32());
                    }
                    global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                }
                else
                {
                    // Unpacked form: the first value follows the header just read.
                    // TryReadFieldHeader then continues while the next header is also field 2.
                    // This is the format the Write method above produces.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        idList.Add(source.ReadInt32());
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                }
            }
        }
        else
        {
            if (instance == null)
            {
                instance = new com.weldanix.corgi.protocol.QueryFacadeGoodsListReq();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            // Field 1 is read as a plain varint, and a later duplicate replaces it.
            instance.callback = source.ReadInt32();
        }
    }
    if (instance == null)
    {
        instance = new com.weldanix.corgi.protocol.QueryFacadeGoodsListReq();
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
    }
    return instance;
}


 /// <summary>
 /// Serialises a QueryFacadeGoodsListRes. It uses the same layout as QueryGoodsListRes: callback 1,
 /// result 2, and Goods items as repeated length-delimited field 3.
 /// </summary>
 private static void Write(com.weldanix.corgi.protocol.QueryFacadeGoodsListRes obj, global::ProtoBuf.ProtoWriter dest)
{
    if (obj.GetType() != typeof(com.weldanix.corgi.protocol.QueryFacadeGoodsListRes))
    {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.QueryFacadeGoodsListRes), obj.GetType());
    }
    int num = obj.callback;
    if (num != 0)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
    }
    int num2 = obj.result;
    if (num2 != 0)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
    }
    List<com.weldanix.corgi.protocol.Goods> list = obj.goods;
    if (list != null)
    {
        foreach (com.weldanix.corgi.protocol.Goods current in list)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(current, dest);
            // Each Goods is written through its own overload inside a sub-item that records the
            // element's length.
            Write(current, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
    }
}

 /// <summary>
 /// Reads a QueryFacadeGoodsListRes with the same dispatch as the goods-list response: 1 callback,
 /// 2 result, 3 Goods items, and everything else skipped.
 /// </summary>
 private static com.weldanix.corgi.protocol.QueryFacadeGoodsListRes Read(com.weldanix.corgi.protocol.QueryFacadeGoodsListRes instance, global::ProtoBuf.ProtoReader source)
{
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
        if (num != 1)
        {
            if (num != 2)
            {
                if (num != 3)
                {
                    if (instance == null)
                    {
                        instance = new com.weldanix.corgi.protocol.QueryFacadeGoodsListRes();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    source.SkipField();
                }
                else
                {
                    if (instance == null)
                    {
                        instance = new com.weldanix.corgi.protocol.QueryFacadeGoodsListRes();
                        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    List<com.weldanix.corgi.protocol.Goods> goodsList = instance.goods;
                    if (goodsList == null)
                    {
                        goodsList = new List<com.weldanix.corgi.protocol.Goods>();
                    }
                    // Keeps the current field number so that a run of adjacent field-3 elements is
                    // consumed in one inner loop.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        // Each element is bounded by its own length prefix, so the Goods reader
                        // cannot run into the fields that follow.
                        global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        com.weldanix.corgi.protocol.Goods item = Read((com.weldanix.corgi.protocol.Goods)null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        goodsList.Add(item);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));
                }
            }
            else
            {
                if (instance == null)
                {
                    instance = new com.weldanix.corgi.protocol.QueryFacadeGoodsListRes();
                    global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                // Field 2 is read as an Int32 varint.
                instance.result = source.ReadInt32();
            }
        }
        else
        {
            if (instance == null)
            {
                instance = new com.weldanix.corgi.protocol.QueryFacadeGoodsListRes();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            instance.callback = source.ReadInt32();
        }
    }
    if (instance == null)
    {
        instance = new com.weldanix.corgi.protocol.QueryFacadeGoodsListRes();
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
    }
    return instance;
}


  /// <summary>
  /// Serialises a QueryInitDataReq whose only content is callback as field 1. A zero callback
  /// produces an empty message.
  /// </summary>
  private static void Write(com.weldanix.corgi.protocol.QueryInitDataReq obj, global::ProtoBuf.ProtoWriter dest)
{
    if (obj.GetType() != typeof(com.weldanix.corgi.protocol.QueryInitDataReq))
    {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.QueryInitDataReq), obj.GetType());
    }
    int num = obj.callback;
    if (num != 0)
    {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
    }
}
  /// <summary>
  /// Reads a QueryInitDataReq. It keeps field 1 as callback, skips every other field, and returns a
  /// new object even when the payload is empty.
  /// </summary>
  private static com.weldanix.corgi.protocol.QueryInitDataReq Read(com.weldanix.corgi.protocol.QueryInitDataReq instance, global::ProtoBuf.ProtoReader source)
{
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
        if (num != 1)
        {
            if (instance == null)
            {
                instance = new com.weldanix.corgi.protocol.QueryInitDataReq();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            // Unknown fields are discarded by wire type so that later headers still line up.
            source.SkipField();
        }
        else
        {
            if (instance == null)
            {
                instance = new com.weldanix.corgi.protocol.QueryInitDataReq();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            instance.callback = source.ReadInt32();
        }
    }
    // Creation is deferred until here when no header appeared, so an empty message still produces
    // one registered instance.
    if (instance == null)
    {
        instance = new com.weldanix.corgi.protocol.QueryInitDataReq();
        global::ProtoBuf.ProtoReader.NoteObject(instance, source);
    }
    return instance;
}


}
