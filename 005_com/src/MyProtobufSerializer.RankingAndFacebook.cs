/*
 * Serializes and deserializes a set of protobuf messages with hand-written protobuf-net readers
 * and writers: a weapon-category query, a rank-list query, Facebook info and friend updates, and a
 * combat message add request. Each Write overload first rejects subclasses, then emits fields in
 * ascending field-number order and omits zero ints, null references and empty strings. Each Read
 * overload loops over field headers until the reader reports 0, creating and registering the
 * target only when the caller passed null, and skips unknown field numbers. Nested messages are
 * framed by StartSubItem/EndSubItem pairs and handled by the overload for the element type.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using com.weldanix.corgi.protocol;

public sealed partial class MyProtobufSerializer : TypeModel
{
    /// <summary>
    /// Reads a request whose only known field is callback (field 1, varint int32). If returnValue
    /// is non-null, fields are merged into it. Otherwise an instance is created on the first field
    /// header, or after the loop when the stream holds no fields, so the result is never null. For
    /// example, an empty payload returns a fresh object with callback at its default.
    /// </summary>
    private static QueryWeaponCategoryReq Read(QueryWeaponCategoryReq returnValue, ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop; a positive value is the field number to dispatch on.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        // Creation waits until a field is actually seen so that a caller-supplied
                        // instance is filled in place; NoteObject registers the new object with
                        // the reader before any of its fields are read.
                        if (returnValue == null)
                        {
                            QueryWeaponCategoryReq loc1 = new QueryWeaponCategoryReq();
                            ProtoReader.NoteObject(loc1, source);
                            returnValue = loc1;
                        }
                        // Reads a varint as int32; if field 1 occurs again later in the same
                        // payload, the later value overwrites this one.
                        returnValue.callback = source.ReadInt32();
                        continue;
                    }
                // Unknown field numbers are skipped rather than rejected, so a peer that sends
                // extra fields does not break this reader; the object is still created so the
                // return stays non-null.
                default:
                    {
                        if (returnValue == null)
                        {
                            QueryWeaponCategoryReq loc2 = new QueryWeaponCategoryReq();
                            ProtoReader.NoteObject(loc2, source);
                            returnValue = loc2;
                        }
                        // SkipField consumes the payload according to its wire type, keeping the
                        // reader aligned on the next header.
                        source.SkipField();
                        continue;
                    }
            }
        }
        // Reached when the input contained no fields at all; a default instance is returned
        // instead of null.
        if (returnValue == null)
        {
            QueryWeaponCategoryReq loc3 = new QueryWeaponCategoryReq();
            ProtoReader.NoteObject(loc3, source);
            returnValue = loc3;
        }
        return returnValue;
    }

    /// <summary>
    /// Writes the weapon-category response: callback as field 1, result as field 2, then each
    /// weaponCategory element as a length-delimited field 3.
    /// </summary>
    private static void Write(QueryWeaponCategoryRes obj, ProtoWriter dest)
    {
        // Exact-type check: a subclass instance throws here instead of being written as this
        // message, because this writer knows only these fields.
        var type = obj.GetType();
        if (type != typeof(QueryWeaponCategoryRes))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(QueryWeaponCategoryRes), type);
        }
        int num = obj.callback;
        // Zero is the protobuf default and is omitted, so a reader leaves callback at its own
        // default. A negative value is still written, and under standard int32 varint encoding it
        // takes ten bytes.
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        num = obj.result;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        // A null list writes nothing, and so does an empty one, so the two cannot be told apart on
        // the wire.
        List<WeaponCategory> list = obj.weaponCategory;
        if (list != null)
        {
            List<WeaponCategory> loc4 = list;
            foreach (var weaponCategory in loc4)
            {
                // Repeated message fields are written unpacked, with one String-typed header per
                // element; three categories produce three separate field-3 entries.
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                // StartSubItem reserves the length prefix and EndSubItem fills it in after the
                // nested Write, so the two calls must stay paired around each element.
                SubItemToken loc1 = ProtoWriter.StartSubItem(weaponCategory, dest);
                Write(weaponCategory, dest);
                ProtoWriter.EndSubItem(loc1, dest);
            }
        }
    }

    /// <summary>
    /// Mirror of the response writer: fields 1 and 2 are varint ints and field 3 repeats
    /// WeaponCategory sub-messages. As with the other readers, fields go into a passed-in instance
    /// or into one created on first use.
    /// </summary>
    private static QueryWeaponCategoryRes Read(QueryWeaponCategoryRes returnValue, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (returnValue == null)
                        {
                            QueryWeaponCategoryRes loc1 = new QueryWeaponCategoryRes();
                            ProtoReader.NoteObject(loc1, source);
                            returnValue = loc1;
                        }
                        returnValue.callback = source.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if (returnValue == null)
                        {
                            QueryWeaponCategoryRes loc2 = new QueryWeaponCategoryRes();
                            ProtoReader.NoteObject(loc2, source);
                            returnValue = loc2;
                        }
                        returnValue.result = source.ReadInt32();
                        continue;
                    }
                case 3:
                    {
                        if (returnValue == null)
                        {
                            QueryWeaponCategoryRes loc3 = new QueryWeaponCategoryRes();
                            ProtoReader.NoteObject(loc3, source);
                            returnValue = loc3;
                        }
                        // When weaponCategory already holds a list, decoded elements are added
                        // after its existing entries rather than replacing them.
                        List<WeaponCategory> list = returnValue.weaponCategory;
                        if (list == null) list = new List<WeaponCategory>();
                        // The field number is kept so that a run of consecutive field-3 entries is
                        // consumed in one pass. TryReadFieldHeader advances only when the next
                        // header carries this same number; otherwise it leaves the header for the
                        // outer loop.
                        int num1 = source.FieldNumber;
                        // A do-while is used because the outer loop has already consumed the first
                        // field-3 header, so at least one element must be read before checking for
                        // more.
                        do
                        {
                            List<WeaponCategory> list1 = list;
                            // Each element is a length-delimited sub-message. StartSubItem limits
                            // reading to its length so the nested Read stops at its end, and
                            // EndSubItem restores the outer position.
                            SubItemToken loc1 = ProtoReader.StartSubItem(source);
                            // Passing null makes the nested reader create a fresh element for
                            // every entry.
                            WeaponCategory loc2 = Read((WeaponCategory)null, source);
                            ProtoReader.EndSubItem(loc1, source);
                            list1.Add(loc2);
                        } while (source.TryReadFieldHeader(num1));
                        continue;
                    }
                default:
                    {
                        if (returnValue == null)
                        {
                            QueryWeaponCategoryRes loc4 = new QueryWeaponCategoryRes();
                            ProtoReader.NoteObject(loc4, source);
                            returnValue = loc4;
                        }
                        source.SkipField();
                        continue;
                    }
            }
        }
        if (returnValue == null)
        {
            QueryWeaponCategoryRes loc5 = new QueryWeaponCategoryRes();
            ProtoReader.NoteObject(loc5, source);
            returnValue = loc5;
        }
        return returnValue;
    }

    /// <summary>
    /// Writes the rank-list request: callback as field 1 and type as field 2, both varint int32 and
    /// both omitted when zero.
    /// </summary>
    private static void Write(QueryRankListReq obj, ProtoWriter dest)
    {
        var type = obj.GetType();
        if (type != typeof(QueryRankListReq))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(QueryRankListReq), type);
        }
        int num = obj.callback;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        num = obj.type;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
    }

    /// <summary>
    /// Reads the rank-list request, putting field 1 into callback and field 2 into type; any other
    /// number is skipped.
    /// </summary>
    private static QueryRankListReq Read(QueryRankListReq returnValue, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (returnValue == null)
                        {
                            QueryRankListReq loc1 = new QueryRankListReq();
                            ProtoReader.NoteObject(loc1, source);
                            returnValue = loc1;
                        }
                        returnValue.callback = source.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if (returnValue == null)
                        {
                            QueryRankListReq loc2 = new QueryRankListReq();
                            ProtoReader.NoteObject(loc2, source);
                            returnValue = loc2;
                        }
                        returnValue.type = source.ReadInt32();
                        continue;
                    }
                default:
                    {
                        if (returnValue == null)
                        {
                            QueryRankListReq loc3 = new QueryRankListReq();
                            ProtoReader.NoteObject(loc3, source);
                            returnValue = loc3;
                        }
                        source.SkipField();
                        continue;
                    }
            }
        }
        if (returnValue == null)
        {
            QueryRankListReq loc4 = new QueryRankListReq();
            ProtoReader.NoteObject(loc4, source);
            returnValue = loc4;
        }
        return returnValue;
    }

    /// <summary>
    /// Writes the rank-list response. Here type is field 4, placed after the repeated rankUnit
    /// field 3, while the request uses field 2 for type; a peer must use the same numbering for
    /// each message.
    /// </summary>
    private static void Write(QueryRankListRes obj, ProtoWriter dest)
    {
        var type = obj.GetType();
        if (type != typeof(QueryRankListRes))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(QueryRankListRes), type);
        }
        int num = obj.callback;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        num = obj.result;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        List<RankUnit> list = obj.rankUnit;
        if (list != null)
        {
            List<RankUnit> loc4 = list;
            foreach (var rankUnit in loc4)
            {
                // Each RankUnit is written as its own field-3 entry, framed by a sub-item.
                ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
                SubItemToken loc1 = ProtoWriter.StartSubItem(rankUnit, dest);
                Write(rankUnit, dest);
                ProtoWriter.EndSubItem(loc1, dest);
            }
        }
        // Written after the list so the output stays in field order 1, 2, 3, 4. The readers here
        // dispatch on the number, so the order does not affect them.
        num = obj.type;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
    }

    /// <summary>
    /// Reads the rank-list response. Field 3 may arrive as a run of consecutive entries, and the
    /// inner do-while consumes each such run.
    /// </summary>
    private static QueryRankListRes Read(QueryRankListRes returnValue, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (returnValue == null)
                        {
                            QueryRankListRes loc1 = new QueryRankListRes();
                            ProtoReader.NoteObject(loc1, source);
                            returnValue = loc1;
                        }
                        returnValue.callback = source.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if (returnValue == null)
                        {
                            QueryRankListRes loc2 = new QueryRankListRes();
                            ProtoReader.NoteObject(loc2, source);
                            returnValue = loc2;
                        }
                        returnValue.result = source.ReadInt32();
                        continue;
                    }
                case 3:
                    {
                        if (returnValue == null)
                        {
                            QueryRankListRes loc3 = new QueryRankListRes();
                            ProtoReader.NoteObject(loc3, source);
                            returnValue = loc3;
                        }
                        // Existing entries in rankUnit are kept, and new ones are added after
                        // them.
                        List<RankUnit> list = returnValue.rankUnit;
                        if (list == null) list = new List<RankUnit>();
                        int num1 = source.FieldNumber;
                        do
                        {
                            List<RankUnit> list1 = list;
                            SubItemToken loc1 = ProtoReader.StartSubItem(source);
                            RankUnit loc2 = Read((RankUnit)null, source);
                            ProtoReader.EndSubItem(loc1, source);
                            list1.Add(loc2);
                        } while (source.TryReadFieldHeader(num1));
                        continue;
                    }
                case 4:
                    {
                        if (returnValue == null)
                        {
                            QueryRankListRes loc4 = new QueryRankListRes();
                            ProtoReader.NoteObject(loc4, source);
                            returnValue = loc4;
                        }
                        // Field 4 carries type, matching the writer's numbering rather than the
                        // request's field 2.
                        returnValue.type = source.ReadInt32();
                        continue;
                    }
                default:
                    {
                        if (returnValue == null)
                        {
                            QueryRankListRes loc5 = new QueryRankListRes();
                            ProtoReader.NoteObject(loc5, source);
                            returnValue = loc5;
                        }
                        source.SkipField();
                        continue;
                    }
            }
        }
        if (returnValue == null)
        {
            QueryRankListRes loc6 = new QueryRankListRes();
            ProtoReader.NoteObject(loc6, source);
            returnValue = loc6;
        }
        return returnValue;
    }

    /// <summary>
    /// Writes the Facebook info request: facebookID as a zigzag int64 in field 1, facebookToken as
    /// a string in field 2, and callback as a varint in field 3.
    /// </summary>
    private static void Write(UpdateFacebookInfoReq obj, ProtoWriter dest)
    {
        var type = obj.GetType();
        if (type != typeof(UpdateFacebookInfoReq))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(UpdateFacebookInfoReq), type);
        }
        long num = obj.facebookID;
        if (num != 0)
        {
            // SignedVariant uses zigzag encoding, so small negative IDs stay short: -1 becomes 1
            // and 1 becomes 2 before varint encoding. The reader must hint the same wire type to
            // undo it.
            ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
            ProtoWriter.WriteInt64(num, dest);
        }
        string str = obj.facebookToken;
        // Both null and empty tokens are omitted, so a reader cannot distinguish them and keeps
        // whatever facebookToken it already has.
        if (str == null)
        {
        }
        else
        {
            if (str == "")
            {
            }
            else
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                // WriteString writes a length prefix followed by the UTF-8 bytes.
                ProtoWriter.WriteString(str, dest);
            }
        }
        int num2 = obj.callback;
        if (num2 != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num2, dest);
        }
    }

    /// <summary>
    /// Reads the Facebook info request: field 1 is decoded as a zigzag int64, field 2 as a string
    /// and field 3 as an int32.
    /// </summary>
    private static UpdateFacebookInfoReq Read(UpdateFacebookInfoReq returnValue, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (returnValue == null)
                        {
                            UpdateFacebookInfoReq loc1 = new UpdateFacebookInfoReq();
                            ProtoReader.NoteObject(loc1, source);
                            returnValue = loc1;
                        }
                        UpdateFacebookInfoReq loc2 = returnValue;
                        // Hint tells the reader that a varint in this field is zigzag-encoded.
                        // Without it, ReadInt64 would return the raw zigzag form, so a sent -1
                        // would come back as 1.
                        source.Hint(WireType.SignedVariant);
                        loc2.facebookID = source.ReadInt64();
                        continue;
                    }
                case 2:
                    {
                        if (returnValue == null)
                        {
                            UpdateFacebookInfoReq loc3 = new UpdateFacebookInfoReq();
                            ProtoReader.NoteObject(loc3, source);
                            returnValue = loc3;
                        }
                        UpdateFacebookInfoReq loc4 = returnValue;
                        string loc5 = source.ReadString();
                        // A null read leaves facebookToken untouched; otherwise the last field-2
                        // value read replaces the earlier one.
                        if (loc5 != null)
                        {
                            loc4.facebookToken = loc5;
                        }
                        continue;
                    }
                case 3:
                    {
                        if (returnValue == null)
                        {
                            UpdateFacebookInfoReq loc6 = new UpdateFacebookInfoReq();
                            ProtoReader.NoteObject(loc6, source);
                            returnValue = loc6;
                        }
                        returnValue.callback = source.ReadInt32();
                        continue;
                    }
                default:
                    {
                        if (returnValue == null)
                        {
                            UpdateFacebookInfoReq loc7 = new UpdateFacebookInfoReq();
                            ProtoReader.NoteObject(loc7, source);
                            returnValue = loc7;
                        }
                        source.SkipField();
                        continue;
                    }
            }
        }
        if (returnValue == null)
        {
            UpdateFacebookInfoReq loc8 = new UpdateFacebookInfoReq();
            ProtoReader.NoteObject(loc8, source);
            returnValue = loc8;
        }
        return returnValue;
    }

    /// <summary>
    /// Writes the Facebook info response with result as field 1 and callback as field 2, unlike the
    /// weapon-category and rank-list responses, which put callback in field 1.
    /// </summary>
    private static void Write(UpdateFacebookInfoRes obj, ProtoWriter dest)
    {
        var type = obj.GetType();
        if (type != typeof(UpdateFacebookInfoRes))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(UpdateFacebookInfoRes), type);
        }
        int num = obj.result;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        num = obj.callback;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
    }

    /// <summary>
    /// Reads the Facebook info response with the same numbering: field 1 into result and field 2
    /// into callback.
    /// </summary>
    private static UpdateFacebookInfoRes Read(UpdateFacebookInfoRes returnValue, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (returnValue == null)
                        {
                            UpdateFacebookInfoRes loc1 = new UpdateFacebookInfoRes();
                            ProtoReader.NoteObject(loc1, source);
                            returnValue = loc1;
                        }
                        returnValue.result = source.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if (returnValue == null)
                        {
                            UpdateFacebookInfoRes loc2 = new UpdateFacebookInfoRes();
                            ProtoReader.NoteObject(loc2, source);
                            returnValue = loc2;
                        }
                        returnValue.callback = source.ReadInt32();
                        continue;
                    }
                default:
                    {
                        if (returnValue == null)
                        {
                            UpdateFacebookInfoRes loc3 = new UpdateFacebookInfoRes();
                            ProtoReader.NoteObject(loc3, source);
                            returnValue = loc3;
                        }
                        source.SkipField();
                        continue;
                    }
            }
        }
        if (returnValue == null)
        {
            UpdateFacebookInfoRes loc4 = new UpdateFacebookInfoRes();
            ProtoReader.NoteObject(loc4, source);
            returnValue = loc4;
        }
        return returnValue;
    }

    /// <summary>
    /// Writes the Facebook friends request: each entry of friendUIDs as its own zigzag int64 field
    /// 1, then callback as field 2.
    /// </summary>
    private static void Write(UpdateFacebookFriendsReq obj, ProtoWriter dest)
    {
        var type = obj.GetType();
        if (type != typeof(UpdateFacebookFriendsReq))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(UpdateFacebookFriendsReq), type);
        }
        List<long> list = obj.friendUIDs;
        if (list != null)
        {
            List<long> loc4 = list;
            foreach (var friendUID in loc4)
            {
                // The list is written unpacked, with one header per value. For UIDs [5, -3], this
                // emits two field-1 entries carrying the zigzag values 10 and 5.
                ProtoWriter.WriteFieldHeader(1, WireType.SignedVariant, dest);
                ProtoWriter.WriteInt64(friendUID, dest);
            }
        }
        int num = obj.callback;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
    }

    /// <summary>
    /// Reads the Facebook friends request. Field 1 is accepted in both repeated encodings: separate
    /// varint entries, as the writer produces, and a single packed length-delimited block.
    /// </summary>
    private static UpdateFacebookFriendsReq Read(UpdateFacebookFriendsReq returnValue, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (returnValue == null)
                        {
                            UpdateFacebookFriendsReq loc1 = new UpdateFacebookFriendsReq();
                            ProtoReader.NoteObject(loc1, source);
                            returnValue = loc1;
                        }
                        // Decoded UIDs are added after any already present in friendUIDs.
                        List<long> list = returnValue.friendUIDs;
                        if (list == null) list = new List<long>();
                        // A String wire type on a repeated scalar field means the packed form,
                        // whose payload is a sequence of varints under one length prefix.
                        if (source.WireType != WireType.String)
                        {
                            // Unpacked form: reads this value, then keeps reading while the next
                            // header is field 1 again.
                            int num1 = source.FieldNumber;
                            do
                            {
                                List<long> list1 = list;
                                source.Hint(WireType.SignedVariant);
                                list1.Add(source.ReadInt64());
                            } while (source.TryReadFieldHeader(num1));
                        }
                        else
                        {
                            SubItemToken loc2 = ProtoReader.StartSubItem(source);
                            while (true)
                            {
                                // HasSubValue reports whether bytes remain inside the packed
                                // block, so the loop ends exactly at its length. A block holding
                                // zigzag varints 10 and 5 adds 5 and -3, then stops.
                                if (!ProtoReader.HasSubValue(WireType.SignedVariant, source))
                                {
                                    break;
                                }
                                List<long> list2 = list;
                                source.Hint(WireType.SignedVariant);
                                list2.Add(source.ReadInt64());
                            }
                            // EndSubItem follows the loop so the reader resumes just after the
                            // packed block.
                            ProtoReader.EndSubItem(loc2, source);
                        }
                        continue;
                    }
                case 2:
                    {
                        if (returnValue == null)
                        {
                            UpdateFacebookFriendsReq loc3 = new UpdateFacebookFriendsReq();
                            ProtoReader.NoteObject(loc3, source);
                            returnValue = loc3;
                        }
                        returnValue.callback = source.ReadInt32();
                        continue;
                    }
                default:
                    {
                        if (returnValue == null)
                        {
                            UpdateFacebookFriendsReq loc4 = new UpdateFacebookFriendsReq();
                            ProtoReader.NoteObject(loc4, source);
                            returnValue = loc4;
                        }
                        source.SkipField();
                        continue;
                    }
            }
        }
        if (returnValue == null)
        {
            UpdateFacebookFriendsReq loc5 = new UpdateFacebookFriendsReq();
            ProtoReader.NoteObject(loc5, source);
            returnValue = loc5;
        }
        return returnValue;
    }

    /// <summary>
    /// Writes the Facebook friends response: result as field 1, each Friend as a length-delimited
    /// field 2, and callback as field 3.
    /// </summary>
    private static void Write(UpdateFacebookFriendsRes obj, ProtoWriter dest)
    {
        var type = obj.GetType();
        if (type != typeof(UpdateFacebookFriendsRes))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(UpdateFacebookFriendsRes), type);
        }
        int num = obj.result;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        List<Friend> list = obj.friends;
        if (list != null)
        {
            List<Friend> loc4 = list;
            foreach (var friend in loc4)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                SubItemToken loc1 = ProtoWriter.StartSubItem(friend, dest);
                Write(friend, dest);
                ProtoWriter.EndSubItem(loc1, dest);
            }
        }
        num = obj.callback;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
    }

    /// <summary>
    /// Reads the Facebook friends response. Friend entries in field 2 are read as sub-messages and
    /// added in arrival order after any existing entries.
    /// </summary>
    private static UpdateFacebookFriendsRes Read(UpdateFacebookFriendsRes returnValue, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (returnValue == null)
                        {
                            UpdateFacebookFriendsRes loc1 = new UpdateFacebookFriendsRes();
                            ProtoReader.NoteObject(loc1, source);
                            returnValue = loc1;
                        }
                        returnValue.result = source.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if (returnValue == null)
                        {
                            UpdateFacebookFriendsRes loc2 = new UpdateFacebookFriendsRes();
                            ProtoReader.NoteObject(loc2, source);
                            returnValue = loc2;
                        }
                        List<Friend> list = returnValue.friends;
                        if (list == null) list = new List<Friend>();
                        int num1 = source.FieldNumber;
                        do
                        {
                            List<Friend> list1 = list;
                            SubItemToken loc1 = ProtoReader.StartSubItem(source);
                            Friend loc2 = Read((Friend)null, source);
                            ProtoReader.EndSubItem(loc1, source);
                            list1.Add(loc2);
                        } while (source.TryReadFieldHeader(num1));
                        continue;
                    }
                case 3:
                    {
                        if (returnValue == null)
                        {
                            UpdateFacebookFriendsRes loc3 = new UpdateFacebookFriendsRes();
                            ProtoReader.NoteObject(loc3, source);
                            returnValue = loc3;
                        }
                        returnValue.callback = source.ReadInt32();
                        continue;
                    }
                default:
                    {
                        if (returnValue == null)
                        {
                            UpdateFacebookFriendsRes loc4 = new UpdateFacebookFriendsRes();
                            ProtoReader.NoteObject(loc4, source);
                            returnValue = loc4;
                        }
                        source.SkipField();
                        continue;
                    }
            }
        }
        if (returnValue == null)
        {
            UpdateFacebookFriendsRes loc5 = new UpdateFacebookFriendsRes();
            ProtoReader.NoteObject(loc5, source);
            returnValue = loc5;
        }
        return returnValue;
    }

    /// <summary>
    /// Writes the combat message request: callback as field 1, the content string as field 2 and
    /// the guid bytes as field 3.
    /// </summary>
    private static void Write(AddCombatMessageContentReq obj, ProtoWriter dest)
    {
        var type = obj.GetType();
        if (type != typeof(AddCombatMessageContentReq))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(AddCombatMessageContentReq), type);
        }
        int num = obj.callback;
        if (num != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(num, dest);
        }
        string str = obj.content;
        if (str == null)
        {
        }
        else
        {
            if (str == "")
            {
            }
            else
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                ProtoWriter.WriteString(str, dest);
            }
        }
        byte[] bytes = obj.guid;
        // Only null skips the guid. Unlike the string field, an empty array is still written as a
        // zero-length field 3.
        if (bytes == null)
        {
        }
        else
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            ProtoWriter.WriteBytes(bytes, dest);
        }
    }

    /// <summary>
    /// Reads the combat message request: field 1 is an int32, field 2 a string and field 3 raw
    /// bytes.
    /// </summary>
    private static AddCombatMessageContentReq Read(AddCombatMessageContentReq returnValue, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (returnValue == null)
                        {
                            AddCombatMessageContentReq loc1 = new AddCombatMessageContentReq();
                            ProtoReader.NoteObject(loc1, source);
                            returnValue = loc1;
                        }
                        returnValue.callback = source.ReadInt32();
                        continue;
                    }
                case 2:
                    {
                        if (returnValue == null)
                        {
                            AddCombatMessageContentReq loc2 = new AddCombatMessageContentReq();
                            ProtoReader.NoteObject(loc2, source);
                            returnValue = loc2;
                        }
                        AddCombatMessageContentReq loc3 = returnValue;
                        string loc4 = source.ReadString();
                        if (loc4 != null)
                        {
                            loc3.content = loc4;
                        }
                        continue;
                    }
                case 3:
                    {
                        if (returnValue == null)
                        {
                            AddCombatMessageContentReq loc5 = new AddCombatMessageContentReq();
                            ProtoReader.NoteObject(loc5, source);
                            returnValue = loc5;
                        }
                        AddCombatMessageContentReq loc6 = returnValue;
                        // AppendBytes joins the new payload onto the existing guid array, so a
                        // payload carrying field 3 twice with 4 bytes each yields an 8-byte guid.
                        // When the existing array is null, it returns just the new bytes.
                        byte[] loc7 = ProtoReader.AppendBytes(returnValue.guid, source);
                        if (loc7 != null)
                        {
                            loc6.guid = loc7;
                        }
                        continue;
                    }
                default:
                    {
                        if (returnValue == null)
                        {
                            AddCombatMessageContentReq loc8 = new AddCombatMessageContentReq();
                            ProtoReader.NoteObject(loc8, source);
                            returnValue = loc8;
                        }
                        source.SkipField();
                        continue;
                    }
            }
        }
        if (returnValue == null)
        {
            AddCombatMessageContentReq loc9 = new AddCombatMessageContentReq();
            ProtoReader.NoteObject(loc9, source);
            returnValue = loc9;
        }
        return returnValue;
    }
}
