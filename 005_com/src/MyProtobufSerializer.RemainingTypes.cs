/// <summary>
/// Write/Read pairs for the types the Serialize and Deserialize switches name but no other part
/// of the model covers, written from the classes' ProtoMember attributes.
/// </summary>
public sealed partial class MyProtobufSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes an AvatarLevelup as up to three varint fields, 1 level, 2 experience and 3 hp, each
    /// left out when it is 0. With level 5, experience 0 and hp 120 the output is header 0x08 then
    /// 5, then header 0x18 then 120, four bytes in all; experience leaves nothing on the wire. A
    /// header byte is the field number shifted left three bits joined with the wire type, so field
    /// 3 with wire type 0 gives 0x18.
    /// </summary>
    private static void Write(global::com.weldanix.corgi.protocol.AvatarLevelup instance, global::ProtoBuf.ProtoWriter dest)
    {
        // The runtime type is compared with the declared one by reference, so an instance of a
        // subclass throws through ThrowUnexpectedSubtype instead of being written with only the
        // members this method knows.
        if ((object)instance.GetType() != (object)typeof(global::com.weldanix.corgi.protocol.AvatarLevelup))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.AvatarLevelup), instance.GetType());
        // Zero is the default and is not written; a reader then leaves the member as the new or
        // passed-in instance already holds it, so a 0 survives the trip only when that starting
        // value is 0 as well.
        var tmpvar0 = instance.level;
        if (tmpvar0 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            // Plain Variant, not zigzag: values 0 to 127 take one byte, but a negative int is
            // sign-extended and costs ten bytes on the wire.
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar0, dest);
        }
        var tmpvar1 = instance.experience;
        if (tmpvar1 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar1, dest);
        }
        var tmpvar2 = instance.hp;
        if (tmpvar2 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar2, dest);
        }
    }

    /// <summary>
    /// Reads fields until ReadFieldHeader returns 0, which it does at the end of the input or of
    /// the enclosing sub-item. The instance is made on the first field, so a caller's instance is
    /// filled in place and a new one is created only when none was passed; NoteObject registers the
    /// new object with the reader.
    /// </summary>
    private static global::com.weldanix.corgi.protocol.AvatarLevelup Read(global::com.weldanix.corgi.protocol.AvatarLevelup instance, global::ProtoBuf.ProtoReader source)
    {
        int key;
        while ((key = source.ReadFieldHeader()) > 0)
        {
            // Creating the object before the switch means even a message holding only unknown
            // fields yields an instance; fields may come in any order or repeat, and a repeated
            // scalar keeps the last value read.
            if (instance == null)
            {
                instance = new global::com.weldanix.corgi.protocol.AvatarLevelup();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (key)
            {
                case 1:
                    {
                        instance.level = source.ReadInt32();
                    }
                    break;
                case 2:
                    {
                        instance.experience = source.ReadInt32();
                    }
                    break;
                case 3:
                    {
                        instance.hp = source.ReadInt32();
                    }
                    break;
                default:
                    // An unknown field number is skipped by its wire type, so extra fields from a
                    // newer sender do not stop the read of the known ones.
                    source.SkipField();
                    break;
            }
        }
        // A message with no fields is zero bytes, which is exactly how an all-default
        // AvatarLevelup is written; this still hands back a fresh instance, so this reader never
        // returns null.
        if (instance == null)
        {
            instance = new global::com.weldanix.corgi.protocol.AvatarLevelup();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes a BuyPointReq as field 1 callback and field 2 type, both plain varints and both
    /// dropped when 0. With callback 7 and type 2 the bytes are 08 07 10 02; with both at 0 the
    /// message is empty.
    /// </summary>
    private static void Write(global::com.weldanix.corgi.protocol.BuyPointReq instance, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(global::com.weldanix.corgi.protocol.BuyPointReq))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.BuyPointReq), instance.GetType());
        var tmpvar0 = instance.callback;
        if (tmpvar0 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar0, dest);
        }
        var tmpvar1 = instance.type;
        if (tmpvar1 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar1, dest);
        }
    }

    /// <summary>
    /// Same pattern as the AvatarLevelup reader: an instance created on the first field, two ints
    /// taken by field number, anything else skipped, and a fresh instance when nothing was read, so
    /// a request with callback 0 and type 0 still comes back as a new object.
    /// </summary>
    private static global::com.weldanix.corgi.protocol.BuyPointReq Read(global::com.weldanix.corgi.protocol.BuyPointReq instance, global::ProtoBuf.ProtoReader source)
    {
        int key;
        while ((key = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new global::com.weldanix.corgi.protocol.BuyPointReq();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (key)
            {
                case 1:
                    {
                        instance.callback = source.ReadInt32();
                    }
                    break;
                case 2:
                    {
                        instance.type = source.ReadInt32();
                    }
                    break;
                default:
                    source.SkipField();
                    break;
            }
        }
        if (instance == null)
        {
            instance = new global::com.weldanix.corgi.protocol.BuyPointReq();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Response counterpart of BuyPointReq: field 1 is the callback again and field 2 the result. A
    /// result of 0 is written as nothing, so on the other side it cannot be told apart from a
    /// result that was never set.
    /// </summary>
    private static void Write(global::com.weldanix.corgi.protocol.BuyPointRes instance, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(global::com.weldanix.corgi.protocol.BuyPointRes))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.BuyPointRes), instance.GetType());
        var tmpvar0 = instance.callback;
        if (tmpvar0 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar0, dest);
        }
        var tmpvar1 = instance.result;
        if (tmpvar1 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar1, dest);
        }
    }

    /// <summary>
    /// A field 2 that arrives twice leaves the later value; neither field is hinted, so both are
    /// decoded as plain varints, matching the writer above.
    /// </summary>
    private static global::com.weldanix.corgi.protocol.BuyPointRes Read(global::com.weldanix.corgi.protocol.BuyPointRes instance, global::ProtoBuf.ProtoReader source)
    {
        int key;
        while ((key = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new global::com.weldanix.corgi.protocol.BuyPointRes();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (key)
            {
                case 1:
                    {
                        instance.callback = source.ReadInt32();
                    }
                    break;
                case 2:
                    {
                        instance.result = source.ReadInt32();
                    }
                    break;
                default:
                    source.SkipField();
                    break;
            }
        }
        if (instance == null)
        {
            instance = new global::com.weldanix.corgi.protocol.BuyPointRes();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes a DeltaValue, field 1 type and field 2 deltaValue, both plain varints. A negative
    /// delta such as -3 costs ten bytes here, since Variant carries the sign-extended two's
    /// complement; a delta of 0 is omitted.
    /// </summary>
    private static void Write(global::com.weldanix.corgi.protocol.DeltaValue instance, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(global::com.weldanix.corgi.protocol.DeltaValue))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.DeltaValue), instance.GetType());
        var tmpvar0 = instance.type;
        if (tmpvar0 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar0, dest);
        }
        var tmpvar1 = instance.deltaValue;
        if (tmpvar1 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar1, dest);
        }
    }

    /// <summary>
    /// Reads without a zigzag hint, which matches the writer; reader and writer must agree per
    /// field on Variant versus SignedVariant, or every negative value decodes to a different
    /// number.
    /// </summary>
    private static global::com.weldanix.corgi.protocol.DeltaValue Read(global::com.weldanix.corgi.protocol.DeltaValue instance, global::ProtoBuf.ProtoReader source)
    {
        int key;
        while ((key = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new global::com.weldanix.corgi.protocol.DeltaValue();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (key)
            {
                case 1:
                    {
                        instance.type = source.ReadInt32();
                    }
                    break;
                case 2:
                    {
                        instance.deltaValue = source.ReadInt32();
                    }
                    break;
                default:
                    source.SkipField();
                    break;
            }
        }
        if (instance == null)
        {
            instance = new global::com.weldanix.corgi.protocol.DeltaValue();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// A request carrying only its callback in field 1: with callback 0 nothing at all is written
    /// and the message is zero bytes long.
    /// </summary>
    private static void Write(global::com.weldanix.corgi.protocol.ExchangeGameMoneyReq instance, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(global::com.weldanix.corgi.protocol.ExchangeGameMoneyReq))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.ExchangeGameMoneyReq), instance.GetType());
        var tmpvar0 = instance.callback;
        if (tmpvar0 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar0, dest);
        }
    }

    /// <summary>
    /// Only field 1 is known here and everything else is skipped; empty input still produces a new
    /// ExchangeGameMoneyReq with its starting callback value.
    /// </summary>
    private static global::com.weldanix.corgi.protocol.ExchangeGameMoneyReq Read(global::com.weldanix.corgi.protocol.ExchangeGameMoneyReq instance, global::ProtoBuf.ProtoReader source)
    {
        int key;
        while ((key = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new global::com.weldanix.corgi.protocol.ExchangeGameMoneyReq();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (key)
            {
                case 1:
                    {
                        instance.callback = source.ReadInt32();
                    }
                    break;
                default:
                    source.SkipField();
                    break;
            }
        }
        if (instance == null)
        {
            instance = new global::com.weldanix.corgi.protocol.ExchangeGameMoneyReq();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes callback and result as fields 1 and 2, plain varints; for callback 12 and result 3
    /// the bytes are 08 0C 10 03.
    /// </summary>
    private static void Write(global::com.weldanix.corgi.protocol.ExchangeGameMoneyRes instance, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(global::com.weldanix.corgi.protocol.ExchangeGameMoneyRes))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.ExchangeGameMoneyRes), instance.GetType());
        var tmpvar0 = instance.callback;
        if (tmpvar0 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar0, dest);
        }
        var tmpvar1 = instance.result;
        if (tmpvar1 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar1, dest);
        }
    }

    /// <summary>
    /// Mirror of the writer above: field 1 into callback, field 2 into result; a passed-in instance
    /// keeps any member the input does not carry.
    /// </summary>
    private static global::com.weldanix.corgi.protocol.ExchangeGameMoneyRes Read(global::com.weldanix.corgi.protocol.ExchangeGameMoneyRes instance, global::ProtoBuf.ProtoReader source)
    {
        int key;
        while ((key = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new global::com.weldanix.corgi.protocol.ExchangeGameMoneyRes();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (key)
            {
                case 1:
                    {
                        instance.callback = source.ReadInt32();
                    }
                    break;
                case 2:
                    {
                        instance.result = source.ReadInt32();
                    }
                    break;
                default:
                    source.SkipField();
                    break;
            }
        }
        if (instance == null)
        {
            instance = new global::com.weldanix.corgi.protocol.ExchangeGameMoneyRes();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Only the callback goes out, as field 1 varint when it is not 0; the request carries no other
    /// data.
    /// </summary>
    private static void Write(global::com.weldanix.corgi.protocol.GetTournamentWagerReq instance, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(global::com.weldanix.corgi.protocol.GetTournamentWagerReq))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.GetTournamentWagerReq), instance.GetType());
        var tmpvar0 = instance.callback;
        if (tmpvar0 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar0, dest);
        }
    }

    /// <summary>
    /// Reads the callback into a new or given instance; any other field from the sender is skipped
    /// instead of failing the read.
    /// </summary>
    private static global::com.weldanix.corgi.protocol.GetTournamentWagerReq Read(global::com.weldanix.corgi.protocol.GetTournamentWagerReq instance, global::ProtoBuf.ProtoReader source)
    {
        int key;
        while ((key = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new global::com.weldanix.corgi.protocol.GetTournamentWagerReq();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (key)
            {
                case 1:
                    {
                        instance.callback = source.ReadInt32();
                    }
                    break;
                default:
                    source.SkipField();
                    break;
            }
        }
        if (instance == null)
        {
            instance = new global::com.weldanix.corgi.protocol.GetTournamentWagerReq();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes fields 1 callback, 2 result, 3 gameMoneyWager and 4 realMoneyWager, all plain
    /// varints. Each wager is its own field, so a 0 in one is simply absent while the other still
    /// appears; with gameMoneyWager 500 and realMoneyWager 0, after callback and result come only
    /// header 0x18 and the two varint bytes F4 03, since 500 is 116 plus 3 times 128.
    /// </summary>
    private static void Write(global::com.weldanix.corgi.protocol.GetTournamentWagerRes instance, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(global::com.weldanix.corgi.protocol.GetTournamentWagerRes))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.GetTournamentWagerRes), instance.GetType());
        var tmpvar0 = instance.callback;
        if (tmpvar0 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar0, dest);
        }
        var tmpvar1 = instance.result;
        if (tmpvar1 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar1, dest);
        }
        var tmpvar2 = instance.gameMoneyWager;
        if (tmpvar2 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar2, dest);
        }
        var tmpvar3 = instance.realMoneyWager;
        if (tmpvar3 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar3, dest);
        }
    }

    /// <summary>
    /// Reads the four ints in whatever order they come; a missing wager field leaves that member as
    /// the instance already had it, which for a newly made instance is its starting value.
    /// </summary>
    private static global::com.weldanix.corgi.protocol.GetTournamentWagerRes Read(global::com.weldanix.corgi.protocol.GetTournamentWagerRes instance, global::ProtoBuf.ProtoReader source)
    {
        int key;
        while ((key = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new global::com.weldanix.corgi.protocol.GetTournamentWagerRes();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (key)
            {
                case 1:
                    {
                        instance.callback = source.ReadInt32();
                    }
                    break;
                case 2:
                    {
                        instance.result = source.ReadInt32();
                    }
                    break;
                case 3:
                    {
                        instance.gameMoneyWager = source.ReadInt32();
                    }
                    break;
                case 4:
                    {
                        instance.realMoneyWager = source.ReadInt32();
                    }
                    break;
                default:
                    source.SkipField();
                    break;
            }
        }
        if (instance == null)
        {
            instance = new global::com.weldanix.corgi.protocol.GetTournamentWagerRes();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes a Guild in field-number order: ints as varints, the long members 3, 7, 10 and 11 as
    /// zigzag varints, the strings 2 and 12 as length-delimited text, lists 13 and 14 as one
    /// length-prefixed sub-message per element, and rank last as field 15. Every member at its
    /// default is left out.
    /// </summary>
    private static void Write(global::com.weldanix.corgi.protocol.Guild instance, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(global::com.weldanix.corgi.protocol.Guild))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.Guild), instance.GetType());
        var tmpvar0 = instance.guildID;
        if (tmpvar0 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar0, dest);
        }
        var tmpvar1 = instance.name;
        // Null and empty are both skipped, so the reader cannot tell them apart; both end up as
        // whatever the receiving instance holds for name.
        if (tmpvar1 != null && tmpvar1 != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(tmpvar1, dest);
        }
        var tmpvar2 = instance.createTime;
        if (tmpvar2 != default(long))
        {
            // SignedVariant zigzags the value before the varint, 0 to 0, -1 to 1, 1 to 2, -2 to 3,
            // so small negatives stay short. The header itself goes out as wire type 0, so the
            // reader must hint SignedVariant for this field to undo the zigzag.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.SignedVariant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(tmpvar2, dest);
        }
        var tmpvar3 = instance.presidentID;
        if (tmpvar3 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar3, dest);
        }
        var tmpvar4 = instance.level;
        if (tmpvar4 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar4, dest);
        }
        var tmpvar5 = instance.contribution;
        if (tmpvar5 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar5, dest);
        }
        var tmpvar6 = instance.totalContribution;
        if (tmpvar6 != default(long))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.SignedVariant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(tmpvar6, dest);
        }
        var tmpvar7 = instance.guildItemCount;
        if (tmpvar7 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar7, dest);
        }
        var tmpvar8 = instance.bossID;
        if (tmpvar8 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar8, dest);
        }
        // bossHP and bossBornTime travel like createTime, zigzagged under headers 0x50 and 0x58
        // for fields 10 and 11.
        var tmpvar9 = instance.bossHP;
        if (tmpvar9 != default(long))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.SignedVariant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(tmpvar9, dest);
        }
        var tmpvar10 = instance.bossBornTime;
        if (tmpvar10 != default(long))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.SignedVariant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(tmpvar10, dest);
        }
        var tmpvar11 = instance.declaration;
        if (tmpvar11 != null && tmpvar11 != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(tmpvar11, dest);
        }
        // A null list and an empty list both write nothing. Each member gets its own field 13
        // header, byte 0x6A, followed by its length-prefixed sub-message, so the list is not
        // packed and three members mean three headers.
        var tmpvar12 = instance.members;
        if (tmpvar12 != null)
        {
            foreach (var subVal in tmpvar12)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, dest);
                // StartSubItem and EndSubItem bracket the nested write so its byte length can be
                // put in front of it; the pair must stay around the Write, and EndSubItem must get
                // the token from this same StartSubItem.
                var token12 = global::ProtoBuf.ProtoWriter.StartSubItem(subVal, dest);
                Write(subVal, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token12, dest);
            }
        }
        var tmpvar13 = instance.applicants;
        if (tmpvar13 != null)
        {
            foreach (var subVal in tmpvar13)
            {
                // Applicants use the same layout under field 14, header byte 0x72, each element
                // written by its own Write overload.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.String, dest);
                var token13 = global::ProtoBuf.ProtoWriter.StartSubItem(subVal, dest);
                Write(subVal, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token13, dest);
            }
        }
        // Rank is field 15, header 0x78, the highest field number whose header still fits in one
        // byte; field 16 would need two.
        var tmpvar14 = instance.rank;
        if (tmpvar14 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar14, dest);
        }
    }

    /// <summary>
    /// Reads a Guild in any field order into the instance made on the first field; a Guild written
    /// with every member at its default arrives as zero bytes and is returned as a fresh instance.
    /// </summary>
    private static global::com.weldanix.corgi.protocol.Guild Read(global::com.weldanix.corgi.protocol.Guild instance, global::ProtoBuf.ProtoReader source)
    {
        int key;
        while ((key = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new global::com.weldanix.corgi.protocol.Guild();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (key)
            {
                case 1:
                    {
                        instance.guildID = source.ReadInt32();
                    }
                    break;
                case 2:
                    {
                        // ReadString takes a length prefix and then that many bytes of UTF-8 text;
                        // a name sent twice keeps the later one.
                        instance.name = source.ReadString();
                    }
                    break;
                case 3:
                    {
                        // The hint makes the next read undo the zigzag that the writer applied;
                        // without it a createTime of -1, sent as 1, would come back as 1.
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        instance.createTime = source.ReadInt64();
                    }
                    break;
                case 4:
                    {
                        instance.presidentID = source.ReadInt32();
                    }
                    break;
                case 5:
                    {
                        instance.level = source.ReadInt32();
                    }
                    break;
                case 6:
                    {
                        instance.contribution = source.ReadInt32();
                    }
                    break;
                case 7:
                    {
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        instance.totalContribution = source.ReadInt64();
                    }
                    break;
                case 8:
                    {
                        instance.guildItemCount = source.ReadInt32();
                    }
                    break;
                case 9:
                    {
                        instance.bossID = source.ReadInt32();
                    }
                    break;
                case 10:
                    {
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        instance.bossHP = source.ReadInt64();
                    }
                    break;
                case 11:
                    {
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        instance.bossBornTime = source.ReadInt64();
                    }
                    break;
                case 12:
                    {
                        instance.declaration = source.ReadString();
                    }
                    break;
                case 13:
                    {
                        // Elements go into the list the instance already holds; nothing here
                        // creates it, and reading into an existing Guild appends to its members
                        // instead of replacing them.
                        var list = instance.members;
                        var field = source.FieldNumber;
                        // Each pass reads one length-prefixed member. TryReadFieldHeader takes the
                        // next header only if it is field 13 again, so a run of members is read in
                        // this one case, and a later, separate field 13 comes back through the
                        // switch and appends to the same list.
                        do
                        {
                            var token12 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            // Passing default makes the element reader create a new GuildUnit for
                            // every entry instead of merging entries into one object.
                            list.Add(Read(default(global::com.weldanix.corgi.protocol.GuildUnit), source));
                            global::ProtoBuf.ProtoReader.EndSubItem(token12, source);
                        } while (source.TryReadFieldHeader(field));
                    }
                    break;
                case 14:
                    {
                        // Applicants follow the same loop under field 14, appended to the
                        // instance's own applicants list.
                        var list = instance.applicants;
                        var field = source.FieldNumber;
                        do
                        {
                            var token13 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            list.Add(Read(default(global::com.weldanix.corgi.protocol.GuildApplicantUnit), source));
                            global::ProtoBuf.ProtoReader.EndSubItem(token13, source);
                        } while (source.TryReadFieldHeader(field));
                    }
                    break;
                case 15:
                    {
                        instance.rank = source.ReadInt32();
                    }
                    break;
                default:
                    source.SkipField();
                    break;
            }
        }
        if (instance == null)
        {
            instance = new global::com.weldanix.corgi.protocol.Guild();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes a GuildUnit: field 1 the nested miniSocialUnit as a length-prefixed sub-message when
    /// it is not null, field 2 authorityID as a varint, field 3 totalContribution zigzagged like
    /// the long members of Guild.
    /// </summary>
    private static void Write(global::com.weldanix.corgi.protocol.GuildUnit instance, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(global::com.weldanix.corgi.protocol.GuildUnit))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.GuildUnit), instance.GetType());
        var tmpvar0 = instance.miniSocialUnit;
        if (tmpvar0 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            var token0 = global::ProtoBuf.ProtoWriter.StartSubItem(tmpvar0, dest);
            Write(tmpvar0, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token0, dest);
        }
        var tmpvar1 = instance.authorityID;
        if (tmpvar1 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar1, dest);
        }
        var tmpvar2 = instance.totalContribution;
        if (tmpvar2 != default(long))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.SignedVariant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(tmpvar2, dest);
        }
    }

    /// <summary>
    /// Reads a GuildUnit created on its first field; the nested unit in field 1 is read with the
    /// member the instance already holds, so its contents are merged into that member by the nested
    /// reader.
    /// </summary>
    private static global::com.weldanix.corgi.protocol.GuildUnit Read(global::com.weldanix.corgi.protocol.GuildUnit instance, global::ProtoBuf.ProtoReader source)
    {
        int key;
        while ((key = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new global::com.weldanix.corgi.protocol.GuildUnit();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (key)
            {
                case 1:
                    {
                        var token0 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        var field0 = Read(instance.miniSocialUnit, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token0, source);
                        // A null result from the nested reader leaves the existing member in
                        // place.
                        if (field0 != null) instance.miniSocialUnit = field0;
                    }
                    break;
                case 2:
                    {
                        instance.authorityID = source.ReadInt32();
                    }
                    break;
                case 3:
                    {
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        instance.totalContribution = source.ReadInt64();
                    }
                    break;
                default:
                    source.SkipField();
                    break;
            }
        }
        if (instance == null)
        {
            instance = new global::com.weldanix.corgi.protocol.GuildUnit();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// A callback-only request, field 1 varint; a callback of 0 makes an empty message.
    /// </summary>
    private static void Write(global::com.weldanix.corgi.protocol.QueryDungeonOwnerMoneyReq instance, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(global::com.weldanix.corgi.protocol.QueryDungeonOwnerMoneyReq))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.QueryDungeonOwnerMoneyReq), instance.GetType());
        var tmpvar0 = instance.callback;
        if (tmpvar0 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar0, dest);
        }
    }

    /// <summary>
    /// Reads the callback and skips anything else, returning a new instance when the input is
    /// empty.
    /// </summary>
    private static global::com.weldanix.corgi.protocol.QueryDungeonOwnerMoneyReq Read(global::com.weldanix.corgi.protocol.QueryDungeonOwnerMoneyReq instance, global::ProtoBuf.ProtoReader source)
    {
        int key;
        while ((key = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new global::com.weldanix.corgi.protocol.QueryDungeonOwnerMoneyReq();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (key)
            {
                case 1:
                    {
                        instance.callback = source.ReadInt32();
                    }
                    break;
                default:
                    source.SkipField();
                    break;
            }
        }
        if (instance == null)
        {
            instance = new global::com.weldanix.corgi.protocol.QueryDungeonOwnerMoneyReq();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes callback, result and money as fields 1 to 3, plain varints; negative money would take
    /// ten bytes, and money 0 is not written, so a reader sees a money field only when it differs
    /// from 0.
    /// </summary>
    private static void Write(global::com.weldanix.corgi.protocol.QueryDungeonOwnerMoneyRes instance, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(global::com.weldanix.corgi.protocol.QueryDungeonOwnerMoneyRes))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.QueryDungeonOwnerMoneyRes), instance.GetType());
        var tmpvar0 = instance.callback;
        if (tmpvar0 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar0, dest);
        }
        var tmpvar1 = instance.result;
        if (tmpvar1 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar1, dest);
        }
        var tmpvar2 = instance.money;
        if (tmpvar2 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar2, dest);
        }
    }

    /// <summary>
    /// Reads the three ints back by field number into the given or new instance; fields beyond 3
    /// are skipped.
    /// </summary>
    private static global::com.weldanix.corgi.protocol.QueryDungeonOwnerMoneyRes Read(global::com.weldanix.corgi.protocol.QueryDungeonOwnerMoneyRes instance, global::ProtoBuf.ProtoReader source)
    {
        int key;
        while ((key = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new global::com.weldanix.corgi.protocol.QueryDungeonOwnerMoneyRes();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (key)
            {
                case 1:
                    {
                        instance.callback = source.ReadInt32();
                    }
                    break;
                case 2:
                    {
                        instance.result = source.ReadInt32();
                    }
                    break;
                case 3:
                    {
                        instance.money = source.ReadInt32();
                    }
                    break;
                default:
                    source.SkipField();
                    break;
            }
        }
        if (instance == null)
        {
            instance = new global::com.weldanix.corgi.protocol.QueryDungeonOwnerMoneyRes();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Unlike the other small requests here, both ints use SignedVariant: callback 1 is written as
    /// 08 02 and consumableID -1 as 10 01, one byte each instead of ten for the negative.
    /// </summary>
    private static void Write(global::com.weldanix.corgi.protocol.SellConsumableReq instance, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(global::com.weldanix.corgi.protocol.SellConsumableReq))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.SellConsumableReq), instance.GetType());
        var tmpvar0 = instance.callback;
        if (tmpvar0 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar0, dest);
        }
        var tmpvar1 = instance.consumableID;
        if (tmpvar1 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar1, dest);
        }
    }

    /// <summary>
    /// Both fields are hinted to zigzag so they match the writer; dropping the hint on field 1
    /// would read callback 1, sent as 2, back as 2.
    /// </summary>
    private static global::com.weldanix.corgi.protocol.SellConsumableReq Read(global::com.weldanix.corgi.protocol.SellConsumableReq instance, global::ProtoBuf.ProtoReader source)
    {
        int key;
        while ((key = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new global::com.weldanix.corgi.protocol.SellConsumableReq();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (key)
            {
                case 1:
                    {
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        instance.callback = source.ReadInt32();
                    }
                    break;
                case 2:
                    {
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        instance.consumableID = source.ReadInt32();
                    }
                    break;
                default:
                    source.SkipField();
                    break;
            }
        }
        if (instance == null)
        {
            instance = new global::com.weldanix.corgi.protocol.SellConsumableReq();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// The response zigzags callback and result as well, so for the same callback number its bytes
    /// match those of SellConsumableReq.
    /// </summary>
    private static void Write(global::com.weldanix.corgi.protocol.SellConsumableRes instance, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(global::com.weldanix.corgi.protocol.SellConsumableRes))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.SellConsumableRes), instance.GetType());
        var tmpvar0 = instance.callback;
        if (tmpvar0 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar0, dest);
        }
        var tmpvar1 = instance.result;
        if (tmpvar1 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar1, dest);
        }
    }

    /// <summary>
    /// Hints both fields before reading, as the request reader does; a result of -2 travels as 3
    /// and comes back as -2.
    /// </summary>
    private static global::com.weldanix.corgi.protocol.SellConsumableRes Read(global::com.weldanix.corgi.protocol.SellConsumableRes instance, global::ProtoBuf.ProtoReader source)
    {
        int key;
        while ((key = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new global::com.weldanix.corgi.protocol.SellConsumableRes();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (key)
            {
                case 1:
                    {
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        instance.callback = source.ReadInt32();
                    }
                    break;
                case 2:
                    {
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        instance.result = source.ReadInt32();
                    }
                    break;
                default:
                    source.SkipField();
                    break;
            }
        }
        if (instance == null)
        {
            instance = new global::com.weldanix.corgi.protocol.SellConsumableRes();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes the thief's unit as a length-prefixed sub-message in field 1 when present, then times
    /// and moneyCount as varints under fields 2 and 3, each left out at 0.
    /// </summary>
    private static void Write(global::com.weldanix.corgi.protocol.StealMessage instance, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(global::com.weldanix.corgi.protocol.StealMessage))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.StealMessage), instance.GetType());
        var tmpvar0 = instance.thiefSocialUnit;
        if (tmpvar0 != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            var token0 = global::ProtoBuf.ProtoWriter.StartSubItem(tmpvar0, dest);
            Write(tmpvar0, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token0, dest);
        }
        var tmpvar1 = instance.times;
        if (tmpvar1 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar1, dest);
        }
        var tmpvar2 = instance.moneyCount;
        if (tmpvar2 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar2, dest);
        }
    }

    /// <summary>
    /// Reads a StealMessage; the thief's unit in field 1 is read through its own Read with the
    /// member the instance already holds, inside a sub-item limited to that field's length.
    /// </summary>
    private static global::com.weldanix.corgi.protocol.StealMessage Read(global::com.weldanix.corgi.protocol.StealMessage instance, global::ProtoBuf.ProtoReader source)
    {
        int key;
        while ((key = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new global::com.weldanix.corgi.protocol.StealMessage();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (key)
            {
                case 1:
                    {
                        var token0 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        var field0 = Read(instance.thiefSocialUnit, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(token0, source);
                        if (field0 != null) instance.thiefSocialUnit = field0;
                    }
                    break;
                case 2:
                    {
                        instance.times = source.ReadInt32();
                    }
                    break;
                case 3:
                    {
                        instance.moneyCount = source.ReadInt32();
                    }
                    break;
                default:
                    source.SkipField();
                    break;
            }
        }
        if (instance == null)
        {
            instance = new global::com.weldanix.corgi.protocol.StealMessage();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes callback and step as fields 1 and 2; step 0 is omitted, so a step of 0 reads back as
    /// the instance's starting value.
    /// </summary>
    private static void Write(global::com.weldanix.corgi.protocol.UpdateDailyTaskReq instance, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(global::com.weldanix.corgi.protocol.UpdateDailyTaskReq))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.UpdateDailyTaskReq), instance.GetType());
        var tmpvar0 = instance.callback;
        if (tmpvar0 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar0, dest);
        }
        var tmpvar1 = instance.step;
        if (tmpvar1 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar1, dest);
        }
    }

    /// <summary>
    /// Reads callback and step, each a plain varint, into an instance created on the first field.
    /// </summary>
    private static global::com.weldanix.corgi.protocol.UpdateDailyTaskReq Read(global::com.weldanix.corgi.protocol.UpdateDailyTaskReq instance, global::ProtoBuf.ProtoReader source)
    {
        int key;
        while ((key = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new global::com.weldanix.corgi.protocol.UpdateDailyTaskReq();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (key)
            {
                case 1:
                    {
                        instance.callback = source.ReadInt32();
                    }
                    break;
                case 2:
                    {
                        instance.step = source.ReadInt32();
                    }
                    break;
                default:
                    source.SkipField();
                    break;
            }
        }
        if (instance == null)
        {
            instance = new global::com.weldanix.corgi.protocol.UpdateDailyTaskReq();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes callback and result under fields 1 and 2 as plain varints; a result of 0 leaves no
    /// bytes.
    /// </summary>
    private static void Write(global::com.weldanix.corgi.protocol.UpdateDailyTaskRes instance, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(global::com.weldanix.corgi.protocol.UpdateDailyTaskRes))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.UpdateDailyTaskRes), instance.GetType());
        var tmpvar0 = instance.callback;
        if (tmpvar0 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar0, dest);
        }
        var tmpvar1 = instance.result;
        if (tmpvar1 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar1, dest);
        }
    }

    /// <summary>
    /// Reads the two ints back; any field other than 1 or 2 is skipped, and empty input gives a new
    /// instance.
    /// </summary>
    private static global::com.weldanix.corgi.protocol.UpdateDailyTaskRes Read(global::com.weldanix.corgi.protocol.UpdateDailyTaskRes instance, global::ProtoBuf.ProtoReader source)
    {
        int key;
        while ((key = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new global::com.weldanix.corgi.protocol.UpdateDailyTaskRes();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (key)
            {
                case 1:
                    {
                        instance.callback = source.ReadInt32();
                    }
                    break;
                case 2:
                    {
                        instance.result = source.ReadInt32();
                    }
                    break;
                default:
                    source.SkipField();
                    break;
            }
        }
        if (instance == null)
        {
            instance = new global::com.weldanix.corgi.protocol.UpdateDailyTaskRes();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Reads an ApplyTournamentRes, callback in field 1 and result in field 2, as plain varints; a
    /// response with both at 0 is zero bytes and still yields a new instance.
    /// </summary>
    private static global::com.weldanix.corgi.protocol.ApplyTournamentRes Read(global::com.weldanix.corgi.protocol.ApplyTournamentRes instance, global::ProtoBuf.ProtoReader source)
    {
        int key;
        while ((key = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new global::com.weldanix.corgi.protocol.ApplyTournamentRes();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (key)
            {
                case 1:
                    {
                        instance.callback = source.ReadInt32();
                    }
                    break;
                case 2:
                    {
                        instance.result = source.ReadInt32();
                    }
                    break;
                default:
                    source.SkipField();
                    break;
            }
        }
        if (instance == null)
        {
            instance = new global::com.weldanix.corgi.protocol.ApplyTournamentRes();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Reads a DefaultMessage of eight fields: messageID and time are longs decoded from zigzag
    /// after a hint, the ints 2, 3, 4 and 6 are plain varints, field 5 is text and field 8 raw
    /// bytes.
    /// </summary>
    private static global::com.weldanix.corgi.protocol.DefaultMessage Read(global::com.weldanix.corgi.protocol.DefaultMessage instance, global::ProtoBuf.ProtoReader source)
    {
        int key;
        while ((key = source.ReadFieldHeader()) > 0)
        {
            if (instance == null)
            {
                instance = new global::com.weldanix.corgi.protocol.DefaultMessage();
                global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            switch (key)
            {
                case 1:
                    {
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        // The hint makes this read zigzag; a sender that wrote messageID as a
                        // plain varint would get a different number back, a plain 4 reading as 2.
                        instance.messageID = source.ReadInt64();
                    }
                    break;
                case 2:
                    {
                        instance.receiverID = source.ReadInt32();
                    }
                    break;
                case 3:
                    {
                        instance.avatarID = source.ReadInt32();
                    }
                    break;
                case 4:
                    {
                        instance.type = source.ReadInt32();
                    }
                    break;
                case 5:
                    {
                        instance.message = source.ReadString();
                    }
                    break;
                case 6:
                    {
                        instance.status = source.ReadInt32();
                    }
                    break;
                case 7:
                    {
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        instance.time = source.ReadInt64();
                    }
                    break;
                case 8:
                    {
                        // AppendBytes adds this field's bytes to the end of the existing buffer,
                        // so a repeated field 8, or a buffer already present in a passed-in
                        // instance, is concatenated instead of replaced.
                        instance.buffer = global::ProtoBuf.ProtoReader.AppendBytes(instance.buffer, source);
                    }
                    break;
                default:
                    source.SkipField();
                    break;
            }
        }
        if (instance == null)
        {
            instance = new global::com.weldanix.corgi.protocol.DefaultMessage();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes only the repeated weaponLevelData in field 1, one length-prefixed element per entry
    /// under header byte 0x0A; a null or empty list makes an empty message.
    /// </summary>
    private static void Write(global::com.weldanix.corgi.protocol.WeaponLevelup instance, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(global::com.weldanix.corgi.protocol.WeaponLevelup))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.WeaponLevelup), instance.GetType());
        var tmpvar0 = instance.weaponLevelData;
        if (tmpvar0 != null)
        {
            // Elements keep list order on the wire, and each goes through its own Write overload
            // inside a StartSubItem and EndSubItem pair so its length precedes it.
            foreach (var subVal in tmpvar0)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                var token0 = global::ProtoBuf.ProtoWriter.StartSubItem(subVal, dest);
                Write(subVal, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token0, dest);
            }
        }
    }
}
