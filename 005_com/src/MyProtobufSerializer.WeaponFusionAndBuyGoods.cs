/*
 * Converts weapon, shop and appearance messages to and from the protocol buffer wire format, using
 * static Write and Read overloads on a protobuf-net TypeModel. Each Write emits its fields in
 * ascending field-number order and skips integers equal to zero and null byte arrays or lists, so
 * a message with every field at its default encodes to zero bytes. Each Read pulls field headers
 * until the reader reports none left. It creates the target instance lazily on the first field,
 * and once more after the loop if no field arrived, so a Read never returns null. Nested items go
 * through ProtoWriter and ProtoReader sub-item tokens, which must be started and ended in matched
 * pairs around the nested Write or Read call.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class MyProtobufSerializer : TypeModel
{
    // Write methods.
    private static void Write(global::com.weldanix.corgi.protocol.ReplaceWeaponRes obj, ProtoWriter dest)
    {
        // Only the exact message type is accepted. A derived instance makes protobuf-net throw
        // here, before any bytes are written, because the field list below covers only this type's
        // members.
        if (obj.GetType() != typeof(global::com.weldanix.corgi.protocol.ReplaceWeaponRes)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.ReplaceWeaponRes), obj.GetType()); }
        int num;
        // Zero counts as the default and produces no bytes, so the reader leaves the field as the
        // instance already holds it. For example, result=0, callback=7 and only newWeaponGuid set
        // to two bytes b1 b2 encodes as 0x10 0x07 0x22 0x02 b1 b2, since each header byte is
        // (field << 3) | wire type.
        if ((num = obj.result) != 0)
        {
            // WireType.Variant makes the value a base-128 varint. Values 0 to 127 fit in one byte,
            // and a negative int32 such as -1 is sign-extended and takes ten bytes.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        if ((num = obj.callback) != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        byte[] bytes;
        // A null array is omitted. An empty but non-null array is still written, as the header
        // 0x1A followed by the length byte 0x00.
        if ((bytes = obj.oldWeaponGuid) != null)
        {
            // WireType.String means length-delimited: WriteBytes emits the byte count as a varint
            // and then the raw bytes. A 16-byte array therefore costs 1 header byte, 1 length byte
            // and 16 data bytes, 18 in all.
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteBytes(bytes, dest);
        }
        if ((bytes = obj.newWeaponGuid) != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            ProtoWriter.WriteBytes(bytes, dest);
        }
    }
    // Read methods.
    private static global::com.weldanix.corgi.protocol.ReplaceWeaponRes Read(global::com.weldanix.corgi.protocol.ReplaceWeaponRes obj, ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns the next field number, or 0 when the stream or the current
        // length-limited sub-item is exhausted, which ends the loop. Fields may arrive in any
        // order and are dispatched by number alone.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    // The instance is created on first use, not up front, so a caller-supplied obj
                    // is filled in place. NoteObject registers a new instance with the reader
                    // before any member is assigned. Every case repeats this guard because any
                    // field may be the first one seen.
                    if (obj == null) { global::com.weldanix.corgi.protocol.ReplaceWeaponRes noteObj; global::com.weldanix.corgi.protocol.ReplaceWeaponRes newObj = noteObj = new global::com.weldanix.corgi.protocol.ReplaceWeaponRes(); ProtoReader.NoteObject(noteObj, source); obj = newObj; }
                    // If field 1 appears more than once, each ReadInt32 overwrites the previous
                    // value, so for integer fields the last occurrence in the stream wins.
                    obj.result = source.ReadInt32();
                    break;
                }
                case 2:
                {
                    if (obj == null) { global::com.weldanix.corgi.protocol.ReplaceWeaponRes noteObj; global::com.weldanix.corgi.protocol.ReplaceWeaponRes newObj = noteObj = new global::com.weldanix.corgi.protocol.ReplaceWeaponRes(); ProtoReader.NoteObject(noteObj, source); obj = newObj; }
                    obj.callback = source.ReadInt32();
                    break;
                }
                case 3:
                {
                    if (obj == null) { global::com.weldanix.corgi.protocol.ReplaceWeaponRes noteObj; global::com.weldanix.corgi.protocol.ReplaceWeaponRes newObj = noteObj = new global::com.weldanix.corgi.protocol.ReplaceWeaponRes(); ProtoReader.NoteObject(noteObj, source); obj = newObj; }
                    byte[] newRef;
                    // The current array is handed to AppendBytes, so a field number that occurs
                    // twice in the payload extends the existing value instead of replacing it. The
                    // assignment is skipped only when AppendBytes yields null.
                    if ((newRef = ProtoReader.AppendBytes(obj.oldWeaponGuid, source)) != null)
                    {
                        obj.oldWeaponGuid = newRef;
                    }
                    break;
                }
                case 4:
                {
                    if (obj == null) { global::com.weldanix.corgi.protocol.ReplaceWeaponRes noteObj; global::com.weldanix.corgi.protocol.ReplaceWeaponRes newObj = noteObj = new global::com.weldanix.corgi.protocol.ReplaceWeaponRes(); ProtoReader.NoteObject(noteObj, source); obj = newObj; }
                    byte[] newRef;
                    if ((newRef = ProtoReader.AppendBytes(obj.newWeaponGuid, source)) != null)
                    {
                        obj.newWeaponGuid = newRef;
                    }
                    break;
                }
                default:
                {
                    // Field numbers this reader does not handle are consumed and discarded with
                    // SkipField, which reads past a value of whatever wire type its header
                    // declared, so the remaining fields still parse.
                    if (obj == null) { global::com.weldanix.corgi.protocol.ReplaceWeaponRes noteObj; global::com.weldanix.corgi.protocol.ReplaceWeaponRes newObj = noteObj = new global::com.weldanix.corgi.protocol.ReplaceWeaponRes(); ProtoReader.NoteObject(noteObj, source); obj = newObj; }
                    source.SkipField();
                    break;
                }
            }
        }
        // Reached when the payload held no fields at all, for example zero bytes or an empty
        // sub-item. The method still builds and registers a fresh instance, so callers get a
        // default object rather than null.
        if (obj == null) { global::com.weldanix.corgi.protocol.ReplaceWeaponRes noteObj; global::com.weldanix.corgi.protocol.ReplaceWeaponRes newObj = noteObj = new global::com.weldanix.corgi.protocol.ReplaceWeaponRes(); ProtoReader.NoteObject(noteObj, source); obj = newObj; }
        return obj;
    }
    
    // Write methods.
    private static void Write(global::com.weldanix.corgi.protocol.UnequipWeaponReq obj, ProtoWriter dest)
    {
        // Same exact-type guard as the other Write overloads. This request carries only callback
        // as field 1 and weaponGuid as field 2.
        if (obj.GetType() != typeof(global::com.weldanix.corgi.protocol.UnequipWeaponReq)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.UnequipWeaponReq), obj.GetType()); }
        int num;
        // callback is field 1 in this request but field 2 in ReplaceWeaponRes and
        // UnequipWeaponRes. Field numbers must therefore be taken per message, never inferred from
        // the field name.
        if ((num = obj.callback) != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        byte[] bytes;
        // weaponGuid is written with tag byte 0x12, which is (2 << 3) | 2. A 4-byte value encodes
        // as 0x12 0x04 followed by the four bytes.
        if ((bytes = obj.weaponGuid) != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteBytes(bytes, dest);
        }
    }
    // Read methods.
    private static global::com.weldanix.corgi.protocol.UnequipWeaponReq Read(global::com.weldanix.corgi.protocol.UnequipWeaponReq obj, ProtoReader source)
    {
        int num;
        // Dispatch is a chain of inequality tests. Each level peels off one known field number and
        // the innermost branch handles everything else, so the result is the same as the switch
        // used for ReplaceWeaponRes.
        for (; (num = source.ReadFieldHeader()) > 0; )
        {
            int num2 = num;
            if (num2 != 1)
            {
                if (num2 != 2)
                {
                    // Any field number other than 1 or 2 lands here and is skipped without
                    // touching obj's members.
                    if (obj == null) { global::com.weldanix.corgi.protocol.UnequipWeaponReq noteObj; global::com.weldanix.corgi.protocol.UnequipWeaponReq newObj = noteObj = new global::com.weldanix.corgi.protocol.UnequipWeaponReq(); ProtoReader.NoteObject(noteObj, source); obj = newObj; }
                    source.SkipField();
                }
                else
                {
                    if (obj == null) { global::com.weldanix.corgi.protocol.UnequipWeaponReq noteObj; global::com.weldanix.corgi.protocol.UnequipWeaponReq newObj = noteObj = new global::com.weldanix.corgi.protocol.UnequipWeaponReq(); ProtoReader.NoteObject(noteObj, source); obj = newObj; }
                    byte[] newRef;
                    // A weaponGuid spread across several field-2 entries is joined by AppendBytes
                    // rather than overwritten.
                    if ((newRef = ProtoReader.AppendBytes(obj.weaponGuid, source)) != null)
                    {
                        obj.weaponGuid = newRef;
                    }
                }
            }
            else
            {
                if (obj == null) { global::com.weldanix.corgi.protocol.UnequipWeaponReq noteObj; global::com.weldanix.corgi.protocol.UnequipWeaponReq newObj = noteObj = new global::com.weldanix.corgi.protocol.UnequipWeaponReq(); ProtoReader.NoteObject(noteObj, source); obj = newObj; }
                // ReadInt32 decodes the varint back into a signed 32-bit value, undoing the sign
                // extension of WriteInt32 so that negative callbacks such as -1 round-trip.
                obj.callback = source.ReadInt32();
            }
        }
        // An empty payload still yields a registered default instance here.
        if (obj == null) { global::com.weldanix.corgi.protocol.UnequipWeaponReq noteObj; global::com.weldanix.corgi.protocol.UnequipWeaponReq newObj = noteObj = new global::com.weldanix.corgi.protocol.UnequipWeaponReq(); ProtoReader.NoteObject(noteObj, source); obj = newObj; }
        return obj;
    }
    
    // Write methods.
    private static void Write(global::com.weldanix.corgi.protocol.UnequipWeaponRes obj, ProtoWriter dest)
    {
        // The response counterpart numbers result as field 1, callback as field 2 and weaponGuid
        // as field 3. The request and the response for the same action therefore do not share
        // numbering.
        if (obj.GetType() != typeof(global::com.weldanix.corgi.protocol.UnequipWeaponRes)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.UnequipWeaponRes), obj.GetType()); }
        int num;
        if ((num = obj.result) != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        if ((num = obj.callback) != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        byte[] bytes;
        // Here weaponGuid is field 3 with tag byte 0x1A, against 0x12 in UnequipWeaponReq.
        // Decoding a response with the request's reader would put the GUID under the wrong field.
        if ((bytes = obj.weaponGuid) != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteBytes(bytes, dest);
        }
    }
    // Read methods.
    private static global::com.weldanix.corgi.protocol.UnequipWeaponRes Read(global::com.weldanix.corgi.protocol.UnequipWeaponRes obj, ProtoReader source)
    {
        int num;
        // Each iteration consumes exactly one field and its value. Headers keep coming until the
        // stream, or the enclosing sub-item, runs out.
        for (; (num = source.ReadFieldHeader()) > 0; )
        {
            int num2 = num;
            if (num2 != 1)
            {
                if (num2 != 2)
                {
                    if (num2 != 3)
                    {
                        // The skip path for any field number above 3 or otherwise unrecognised.
                        if (obj == null) { global::com.weldanix.corgi.protocol.UnequipWeaponRes noteObj; global::com.weldanix.corgi.protocol.UnequipWeaponRes newObj = noteObj = new global::com.weldanix.corgi.protocol.UnequipWeaponRes(); ProtoReader.NoteObject(noteObj, source); obj = newObj; }
                        source.SkipField();
                    }
                    else
                    {
                        if (obj == null) { global::com.weldanix.corgi.protocol.UnequipWeaponRes noteObj; global::com.weldanix.corgi.protocol.UnequipWeaponRes newObj = noteObj = new global::com.weldanix.corgi.protocol.UnequipWeaponRes(); ProtoReader.NoteObject(noteObj, source); obj = newObj; }
                        byte[] newRef;
                        // As in the request, repeated field-3 entries are concatenated onto the
                        // existing weaponGuid array.
                        if ((newRef = ProtoReader.AppendBytes(obj.weaponGuid, source)) != null)
                        {
                            obj.weaponGuid = newRef;
                        }
                    }
                }
                else
                {
                    if (obj == null) { global::com.weldanix.corgi.protocol.UnequipWeaponRes noteObj; global::com.weldanix.corgi.protocol.UnequipWeaponRes newObj = noteObj = new global::com.weldanix.corgi.protocol.UnequipWeaponRes(); ProtoReader.NoteObject(noteObj, source); obj = newObj; }
                    obj.callback = source.ReadInt32();
                }
            }
            else
            {
                if (obj == null) { global::com.weldanix.corgi.protocol.UnequipWeaponRes noteObj; global::com.weldanix.corgi.protocol.UnequipWeaponRes newObj = noteObj = new global::com.weldanix.corgi.protocol.UnequipWeaponRes(); ProtoReader.NoteObject(noteObj, source); obj = newObj; }
                obj.result = source.ReadInt32();
            }
        }
        // No fields read means obj is still null here, so the fresh default instance is returned.
        if (obj == null) { global::com.weldanix.corgi.protocol.UnequipWeaponRes noteObj; global::com.weldanix.corgi.protocol.UnequipWeaponRes newObj = noteObj = new global::com.weldanix.corgi.protocol.UnequipWeaponRes(); ProtoReader.NoteObject(noteObj, source); obj = newObj; }
        return obj;
    }
    
    // Write methods.
    private static void Write(global::com.weldanix.corgi.protocol.FuseWeaponReq obj, ProtoWriter dest)
    {
        // FuseWeaponReq has five fields: callback (1), baseWeapon (2, bytes), fusionWeapon (3,
        // bytes), luckyStoneID (4) and randomBufferIndex (5).
        if (obj.GetType() != typeof(global::com.weldanix.corgi.protocol.FuseWeaponReq)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.FuseWeaponReq), obj.GetType()); }
        int num;
        if ((num = obj.callback) != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        byte[] bytes;
        // baseWeapon and fusionWeapon share the bytes local but are checked and written
        // independently, so either may be sent without the other.
        if ((bytes = obj.baseWeapon) != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteBytes(bytes, dest);
        }
        if ((bytes = obj.fusionWeapon) != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteBytes(bytes, dest);
        }
        // A luckyStoneID of 0 cannot be told apart on the wire from an absent one: both produce no
        // bytes, and the reader leaves the member as it was.
        if ((num = obj.luckyStoneID) != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        // The same zero-means-omitted rule applies here. With value 300 the output is 0x28 0xAC
        // 0x02: the header is (5 << 3) | 0 = 40, then 300 is written as the varint 0xAC 0x02, with
        // the low seven bits first and the continuation bit set.
        if ((num = obj.randomBufferIndex) != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
    }
    // Read methods.
    private static global::com.weldanix.corgi.protocol.FuseWeaponReq Read(global::com.weldanix.corgi.protocol.FuseWeaponReq obj, ProtoReader source)
    {
        int num;
        // The tests nest five deep, one level per known field, and the innermost branch is the
        // skip path for anything else.
        for (; (num = source.ReadFieldHeader()) > 0; )
        {
            int num2 = num;
            if (num2 != 1)
            {
                if (num2 != 2)
                {
                    if (num2 != 3)
                    {
                        if (num2 != 4)
                        {
                            if (num2 != 5)
                            {
                                if (obj == null) { global::com.weldanix.corgi.protocol.FuseWeaponReq noteObj; global::com.weldanix.corgi.protocol.FuseWeaponReq newObj = noteObj = new global::com.weldanix.corgi.protocol.FuseWeaponReq(); ProtoReader.NoteObject(noteObj, source); obj = newObj; }
                                source.SkipField();
                            }
                            else
                            {
                                if (obj == null) { global::com.weldanix.corgi.protocol.FuseWeaponReq noteObj; global::com.weldanix.corgi.protocol.FuseWeaponReq newObj = noteObj = new global::com.weldanix.corgi.protocol.FuseWeaponReq(); ProtoReader.NoteObject(noteObj, source); obj = newObj; }
                                // If field 5 repeats, the later value overwrites the earlier one.
                                obj.randomBufferIndex = source.ReadInt32();
                            }
                        }
                        else
                        {
                            if (obj == null) { global::com.weldanix.corgi.protocol.FuseWeaponReq noteObj; global::com.weldanix.corgi.protocol.FuseWeaponReq newObj = noteObj = new global::com.weldanix.corgi.protocol.FuseWeaponReq(); ProtoReader.NoteObject(noteObj, source); obj = newObj; }
                            obj.luckyStoneID = source.ReadInt32();
                        }
                    }
                    else
                    {
                        if (obj == null) { global::com.weldanix.corgi.protocol.FuseWeaponReq noteObj; global::com.weldanix.corgi.protocol.FuseWeaponReq newObj = noteObj = new global::com.weldanix.corgi.protocol.FuseWeaponReq(); ProtoReader.NoteObject(noteObj, source); obj = newObj; }
                        byte[] newRef;
                        if ((newRef = ProtoReader.AppendBytes(obj.fusionWeapon, source)) != null)
                        {
                            obj.fusionWeapon = newRef;
                        }
                    }
                }
                else
                {
                    if (obj == null) { global::com.weldanix.corgi.protocol.FuseWeaponReq noteObj; global::com.weldanix.corgi.protocol.FuseWeaponReq newObj = noteObj = new global::com.weldanix.corgi.protocol.FuseWeaponReq(); ProtoReader.NoteObject(noteObj, source); obj = newObj; }
                    byte[] newRef;
                    // baseWeapon is appended to rather than replaced when field 2 appears again in
                    // the same payload.
                    if ((newRef = ProtoReader.AppendBytes(obj.baseWeapon, source)) != null)
                    {
                        obj.baseWeapon = newRef;
                    }
                }
            }
            else
            {
                if (obj == null) { global::com.weldanix.corgi.protocol.FuseWeaponReq noteObj; global::com.weldanix.corgi.protocol.FuseWeaponReq newObj = noteObj = new global::com.weldanix.corgi.protocol.FuseWeaponReq(); ProtoReader.NoteObject(noteObj, source); obj = newObj; }
                obj.callback = source.ReadInt32();
            }
        }
        // Guarantees a non-null FuseWeaponReq even when the payload was empty.
        if (obj == null) { global::com.weldanix.corgi.protocol.FuseWeaponReq noteObj; global::com.weldanix.corgi.protocol.FuseWeaponReq newObj = noteObj = new global::com.weldanix.corgi.protocol.FuseWeaponReq(); ProtoReader.NoteObject(noteObj, source); obj = newObj; }
        return obj;
    }
    
    // Write methods.
    private static void Write(global::com.weldanix.corgi.protocol.FuseWeaponRes obj, ProtoWriter dest)
    {
        // FuseWeaponRes and BuyGoodsRes number callback 1 and result 2, the reverse of
        // ReplaceWeaponRes and UnequipWeaponRes.
        if (obj.GetType() != typeof(global::com.weldanix.corgi.protocol.FuseWeaponRes)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.FuseWeaponRes), obj.GetType()); }
        int num;
        if ((num = obj.callback) != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        if ((num = obj.result) != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        byte[] bytes;
        if ((bytes = obj.baseWeapon) != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteBytes(bytes, dest);
        }
        if ((bytes = obj.fusionWeapon) != null)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            ProtoWriter.WriteBytes(bytes, dest);
        }
        List<global::com.weldanix.corgi.protocol.WeaponAttribute> weaponAttribute;
        // A null list is omitted entirely. An empty list also writes nothing because the loop has
        // no items, so on the wire a null list and an empty list look the same.
        if ((weaponAttribute = obj.weaponAttribute) != null)
        {
            List<global::com.weldanix.corgi.protocol.WeaponAttribute> list = weaponAttribute;
            foreach (global::com.weldanix.corgi.protocol.WeaponAttribute tmpObj in list)
            {
                // Each attribute gets its own field-5 header (repeated, not packed). Three
                // attributes therefore produce three separate length-delimited entries, each
                // starting with tag byte 0x2A.
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                // StartSubItem opens a length-prefixed region whose length is only known once the
                // nested Write finishes. EndSubItem, given the same token, closes it and fixes the
                // prefix, so the two calls must bracket the nested Write exactly and in this
                // order.
                SubItemToken token = ProtoWriter.StartSubItem(tmpObj, dest);
                // Resolves to the WeaponAttribute overload of Write, whose field numbers apply
                // only inside this sub-item.
                Write(tmpObj, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
    }
    // Read methods.
    private static global::com.weldanix.corgi.protocol.FuseWeaponRes Read(global::com.weldanix.corgi.protocol.FuseWeaponRes obj, ProtoReader source)
    {
        int num;
        for (; (num = source.ReadFieldHeader()) > 0; )
        {
            int num2 = num;
            if (num2 != 1)
            {
                if (num2 != 2)
                {
                    if (num2 != 3)
                    {
                        if (num2 != 4)
                        {
                            if (num2 != 5)
                            {
                                if (obj == null) { global::com.weldanix.corgi.protocol.FuseWeaponRes noteObj; global::com.weldanix.corgi.protocol.FuseWeaponRes newObj = noteObj = new global::com.weldanix.corgi.protocol.FuseWeaponRes(); ProtoReader.NoteObject(noteObj, source); obj = newObj; }
                                source.SkipField();
                            }
                            else
                            {
                                if (obj == null) { global::com.weldanix.corgi.protocol.FuseWeaponRes noteObj; global::com.weldanix.corgi.protocol.FuseWeaponRes newObj = noteObj = new global::com.weldanix.corgi.protocol.FuseWeaponRes(); ProtoReader.NoteObject(noteObj, source); obj = newObj; }
                                // An existing list is reused when present, so entries already on
                                // obj keep their place ahead of the newly read ones.
                                List<global::com.weldanix.corgi.protocol.WeaponAttribute> list = obj.weaponAttribute;
                                if (list == null)
                                {
                                    list = new List<global::com.weldanix.corgi.protocol.WeaponAttribute>();
                                }
                                // FieldNumber still holds 5 from the header just read. It is
                                // captured so the loop below can keep taking adjacent field-5
                                // entries without going back through the outer dispatch.
                                int fieldNumber = source.FieldNumber;
                                // A do-while is used because the first entry's header has already
                                // been consumed, so at least one item must be read before checking
                                // for more.
                                do
                                {
                                    // ProtoReader.StartSubItem reads the length prefix and limits
                                    // the reader to that many bytes. This is what makes the nested
                                    // Read's ReadFieldHeader return 0 at the end of the attribute.
                                    // EndSubItem restores the outer limit and must receive the
                                    // same token.
                                    SubItemToken token = ProtoReader.StartSubItem(source);
                                    // The cast selects the WeaponAttribute overload of Read.
                                    // Passing null means each entry is read as a separate item
                                    // rather than merged into an existing one.
                                    global::com.weldanix.corgi.protocol.WeaponAttribute item = Read((global::com.weldanix.corgi.protocol.WeaponAttribute)null, source);
                                    ProtoReader.EndSubItem(token, source);
                                    // Items are added in stream order, so the list keeps the
                                    // sender's order. TryReadFieldHeader then consumes the next
                                    // header only if it is field 5 again, otherwise control
                                    // returns to the outer loop.
                                    list.Add(item);
                                }
                                while (source.TryReadFieldHeader(fieldNumber));
                            }
                        }
                        else
                        {
                            if (obj == null) { global::com.weldanix.corgi.protocol.FuseWeaponRes noteObj; global::com.weldanix.corgi.protocol.FuseWeaponRes newObj = noteObj = new global::com.weldanix.corgi.protocol.FuseWeaponRes(); ProtoReader.NoteObject(noteObj, source); obj = newObj; }
                            byte[] newRef;
                            if ((newRef = ProtoReader.AppendBytes(obj.fusionWeapon, source)) != null)
                            {
                                obj.fusionWeapon = newRef;
                            }
                        }
                    }
                    else
                    {
                        // Repeated field-3 entries are appended to baseWeapon by AppendBytes.
                        if (obj == null) { global::com.weldanix.corgi.protocol.FuseWeaponRes noteObj; global::com.weldanix.corgi.protocol.FuseWeaponRes newObj = noteObj = new global::com.weldanix.corgi.protocol.FuseWeaponRes(); ProtoReader.NoteObject(noteObj, source); obj = newObj; }
                        byte[] newRef;
                        if ((newRef = ProtoReader.AppendBytes(obj.baseWeapon, source)) != null)
                        {
                            obj.baseWeapon = newRef;
                        }
                    }
                }
                else
                {
                    if (obj == null) { global::com.weldanix.corgi.protocol.FuseWeaponRes noteObj; global::com.weldanix.corgi.protocol.FuseWeaponRes newObj = noteObj = new global::com.weldanix.corgi.protocol.FuseWeaponRes(); ProtoReader.NoteObject(noteObj, source); obj = newObj; }
                    obj.result = source.ReadInt32();
                }
            }
            else
            {
                if (obj == null) { global::com.weldanix.corgi.protocol.FuseWeaponRes noteObj; global::com.weldanix.corgi.protocol.FuseWeaponRes newObj = noteObj = new global::com.weldanix.corgi.protocol.FuseWeaponRes(); ProtoReader.NoteObject(noteObj, source); obj = newObj; }
                obj.callback = source.ReadInt32();
            }
        }
        // Returns a fresh default instance when no field was present.
        if (obj == null) { global::com.weldanix.corgi.protocol.FuseWeaponRes noteObj; global::com.weldanix.corgi.protocol.FuseWeaponRes newObj = noteObj = new global::com.weldanix.corgi.protocol.FuseWeaponRes(); ProtoReader.NoteObject(noteObj, source); obj = newObj; }
        return obj;
    }
    
    // Write methods.
    private static void Write(global::com.weldanix.corgi.protocol.BuyGoodsReq obj, ProtoWriter dest)
    {
        // Four integer fields follow: callback 1, goodsID 2, goodsCount 3 and goodsPrice 4. Since
        // all of them follow the zero-omitted rule, a request with every value at 0 encodes to an
        // empty payload.
        if (obj.GetType() != typeof(global::com.weldanix.corgi.protocol.BuyGoodsReq)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.BuyGoodsReq), obj.GetType()); }
        int num;
        if ((num = obj.callback) != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        if ((num = obj.goodsID) != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        // A goodsCount of 3 encodes as 0x18 0x03, header (3 << 3) | 0 = 24 followed by the value,
        // while a goodsCount of 0 is not sent at all.
        if ((num = obj.goodsCount) != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        if ((num = obj.goodsPrice) != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
    }
    // Read methods.
    private static global::com.weldanix.corgi.protocol.BuyGoodsReq Read(global::com.weldanix.corgi.protocol.BuyGoodsReq obj, ProtoReader source)
    {
        int num;
        // The nested tests map field numbers 1 to 4 to members, and any other number is skipped.
        for (; (num = source.ReadFieldHeader()) > 0; )
        {
            int num2 = num;
            if (num2 != 1)
            {
                if (num2 != 2)
                {
                    if (num2 != 3)
                    {
                        if (num2 != 4)
                        {
                            if (obj == null) { global::com.weldanix.corgi.protocol.BuyGoodsReq noteObj; global::com.weldanix.corgi.protocol.BuyGoodsReq newObj = noteObj = new global::com.weldanix.corgi.protocol.BuyGoodsReq(); ProtoReader.NoteObject(noteObj, source); obj = newObj; }
                            source.SkipField();
                        }
                        else
                        {
                            if (obj == null) { global::com.weldanix.corgi.protocol.BuyGoodsReq noteObj; global::com.weldanix.corgi.protocol.BuyGoodsReq newObj = noteObj = new global::com.weldanix.corgi.protocol.BuyGoodsReq(); ProtoReader.NoteObject(noteObj, source); obj = newObj; }
                            // goodsPrice is read as a signed int32, so the last field-4 value in
                            // the stream wins.
                            obj.goodsPrice = source.ReadInt32();
                        }
                    }
                    else
                    {
                        if (obj == null) { global::com.weldanix.corgi.protocol.BuyGoodsReq noteObj; global::com.weldanix.corgi.protocol.BuyGoodsReq newObj = noteObj = new global::com.weldanix.corgi.protocol.BuyGoodsReq(); ProtoReader.NoteObject(noteObj, source); obj = newObj; }
                        obj.goodsCount = source.ReadInt32();
                    }
                }
                else
                {
                    if (obj == null) { global::com.weldanix.corgi.protocol.BuyGoodsReq noteObj; global::com.weldanix.corgi.protocol.BuyGoodsReq newObj = noteObj = new global::com.weldanix.corgi.protocol.BuyGoodsReq(); ProtoReader.NoteObject(noteObj, source); obj = newObj; }
                    obj.goodsID = source.ReadInt32();
                }
            }
            else
            {
                if (obj == null) { global::com.weldanix.corgi.protocol.BuyGoodsReq noteObj; global::com.weldanix.corgi.protocol.BuyGoodsReq newObj = noteObj = new global::com.weldanix.corgi.protocol.BuyGoodsReq(); ProtoReader.NoteObject(noteObj, source); obj = newObj; }
                obj.callback = source.ReadInt32();
            }
        }
        // An empty payload produces a default BuyGoodsReq here instead of null.
        if (obj == null) { global::com.weldanix.corgi.protocol.BuyGoodsReq noteObj; global::com.weldanix.corgi.protocol.BuyGoodsReq newObj = noteObj = new global::com.weldanix.corgi.protocol.BuyGoodsReq(); ProtoReader.NoteObject(noteObj, source); obj = newObj; }
        return obj;
    }
    
    // Write methods.
    private static void Write(global::com.weldanix.corgi.protocol.BuyGoodsRes obj, ProtoWriter dest)
    {
        if (obj.GetType() != typeof(global::com.weldanix.corgi.protocol.BuyGoodsRes)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.BuyGoodsRes), obj.GetType()); }
        int num;
        if ((num = obj.callback) != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        if ((num = obj.result) != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        if ((num = obj.currencyType) != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        // moneyDelta is a signed int32 varint, so a negative value such as -50 takes ten bytes on
        // the wire while a positive one under 128 takes one.
        if ((num = obj.moneyDelta) != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        List<global::com.weldanix.corgi.protocol.GoodsItem> goodsitem;
        // Goodsitem is written as repeated length-delimited GoodsItem entries under field 5, each
        // with its own header and its own sub-item token pair, while null or empty lists write
        // nothing.
        if ((goodsitem = obj.Goodsitem) != null)
        {
            List<global::com.weldanix.corgi.protocol.GoodsItem> list = goodsitem;
            foreach (global::com.weldanix.corgi.protocol.GoodsItem tmpObj in list)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
                SubItemToken token = ProtoWriter.StartSubItem(tmpObj, dest);
                // Resolves to the GoodsItem overload of Write, which is called between
                // StartSubItem and EndSubItem so its bytes are counted in the length prefix.
                Write(tmpObj, dest);
                ProtoWriter.EndSubItem(token, dest);
            }
        }
    }
    // Read methods.
    private static global::com.weldanix.corgi.protocol.BuyGoodsRes Read(global::com.weldanix.corgi.protocol.BuyGoodsRes obj, ProtoReader source)
    {
        int num;
        for (; (num = source.ReadFieldHeader()) > 0; )
        {
            int num2 = num;
            if (num2 != 1)
            {
                if (num2 != 2)
                {
                    if (num2 != 3)
                    {
                        if (num2 != 4)
                        {
                            if (num2 != 5)
                            {
                                if (obj == null) { global::com.weldanix.corgi.protocol.BuyGoodsRes noteObj; global::com.weldanix.corgi.protocol.BuyGoodsRes newObj = noteObj = new global::com.weldanix.corgi.protocol.BuyGoodsRes(); ProtoReader.NoteObject(noteObj, source); obj = newObj; }
                                source.SkipField();
                            }
                            else
                            {
                                if (obj == null) { global::com.weldanix.corgi.protocol.BuyGoodsRes noteObj; global::com.weldanix.corgi.protocol.BuyGoodsRes newObj = noteObj = new global::com.weldanix.corgi.protocol.BuyGoodsRes(); ProtoReader.NoteObject(noteObj, source); obj = newObj; }
                                // When Goodsitem already holds items, new entries are added after
                                // them instead of clearing the list.
                                List<global::com.weldanix.corgi.protocol.GoodsItem> list = obj.Goodsitem;
                                if (list == null)
                                {
                                    list = new List<global::com.weldanix.corgi.protocol.GoodsItem>();
                                }
                                // Keeps 5 as the expected number: TryReadFieldHeader below
                                // consumes the next header only if it matches, so a run of
                                // adjacent GoodsItem entries is read in one pass.
                                int fieldNumber = source.FieldNumber;
                                do
                                {
                                    // The token limits reading to this item's length so the nested
                                    // Read stops at its end. It must be handed back to EndSubItem
                                    // before the next item is started.
                                    SubItemToken token = ProtoReader.StartSubItem(source);
                                    // The cast picks the GoodsItem overload of Read, with null so
                                    // that each entry is read as its own item.
                                    global::com.weldanix.corgi.protocol.GoodsItem item = Read((global::com.weldanix.corgi.protocol.GoodsItem)null, source);
                                    ProtoReader.EndSubItem(token, source);
                                    list.Add(item);
                                }
                                while (source.TryReadFieldHeader(fieldNumber));
                            }
                        }
                        else
                        {
                            if (obj == null) { global::com.weldanix.corgi.protocol.BuyGoodsRes noteObj; global::com.weldanix.corgi.protocol.BuyGoodsRes newObj = noteObj = new global::com.weldanix.corgi.protocol.BuyGoodsRes(); ProtoReader.NoteObject(noteObj, source); obj = newObj; }
                            // A negative moneyDelta comes back intact because ReadInt32 reverses
                            // the sign-extended encoding.
                            obj.moneyDelta = source.ReadInt32();
                        }
                    }
                    else
                    {
                        if (obj == null) { global::com.weldanix.corgi.protocol.BuyGoodsRes noteObj; global::com.weldanix.corgi.protocol.BuyGoodsRes newObj = noteObj = new global::com.weldanix.corgi.protocol.BuyGoodsRes(); ProtoReader.NoteObject(noteObj, source); obj = newObj; }
                        obj.currencyType = source.ReadInt32();
                    }
                }
                else
                {
                    if (obj == null) { global::com.weldanix.corgi.protocol.BuyGoodsRes noteObj; global::com.weldanix.corgi.protocol.BuyGoodsRes newObj = noteObj = new global::com.weldanix.corgi.protocol.BuyGoodsRes(); ProtoReader.NoteObject(noteObj, source); obj = newObj; }
                    obj.result = source.ReadInt32();
                }
            }
            else
            {
                if (obj == null) { global::com.weldanix.corgi.protocol.BuyGoodsRes noteObj; global::com.weldanix.corgi.protocol.BuyGoodsRes newObj = noteObj = new global::com.weldanix.corgi.protocol.BuyGoodsRes(); ProtoReader.NoteObject(noteObj, source); obj = newObj; }
                obj.callback = source.ReadInt32();
            }
        }
        // Guarantees a non-null BuyGoodsRes when the payload carried no fields.
        if (obj == null) { global::com.weldanix.corgi.protocol.BuyGoodsRes noteObj; global::com.weldanix.corgi.protocol.BuyGoodsRes newObj = noteObj = new global::com.weldanix.corgi.protocol.BuyGoodsRes(); ProtoReader.NoteObject(noteObj, source); obj = newObj; }
        return obj;
    }
    
    // Write methods.
    private static void Write(global::com.weldanix.corgi.protocol.ChangeFacadeReq obj, ProtoWriter dest)
    {
        // Same exact-type guard. This message has callback as field 1 and a repeated integer list
        // as field 2.
        if (obj.GetType() != typeof(global::com.weldanix.corgi.protocol.ChangeFacadeReq)) { ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.ChangeFacadeReq), obj.GetType()); }
        int num;
        if ((num = obj.callback) != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        List<int> facadeID;
        // facadeID is written unpacked: every element gets its own field-2 header. Unlike the
        // single integer fields, zeros inside the list are written, so [5, 0] becomes 0x10 0x05
        // 0x10 0x00, while a null or empty list writes nothing.
        if ((facadeID = obj.facadeID) != null)
        {
            List<int> list = facadeID;
            foreach (int num2 in list)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                // Each element is a varint, so a negative facade ID takes ten bytes like any
                // negative WriteInt32 value.
                ProtoWriter.WriteInt32(num2, dest);
            }
        }
    }
}
