/*
 * Converts account-setting and friend request/response messages to and from the protobuf wire
 * format through protobuf-net's low-level reader and writer. Each Write first rejects subclasses,
 * then emits fields in ascending field-number order, leaving out any field at its default: a zero
 * int, a null or empty string, a null object, or a null or empty list. Each Read takes an optional
 * existing instance to merge into and loops over field headers until the reader reports no more
 * fields. It creates the instance on the first field it sees and registers it with NoteObject.
 * Unknown field numbers are skipped, and nested Friend messages are bracketed by sub-item calls
 * around the Friend overloads.
 */
using System;


public sealed partial class MyProtobufSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Reads ChangeFacadeReq fields into obj, or into a new instance when obj is null. Field 1 is
    /// callback and field 2 is the repeated facadeID. The loop stops when ReadFieldHeader returns
    /// 0, which happens at the end of the stream or at the limit of the enclosing sub-item.
    /// </summary>
    private static com.weldanix.corgi.protocol.ChangeFacadeReq Read(com.weldanix.corgi.protocol.ChangeFacadeReq obj, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
            switch (fieldNumber)
            {
                default:
                    // An unknown field still forces the instance into existence, so a message made
                    // only of unknown fields returns a non-null object. SkipField then consumes
                    // that field's payload according to its wire type, which keeps the next header
                    // aligned.
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.ChangeFacadeReq(), reader);
                    reader.SkipField();
                    break;
                case 1:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.ChangeFacadeReq(), reader);
                    // If field 1 appears more than once, each read overwrites the last, so the
                    // final occurrence wins.
                    obj.callback = reader.ReadInt32();
                    break;
                case 2:
                    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.ChangeFacadeReq(), reader);
                    // When the instance already has a facadeID list, decoded values are appended
                    // to it rather than replacing its contents.
                    var tmp182 = obj.facadeID;
                    if (tmp182 == null) tmp182 = new System.Collections.Generic.List<int>();
                    // A length-delimited wire type means the packed form: one block holding
                    // back-to-back varints. For example, ids 3 and 5 arrive under a single field-2
                    // header. Otherwise each id carries its own header.
                    if (reader.WireType == ProtoBuf.WireType.String)
                    {
                        // StartSubItem limits reading to the packed block, and HasSubValue stays
                        // true while bytes remain inside it. EndSubItem must receive this same
                        // token so the reader's limit is restored for the fields that follow.
                        var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                            tmp182.Add(reader.ReadInt32());
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    }
                    else
                    {
                        // The first element's header is already consumed, so the do-loop reads
                        // that value before checking for another one. TryReadFieldHeader advances
                        // only when the next header is also field 2. This lets consecutive entries
                        // such as 1, 2, 3 be read in one pass, and a different field is left for
                        // the outer switch.
                        int fieldNumber2 = reader.FieldNumber;
                        do
                            tmp182.Add(reader.ReadInt32());
                        while (reader.TryReadFieldHeader(fieldNumber2));
                    }
                    break;
            }
        // Empty input runs no loop iterations, yet a fresh default instance is still returned and
        // noted.
        if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.ChangeFacadeReq(), reader);
        return obj;
    }
    /// <summary>
    /// Writes ChangeFacadeRes as callback in field 1 and result in field 2. The exact-type check
    /// throws for a subclass, because this method only knows the base type's fields and would
    /// silently drop any extra ones.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.ChangeFacadeRes obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(com.weldanix.corgi.protocol.ChangeFacadeRes)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.ChangeFacadeRes), obj.GetType());
        {
        // Zero is omitted, so a reader leaves the field at 0 and a round trip still yields 0. A
        // callback of 0 and a missing callback look identical on the wire.
        int num159 = (int)(obj.callback);
        if (num159 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num159, writer);
        }

    }
    {
        // The same omit-when-zero rule applies to result. A result of 7, for instance, is written
        // as the field-2 header followed by the varint 7.
        int num160 = (int)(obj.result);
        if (num160 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num160, writer);
        }

    }

}
/// <summary>
/// Mirrors the ChangeFacadeRes writer: field 1 fills callback and field 2 fills result. Any other
/// number, including fields added by a newer sender, is skipped.
/// </summary>
private static com.weldanix.corgi.protocol.ChangeFacadeRes Read(com.weldanix.corgi.protocol.ChangeFacadeRes obj, ProtoBuf.ProtoReader reader)
{
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
            default:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.ChangeFacadeRes(), reader);
                reader.SkipField();
                break;
            case 1:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.ChangeFacadeRes(), reader);
                obj.callback = reader.ReadInt32();
                break;
            case 2:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.ChangeFacadeRes(), reader);
                obj.result = reader.ReadInt32();
                break;
        }
    // Guarantees a non-null return even when the payload contained no fields at all.
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.ChangeFacadeRes(), reader);
    return obj;
}
/// <summary>
/// Writes UseConsumableReq with callback in field 1 and consumableID in field 2. A subclass
/// instance is rejected before anything reaches the writer.
/// </summary>
private static void Write(com.weldanix.corgi.protocol.UseConsumableReq obj, ProtoBuf.ProtoWriter writer)
{
    if (obj.GetType() != typeof(com.weldanix.corgi.protocol.UseConsumableReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.UseConsumableReq), obj.GetType());
    {
    int num159 = (int)(obj.callback);
    if (num159 != 0)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num159, writer);
    }

}
{
    // A consumableID of 0 is not written, so the receiving side cannot tell it apart from an unset
    // id.
    int num160 = (int)(obj.consumableID);
    if (num160 != 0)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num160, writer);
    }

}

}
/// <summary>
/// Decodes UseConsumableReq, matching the field numbers of its writer. Merging into a passed-in obj
/// overwrites only the fields that actually appear in the input.
/// </summary>
private static com.weldanix.corgi.protocol.UseConsumableReq Read(com.weldanix.corgi.protocol.UseConsumableReq obj, ProtoBuf.ProtoReader reader)
{
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
            default:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.UseConsumableReq(), reader);
                reader.SkipField();
                break;
            case 1:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.UseConsumableReq(), reader);
                obj.callback = reader.ReadInt32();
                break;
            case 2:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.UseConsumableReq(), reader);
                obj.consumableID = reader.ReadInt32();
                break;
        }
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.UseConsumableReq(), reader);
    return obj;
}
/// <summary>
/// Writes UseConsumableRes, which has the same callback/result layout as the other response
/// messages here.
/// </summary>
private static void Write(com.weldanix.corgi.protocol.UseConsumableRes obj, ProtoBuf.ProtoWriter writer)
{
    if (obj.GetType() != typeof(com.weldanix.corgi.protocol.UseConsumableRes)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.UseConsumableRes), obj.GetType());
    {
    int num159 = (int)(obj.callback);
    if (num159 != 0)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num159, writer);
    }

}
{
    int num160 = (int)(obj.result);
    if (num160 != 0)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num160, writer);
    }

}

}
/// <summary>
/// Reads UseConsumableRes. Absent fields keep whatever value obj already held, or the constructor
/// default when a new instance is created.
/// </summary>
private static com.weldanix.corgi.protocol.UseConsumableRes Read(com.weldanix.corgi.protocol.UseConsumableRes obj, ProtoBuf.ProtoReader reader)
{
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
            default:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.UseConsumableRes(), reader);
                reader.SkipField();
                break;
            case 1:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.UseConsumableRes(), reader);
                obj.callback = reader.ReadInt32();
                break;
            case 2:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.UseConsumableRes(), reader);
                obj.result = reader.ReadInt32();
                break;
        }
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.UseConsumableRes(), reader);
    return obj;
}
/// <summary>
/// Writes SetEmailReq: callback as a varint in field 1 and email as a length-delimited string in
/// field 2.
/// </summary>
private static void Write(com.weldanix.corgi.protocol.SetEmailReq obj, ProtoBuf.ProtoWriter writer)
{
    if (obj.GetType() != typeof(com.weldanix.corgi.protocol.SetEmailReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.SetEmailReq), obj.GetType());
    {
    int num159 = (int)(obj.callback);
    if (num159 != 0)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num159, writer);
    }

}
{
    string num160 = (string)(obj.email);
    // Null and empty strings are both skipped, so after a round trip either one comes back as the
    // field's default on the reading side.
    if (num160 != null && num160 != "")
    {
        // The String wire type carries a length prefix followed by the string's UTF-8 bytes.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(num160, writer);
    }

}

}
/// <summary>
/// Reads SetEmailReq. Field 2 goes through ReadString, and the value is stored only when non-null.
/// </summary>
private static com.weldanix.corgi.protocol.SetEmailReq Read(com.weldanix.corgi.protocol.SetEmailReq obj, ProtoBuf.ProtoReader reader)
{
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
            default:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.SetEmailReq(), reader);
                reader.SkipField();
                break;
            case 1:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.SetEmailReq(), reader);
                obj.callback = reader.ReadInt32();
                break;
            case 2:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.SetEmailReq(), reader);
                com.weldanix.corgi.protocol.SetEmailReq tmp186 = obj;
                // A null result from ReadString leaves the existing email untouched instead of
                // clearing it.
                string tmp187 = reader.ReadString();
                if (tmp187 != null) tmp186.email = tmp187;
                break;
        }
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.SetEmailReq(), reader);
    return obj;
}
/// <summary>
/// Writes SetEmailRes with the shared callback (field 1) and result (field 2) pattern.
/// </summary>
private static void Write(com.weldanix.corgi.protocol.SetEmailRes obj, ProtoBuf.ProtoWriter writer)
{
    if (obj.GetType() != typeof(com.weldanix.corgi.protocol.SetEmailRes)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.SetEmailRes), obj.GetType());
    {
    int num159 = (int)(obj.callback);
    if (num159 != 0)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num159, writer);
    }

}
{
    int num160 = (int)(obj.result);
    if (num160 != 0)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num160, writer);
    }

}

}
/// <summary>
/// Reads SetEmailRes. The field numbers must stay in step with the writer above, or values land in
/// the wrong members.
/// </summary>
private static com.weldanix.corgi.protocol.SetEmailRes Read(com.weldanix.corgi.protocol.SetEmailRes obj, ProtoBuf.ProtoReader reader)
{
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
            default:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.SetEmailRes(), reader);
                reader.SkipField();
                break;
            case 1:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.SetEmailRes(), reader);
                obj.callback = reader.ReadInt32();
                break;
            case 2:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.SetEmailRes(), reader);
                obj.result = reader.ReadInt32();
                break;
        }
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.SetEmailRes(), reader);
    return obj;
}
/// <summary>
/// Writes UpdatePasswordReq. callback uses field 1, while newPassword uses field 3 rather than 2,
/// so field 2 never appears in this writer's output.
/// </summary>
private static void Write(com.weldanix.corgi.protocol.UpdatePasswordReq obj, ProtoBuf.ProtoWriter writer)
{
    if (obj.GetType() != typeof(com.weldanix.corgi.protocol.UpdatePasswordReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.UpdatePasswordReq), obj.GetType());
    {
    int num159 = (int)(obj.callback);
    if (num159 != 0)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num159, writer);
    }

}
{
    // An empty or null newPassword produces no field 3 at all.
    string num160 = (string)(obj.newPassword);
    if (num160 != null && num160 != "")
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(num160, writer);
    }

}

}
/// <summary>
/// Reads UpdatePasswordReq. Only fields 1 and 3 are recognised, and a field 2 from another sender
/// falls to the default branch and is skipped.
/// </summary>
private static com.weldanix.corgi.protocol.UpdatePasswordReq Read(com.weldanix.corgi.protocol.UpdatePasswordReq obj, ProtoBuf.ProtoReader reader)
{
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
            default:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.UpdatePasswordReq(), reader);
                reader.SkipField();
                break;
            case 1:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.UpdatePasswordReq(), reader);
                obj.callback = reader.ReadInt32();
                break;
            // Case 3 must match the number the writer uses for newPassword; changing one side
            // alone would make the password silently skipped.
            case 3:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.UpdatePasswordReq(), reader);
                com.weldanix.corgi.protocol.UpdatePasswordReq tmp186 = obj;
                string tmp187 = reader.ReadString();
                if (tmp187 != null) tmp186.newPassword = tmp187;
                break;
        }
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.UpdatePasswordReq(), reader);
    return obj;
}
/// <summary>
/// Writes UpdatePasswordRes as callback and result, with zeros omitted.
/// </summary>
private static void Write(com.weldanix.corgi.protocol.UpdatePasswordRes obj, ProtoBuf.ProtoWriter writer)
{
    if (obj.GetType() != typeof(com.weldanix.corgi.protocol.UpdatePasswordRes)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.UpdatePasswordRes), obj.GetType());
    {
    int num159 = (int)(obj.callback);
    if (num159 != 0)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num159, writer);
    }

}
{
    int num160 = (int)(obj.result);
    if (num160 != 0)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num160, writer);
    }

}

}
/// <summary>
/// Reads UpdatePasswordRes, returning a non-null instance even for empty input.
/// </summary>
private static com.weldanix.corgi.protocol.UpdatePasswordRes Read(com.weldanix.corgi.protocol.UpdatePasswordRes obj, ProtoBuf.ProtoReader reader)
{
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
            default:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.UpdatePasswordRes(), reader);
                reader.SkipField();
                break;
            case 1:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.UpdatePasswordRes(), reader);
                obj.callback = reader.ReadInt32();
                break;
            case 2:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.UpdatePasswordRes(), reader);
                obj.result = reader.ReadInt32();
                break;
        }
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.UpdatePasswordRes(), reader);
    return obj;
}
/// <summary>
/// Writes AddFriendReq: callback in field 1 and accountName as a string in field 2.
/// </summary>
private static void Write(com.weldanix.corgi.protocol.AddFriendReq obj, ProtoBuf.ProtoWriter writer)
{
    if (obj.GetType() != typeof(com.weldanix.corgi.protocol.AddFriendReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.AddFriendReq), obj.GetType());
    {
    int num159 = (int)(obj.callback);
    if (num159 != 0)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num159, writer);
    }

}
{
    string num160 = (string)(obj.accountName);
    if (num160 != null && num160 != "")
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
        ProtoBuf.ProtoWriter.WriteString(num160, writer);
    }

}

}
/// <summary>
/// Reads AddFriendReq. accountName is replaced only when ReadString yields a non-null value.
/// </summary>
private static com.weldanix.corgi.protocol.AddFriendReq Read(com.weldanix.corgi.protocol.AddFriendReq obj, ProtoBuf.ProtoReader reader)
{
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
            default:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.AddFriendReq(), reader);
                reader.SkipField();
                break;
            case 1:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.AddFriendReq(), reader);
                obj.callback = reader.ReadInt32();
                break;
            case 2:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.AddFriendReq(), reader);
                com.weldanix.corgi.protocol.AddFriendReq tmp186 = obj;
                string tmp187 = reader.ReadString();
                if (tmp187 != null) tmp186.accountName = tmp187;
                break;
        }
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.AddFriendReq(), reader);
    return obj;
}
/// <summary>
/// Writes AddFriendRes: callback (1), result (2) and an optional nested friend message (3).
/// </summary>
private static void Write(com.weldanix.corgi.protocol.AddFriendRes obj, ProtoBuf.ProtoWriter writer)
{
    if (obj.GetType() != typeof(com.weldanix.corgi.protocol.AddFriendRes)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.AddFriendRes), obj.GetType());
    {
    int num159 = (int)(obj.callback);
    if (num159 != 0)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num159, writer);
    }

}
{
    int num160 = (int)(obj.result);
    if (num160 != 0)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num160, writer);
    }

}
{
    com.weldanix.corgi.protocol.Friend num161 = (com.weldanix.corgi.protocol.Friend)(obj.friend);
    if (num161 != null)
    {
        // The nested Friend is framed as a length-delimited sub-message. StartSubItem opens the
        // frame, the Friend overload writes its body, and EndSubItem closes the frame with the
        // matching token. Swapping the order of these calls corrupts the length framing.
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
        ProtoBuf.SubItemToken token125 = ProtoBuf.ProtoWriter.StartSubItem(num161, writer);
        Write(num161, writer);
        ProtoBuf.ProtoWriter.EndSubItem(token125, writer);
    }

}

}
/// <summary>
/// Reads AddFriendRes, recursing into the Friend reader for field 3.
/// </summary>
private static com.weldanix.corgi.protocol.AddFriendRes Read(com.weldanix.corgi.protocol.AddFriendRes obj, ProtoBuf.ProtoReader reader)
{
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
            default:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.AddFriendRes(), reader);
                reader.SkipField();
                break;
            case 1:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.AddFriendRes(), reader);
                obj.callback = reader.ReadInt32();
                break;
            case 2:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.AddFriendRes(), reader);
                obj.result = reader.ReadInt32();
                break;
            case 3:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.AddFriendRes(), reader);
                com.weldanix.corgi.protocol.AddFriendRes tmp186 = obj;
                // The current friend is handed to the Friend reader so that repeated field-3
                // entries merge into one object. StartSubItem keeps that reader inside the
                // sub-message's byte range, and the result replaces friend only when it is
                // non-null.
                var tmp188 = ((com.weldanix.corgi.protocol.AddFriendRes)obj).friend;
                var tmp190 = ProtoBuf.ProtoReader.StartSubItem(reader);
                var tmp192 = Read((com.weldanix.corgi.protocol.Friend)tmp188, reader);
                ProtoBuf.ProtoReader.EndSubItem(tmp190, reader);
                if (tmp192 != null) tmp186.friend = tmp192;
                break;
        }
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.AddFriendRes(), reader);
    return obj;
}
/// <summary>
/// Writes QueryFriendListReq with callback in field 1 and type in field 2, each omitted when 0.
/// </summary>
private static void Write(com.weldanix.corgi.protocol.QueryFriendListReq obj, ProtoBuf.ProtoWriter writer)
{
    if (obj.GetType() != typeof(com.weldanix.corgi.protocol.QueryFriendListReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.QueryFriendListReq), obj.GetType());
    {
    int num159 = (int)(obj.callback);
    if (num159 != 0)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num159, writer);
    }

}
{
    int num160 = (int)(obj.type);
    if (num160 != 0)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num160, writer);
    }

}

}
/// <summary>
/// Reads QueryFriendListReq. A type value missing from the input leaves obj.type at its existing
/// value.
/// </summary>
private static com.weldanix.corgi.protocol.QueryFriendListReq Read(com.weldanix.corgi.protocol.QueryFriendListReq obj, ProtoBuf.ProtoReader reader)
{
    int fieldNumber;
    while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        switch (fieldNumber)
        {
            default:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.QueryFriendListReq(), reader);
                reader.SkipField();
                break;
            case 1:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.QueryFriendListReq(), reader);
                obj.callback = reader.ReadInt32();
                break;
            case 2:
                if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.QueryFriendListReq(), reader);
                obj.type = reader.ReadInt32();
                break;
        }
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.QueryFriendListReq(), reader);
    return obj;
}
/// <summary>
/// Writes QueryFriendListRes: callback (1), result (2), the repeated friend list (3), the repeated
/// requestedFriend list (4) and type (5).
/// </summary>
private static void Write(com.weldanix.corgi.protocol.QueryFriendListRes obj, ProtoBuf.ProtoWriter writer)
{
    if (obj.GetType() != typeof(com.weldanix.corgi.protocol.QueryFriendListRes)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.QueryFriendListRes), obj.GetType());
    {
    int num159 = (int)(obj.callback);
    if (num159 != 0)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num159, writer);
    }

}
{
    int num160 = (int)(obj.result);
    if (num160 != 0)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num160, writer);
    }

}
{
    System.Collections.Generic.List<com.weldanix.corgi.protocol.Friend> num161 = (System.Collections.Generic.List<com.weldanix.corgi.protocol.Friend>)(obj.friend);
    // Each Friend gets its own field-3 header and length-delimited frame, since embedded messages
    // cannot use the packed form. List order is preserved on the wire, and a null or empty list
    // writes nothing.
    if (num161 != null)
        foreach (com.weldanix.corgi.protocol.Friend val161 in num161)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token125 = ProtoBuf.ProtoWriter.StartSubItem(val161, writer);
            Write(val161, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token125, writer);
        }
}
{
    System.Collections.Generic.List<com.weldanix.corgi.protocol.Friend> num164 = (System.Collections.Generic.List<com.weldanix.corgi.protocol.Friend>)(obj.requestedFriend);
    if (num164 != null)
        foreach (com.weldanix.corgi.protocol.Friend val162 in num164)
        {
            // requestedFriend uses the same per-element framing under field 4, so a reader can
            // keep the two lists apart only by field number.
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token126 = ProtoBuf.ProtoWriter.StartSubItem(val162, writer);
            Write(val162, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token126, writer);
        }
}
{
    // type is written last, as field 5, with 0 omitted. The output order follows the order of
    // these blocks, and a reader's switch accepts the fields in any order.
    int num167 = (int)(obj.type);
    if (num167 != 0)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
        ProtoBuf.ProtoWriter.WriteInt32(num167, writer);
    }

}

}
}
