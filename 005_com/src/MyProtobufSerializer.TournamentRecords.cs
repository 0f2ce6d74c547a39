/*
 * Converts a set of protocol message types to and from the protobuf wire format through static
 * Write and Read overloads on a partial TypeModel class. Each Write shown emits its fields in
 * ascending field-number order. It leaves zero or false scalars and null lists off the wire, and
 * sends nested messages as length-delimited sub-items by calling the overload for the element's
 * type. Each Read loops over field headers and creates the target object on first need,
 * registering it with the reader. It then dispatches on field number and skips numbers it does not
 * know. 64-bit members are zigzag-encoded (SignedVariant) on both sides, so the wire type a Write
 * uses and the hint the matching Read gives must stay in step.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using com.weldanix.corgi.protocol;
public sealed partial class MyProtobufSerializer : TypeModel
{
    /// <summary>
    /// Fills the SystemMessage passed in, or builds a new one when given null, from the reader's
    /// current message or sub-item scope; fields absent from the stream keep whatever value that
    /// instance already had, and the result is non-null even when the stream holds no fields at
    /// all.
    /// </summary>
    private static com.weldanix.corgi.protocol.SystemMessage Read(com.weldanix.corgi.protocol.SystemMessage value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader yields 0 at the end of the current message or sub-item, which ends the
        // loop; any real header has a positive field number and keeps it going.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
            case 1:
                // The object is created lazily inside each case so that a caller-supplied instance
                // is filled rather than replaced; NoteObject registers a newly built instance with
                // the reader before any of its fields are read.
                if (value == null)
                {
                    value = new com.weldanix.corgi.protocol.SystemMessage();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // A plain varint int32; a negative value travels as ten bytes because it is
                // sign-extended to 64 bits on the wire, and reads back as the same negative int.
                value.priviledge = source.ReadInt32();
                break;
            case 2:
                if (value == null)
                {
                    value = new com.weldanix.corgi.protocol.SystemMessage();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                var _local404_P0_V1 = value;
                string __proto404_P0 = source.ReadString();
                // The null check keeps the existing content when the reader yields null; a
                // zero-length string is not null and is still assigned.
                if (__proto404_P0 != null)
                    _local404_P0_V1.content = __proto404_P0;
                break;
            // Unknown field numbers are skipped according to their wire type instead of raising an
            // error, so messages carrying extra fields still parse; the object is created here
            // too, so a message made only of unknown fields still yields an instance.
            default:
                if (value == null)
                {
                    value = new com.weldanix.corgi.protocol.SystemMessage();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                source.SkipField();
                break;
            }
        }
        // Reached with value still null only when the message had no fields, which is what a Write
        // produces when every member holds its default; creating the object here keeps the result
        // non-null.
        if (value == null)
        {
            value = new com.weldanix.corgi.protocol.SystemMessage();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes tournamentID, time and each tournament group as fields 1, 2 and 3; zero scalars are
    /// left out, and Read leaves an absent field untouched, so a freshly created object reads back
    /// with the same zero.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.Tournament instance, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact Tournament type is accepted; an instance of a derived type throws, since
        // only the members listed here would be written.
        if (instance.GetType() != typeof(com.weldanix.corgi.protocol.Tournament))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.Tournament), instance.GetType());
        int __val405_P0 = instance.tournamentID;
        // Zero is the protobuf default, so it is left off the wire: tournamentID = 0 adds no
        // bytes, while tournamentID = 5 adds the header byte 0x08 ((1 << 3) | 0) followed by the
        // value byte 0x05.
        if (__val405_P0 != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__val405_P0, dest);
        }
        long __val405_P1 = instance.time;
        if (__val405_P1 != (long)0L)
        {
            // SignedVariant is zigzag encoding, e.g. -1 becomes 1 and 1 becomes 2, so small
            // negative times stay short; Read must hint the same wire type for field 2 or the
            // value decodes wrongly.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.SignedVariant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(__val405_P1, dest);
        }
        System.Collections.Generic.List<com.weldanix.corgi.protocol.TournamentGroup> __val405_P2 = instance.tournamentGroups;
        // A null list writes nothing, and so does an empty one, so Read cannot tell the two apart.
        if (__val405_P2 != null)
            foreach (com.weldanix.corgi.protocol.TournamentGroup __listitem405_P2 in __val405_P2)
            {
                // Each element gets its own header (an unpacked repeated field) with wire type
                // String, meaning length-delimited; StartSubItem and EndSubItem around the nested
                // Write produce the length prefix for that element's bytes.
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken __token405_P2 = ProtoBuf.ProtoWriter.StartSubItem(__listitem405_P2, dest);
                // Resolves by static type to the TournamentGroup overload, not back to this
                // method.
                Write(__listitem405_P2, dest);
                ProtoBuf.ProtoWriter.EndSubItem(__token405_P2, dest);
            }
    }

    /// <summary>
    /// Mirrors the Tournament Write: reads fields 1 to 3 into the given or a new instance, skipping
    /// unknown fields and returning a non-null result.
    /// </summary>
    private static com.weldanix.corgi.protocol.Tournament Read(com.weldanix.corgi.protocol.Tournament value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
            case 1:
                if (value == null)
                {
                    value = new com.weldanix.corgi.protocol.Tournament();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                value.tournamentID = source.ReadInt32();
                break;
            case 2:
                if (value == null)
                {
                    value = new com.weldanix.corgi.protocol.Tournament();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                var _local405_P1_V1 = value;
                // The hint tells the reader that the varint is zigzag-encoded, matching the
                // SignedVariant header that Write uses for field 2; without it a time written as
                // -1 would read back as 1.
                source.Hint(ProtoBuf.WireType.SignedVariant);
                _local405_P1_V1.time = source.ReadInt64();
                break;
            case 3:
                if (value == null)
                {
                    value = new com.weldanix.corgi.protocol.Tournament();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // Starts from the object's existing list when it has one; otherwise a new list is
                // created to receive the elements read below.
                System.Collections.Generic.List<com.weldanix.corgi.protocol.TournamentGroup> __val405_P2_V1 = value.tournamentGroups;
                if (__val405_P2_V1 == null)
                    __val405_P2_V1 = new System.Collections.Generic.List<com.weldanix.corgi.protocol.TournamentGroup>();
                // Remembers the current field number so the do-while can keep consuming
                // consecutive elements of this repeated field without going back through the outer
                // switch.
                int arrayField = source.FieldNumber;
                do
                {
                    System.Collections.Generic.List<com.weldanix.corgi.protocol.TournamentGroup> __listloc405_P2_S2 = __val405_P2_V1;
                    // StartSubItem limits the nested read to the element's length prefix, so the
                    // nested header loop ends at the element boundary; passing null as the value
                    // makes the nested Read create a fresh TournamentGroup for every element.
                    ProtoBuf.SubItemToken __token405_P2 = ProtoBuf.ProtoReader.StartSubItem(source);
                    com.weldanix.corgi.protocol.TournamentGroup __listdest405_P2 = Read(default(com.weldanix.corgi.protocol.TournamentGroup), source);
                    ProtoBuf.ProtoReader.EndSubItem(__token405_P2, source);
                    __listloc405_P2_S2.Add(__listdest405_P2);
                } while (source.TryReadFieldHeader(arrayField));
                break;
            default:
                if (value == null)
                {
                    value = new com.weldanix.corgi.protocol.Tournament();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                source.SkipField();
                break;
            }
        }
        if (value == null)
        {
            value = new com.weldanix.corgi.protocol.Tournament();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes the eight members in field order: startTime and endTime as zigzag 64-bit values, the
    /// other scalars as plain varints, and groupingConfig as a repeated length-delimited field 7
    /// that sits between the scalars.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.TournamentApplyingInfo instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(com.weldanix.corgi.protocol.TournamentApplyingInfo))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.TournamentApplyingInfo), instance.GetType());
        int __val406_P0 = instance.tournamentID;
        if (__val406_P0 != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__val406_P0, dest);
        }
        long __val406_P1 = instance.startTime;
        if (__val406_P1 != (long)0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.SignedVariant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(__val406_P1, dest);
        }
        long __val406_P2 = instance.endTime;
        if (__val406_P2 != (long)0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.SignedVariant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(__val406_P2, dest);
        }
        int __val406_P3 = instance.gameMoneyWager;
        // gameMoneyWager is a plain varint int32; a negative wager takes ten bytes on the wire,
        // while 0 is left out.
        if (__val406_P3 != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__val406_P3, dest);
        }
        int __val406_P4 = instance.realMoneyWager;
        if (__val406_P4 != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__val406_P4, dest);
        }
        bool __val406_P5 = instance.hasApplied;
        // Booleans are written only when true, so false is carried by absence; hasApplied = true
        // adds header 0x30 ((6 << 3) | 0) and value 0x01, and false adds nothing.
        if (__val406_P5)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(__val406_P5, dest);
        }
        // Field 7 lies in the middle of the message, so every group config is written before
        // levelID, field 8, follows on the wire.
        System.Collections.Generic.List<com.weldanix.corgi.protocol.TournamentGroupConfig> __val406_P6 = instance.groupingConfig;
        if (__val406_P6 != null)
            foreach (com.weldanix.corgi.protocol.TournamentGroupConfig __listitem406_P6 in __val406_P6)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken __token406_P6 = ProtoBuf.ProtoWriter.StartSubItem(__listitem406_P6, dest);
                Write(__listitem406_P6, dest);
                ProtoBuf.ProtoWriter.EndSubItem(__token406_P6, dest);
            }
        int __val406_P7 = instance.levelID;
        if (__val406_P7 != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__val406_P7, dest);
        }
    }

    /// <summary>
    /// Mirrors the TournamentApplyingInfo Write field by field; the field numbers and wire-type
    /// hints here must change together with it when fields are added or renumbered.
    /// </summary>
    private static com.weldanix.corgi.protocol.TournamentApplyingInfo Read(com.weldanix.corgi.protocol.TournamentApplyingInfo value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
            case 1:
                if (value == null)
                {
                    value = new com.weldanix.corgi.protocol.TournamentApplyingInfo();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                value.tournamentID = source.ReadInt32();
                break;
            case 2:
                if (value == null)
                {
                    value = new com.weldanix.corgi.protocol.TournamentApplyingInfo();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                var _local407_P1_V1 = value;
                // Zigzag hint for startTime; field 3 below needs the same hint, because both are
                // written with SignedVariant headers.
                source.Hint(ProtoBuf.WireType.SignedVariant);
                _local407_P1_V1.startTime = source.ReadInt64();
                break;
            case 3:
                if (value == null)
                {
                    value = new com.weldanix.corgi.protocol.TournamentApplyingInfo();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                var _local407_P2_V1 = value;
                source.Hint(ProtoBuf.WireType.SignedVariant);
                _local407_P2_V1.endTime = source.ReadInt64();
                break;
            case 4:
                if (value == null)
                {
                    value = new com.weldanix.corgi.protocol.TournamentApplyingInfo();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                value.gameMoneyWager = source.ReadInt32();
                break;
            case 5:
                if (value == null)
                {
                    value = new com.weldanix.corgi.protocol.TournamentApplyingInfo();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                value.realMoneyWager = source.ReadInt32();
                break;
            case 6:
                if (value == null)
                {
                    value = new com.weldanix.corgi.protocol.TournamentApplyingInfo();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // Write only emits this field when true, as varint 1, so a false value reaches the
                // object only if the stream carries an explicit 0.
                value.hasApplied = source.ReadBoolean();
                break;
            case 7:
                if (value == null)
                {
                    value = new com.weldanix.corgi.protocol.TournamentApplyingInfo();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                System.Collections.Generic.List<com.weldanix.corgi.protocol.TournamentGroupConfig> __val407_P6_V1 = value.groupingConfig;
                if (__val407_P6_V1 == null)
                    __val407_P6_V1 = new System.Collections.Generic.List<com.weldanix.corgi.protocol.TournamentGroupConfig>();
                // Captures field 7 so the loop stays on the groupingConfig run; a different header
                // stops it and is left for the outer loop.
                int arrayField = source.FieldNumber;
                do
                {
                    System.Collections.Generic.List<com.weldanix.corgi.protocol.TournamentGroupConfig> __listloc407_P6_S2 = __val407_P6_V1;
                    ProtoBuf.SubItemToken __token407_P6 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // Passing null gives each element its own new TournamentGroupConfig, read
                    // within that element's length limit.
                    com.weldanix.corgi.protocol.TournamentGroupConfig __listdest407_P6 = Read(default(com.weldanix.corgi.protocol.TournamentGroupConfig), source);
                    ProtoBuf.ProtoReader.EndSubItem(__token407_P6, source);
                    __listloc407_P6_S2.Add(__listdest407_P6);
                } while (source.TryReadFieldHeader(arrayField));
                break;
            case 8:
                if (value == null)
                {
                    value = new com.weldanix.corgi.protocol.TournamentApplyingInfo();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                // levelID may arrive after the run of field 7 entries, whose do-while leaves this
                // header for the outer loop to dispatch here.
                value.levelID = source.ReadInt32();
                break;
            default:
                if (value == null)
                {
                    value = new com.weldanix.corgi.protocol.TournamentApplyingInfo();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                source.SkipField();
                break;
            }
        }
        if (value == null)
        {
            value = new com.weldanix.corgi.protocol.TournamentApplyingInfo();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes the twelve members in field order; only time, field 8, is a zigzag 64-bit value,
    /// while the integers and the two booleans hasGotten and isChampion are plain varints left out
    /// when 0 or false.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.TournamentResult instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(com.weldanix.corgi.protocol.TournamentResult))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.TournamentResult), instance.GetType());
        int __val408_P0 = instance.tournamentID;
        if (__val408_P0 != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__val408_P0, dest);
        }
        int __val408_P1 = instance.gameMoneyWager;
        if (__val408_P1 != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__val408_P1, dest);
        }
        int __val408_P2 = instance.realMoneyWager;
        if (__val408_P2 != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__val408_P2, dest);
        }
        int __val408_P3 = instance.gameMoneyWagerGotten;
        if (__val408_P3 != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__val408_P3, dest);
        }
        int __val408_P4 = instance.realMoneyWagerGotten;
        if (__val408_P4 != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__val408_P4, dest);
        }
        int __val408_P5 = instance.turn;
        if (__val408_P5 != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__val408_P5, dest);
        }
        bool __val408_P6 = instance.hasGotten;
        // A false hasGotten is not written; a reader filling a reused object keeps that object's
        // earlier value for field 7.
        if (__val408_P6)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(__val408_P6, dest);
        }
        long __val408_P7 = instance.time;
        if (__val408_P7 != (long)0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.SignedVariant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(__val408_P7, dest);
        }
        int __val408_P8 = instance.levelID;
        if (__val408_P8 != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__val408_P8, dest);
        }
        int __val408_P9 = instance.status;
        // A zero status is not sent, so on read it stays at whatever the target object already
        // holds, which is 0 for a fresh one.
        if (__val408_P9 != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__val408_P9, dest);
        }
        bool __val408_P10 = instance.isChampion;
        if (__val408_P10)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(__val408_P10, dest);
        }
        int __val408_P11 = instance.gameMoneyFromCombat;
        if (__val408_P11 != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__val408_P11, dest);
        }
    }

    /// <summary>
    /// Each of the twelve cases assigns one member; if a field number occurs more than once in the
    /// stream, each occurrence overwrites the last, so the final one wins.
    /// </summary>
    private static com.weldanix.corgi.protocol.TournamentResult Read(com.weldanix.corgi.protocol.TournamentResult value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
            case 1:
                if (value == null)
                {
                    value = new com.weldanix.corgi.protocol.TournamentResult();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                value.tournamentID = source.ReadInt32();
                break;
            case 2:
                if (value == null)
                {
                    value = new com.weldanix.corgi.protocol.TournamentResult();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                value.gameMoneyWager = source.ReadInt32();
                break;
            case 3:
                if (value == null)
                {
                    value = new com.weldanix.corgi.protocol.TournamentResult();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                value.realMoneyWager = source.ReadInt32();
                break;
            case 4:
                if (value == null)
                {
                    value = new com.weldanix.corgi.protocol.TournamentResult();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                value.gameMoneyWagerGotten = source.ReadInt32();
                break;
            case 5:
                if (value == null)
                {
                    value = new com.weldanix.corgi.protocol.TournamentResult();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                value.realMoneyWagerGotten = source.ReadInt32();
                break;
            case 6:
                if (value == null)
                {
                    value = new com.weldanix.corgi.protocol.TournamentResult();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                value.turn = source.ReadInt32();
                break;
            case 7:
                if (value == null)
                {
                    value = new com.weldanix.corgi.protocol.TournamentResult();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                value.hasGotten = source.ReadBoolean();
                break;
            case 8:
                if (value == null)
                {
                    value = new com.weldanix.corgi.protocol.TournamentResult();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                var _local409_P8_V1 = value;
                // Field 8 is the only zigzag-hinted field in this message, matching the single
                // SignedVariant header in the TournamentResult Write.
                source.Hint(ProtoBuf.WireType.SignedVariant);
                _local409_P8_V1.time = source.ReadInt64();
                break;
            case 9:
                if (value == null)
                {
                    value = new com.weldanix.corgi.protocol.TournamentResult();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                value.levelID = source.ReadInt32();
                break;
            case 10:
                if (value == null)
                {
                    value = new com.weldanix.corgi.protocol.TournamentResult();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                value.status = source.ReadInt32();
                break;
            case 11:
                if (value == null)
                {
                    value = new com.weldanix.corgi.protocol.TournamentResult();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                value.isChampion = source.ReadBoolean();
                break;
            case 12:
                if (value == null)
                {
                    value = new com.weldanix.corgi.protocol.TournamentResult();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                value.gameMoneyFromCombat = source.ReadInt32();
                break;
            // Numbers past 12 or otherwise unknown are skipped by wire type, leaving the members
            // already read intact.
            default:
                if (value == null)
                {
                    value = new com.weldanix.corgi.protocol.TournamentResult();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                source.SkipField();
                break;
            }
        }
        if (value == null)
        {
            value = new com.weldanix.corgi.protocol.TournamentResult();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes two repeated message fields, weapons as field 1 and items as field 2, then the scalar
    /// rewardType as field 3; each list element is wrapped as a length-delimited sub-item by the
    /// overload for Equipment or DungeonRewardItem.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.DungeonReward instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(com.weldanix.corgi.protocol.DungeonReward))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.DungeonReward), instance.GetType());
        System.Collections.Generic.List<com.weldanix.corgi.protocol.Equipment> __val410_P0 = instance.weapons;
        // The token is declared once and reassigned per element; each StartSubItem is closed by
        // EndSubItem on the same token before the next element's header is written.
        ProtoBuf.SubItemToken __token410_P0;
        if (__val410_P0 != null)
            foreach (com.weldanix.corgi.protocol.Equipment __listitem410_P0 in __val410_P0)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                __token410_P0 = ProtoBuf.ProtoWriter.StartSubItem(__listitem410_P0, dest);
                Write(__listitem410_P0, dest);
                ProtoBuf.ProtoWriter.EndSubItem(__token410_P0, dest);
            }
        System.Collections.Generic.List<com.weldanix.corgi.protocol.DungeonRewardItem> __val410_P1 = instance.items;
        ProtoBuf.SubItemToken __token410_P1;
        if (__val410_P1 != null)
            foreach (com.weldanix.corgi.protocol.DungeonRewardItem __listitem410_P1 in __val410_P1)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                __token410_P1 = ProtoBuf.ProtoWriter.StartSubItem(__listitem410_P1, dest);
                Write(__listitem410_P1, dest);
                ProtoBuf.ProtoWriter.EndSubItem(__token410_P1, dest);
            }
        int __val410_P2 = instance.rewardType;
        // rewardType 0 is left off the wire, like every zero scalar here.
        if (__val410_P2 != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__val410_P2, dest);
        }
    }

    /// <summary>
    /// Mirrors the DungeonReward Write: two repeated message fields read in runs, one scalar,
    /// unknown fields skipped and a non-null result.
    /// </summary>
    private static com.weldanix.corgi.protocol.DungeonReward Read(com.weldanix.corgi.protocol.DungeonReward value, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
            case 1:
                if (value == null)
                {
                    value = new com.weldanix.corgi.protocol.DungeonReward();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                System.Collections.Generic.List<com.weldanix.corgi.protocol.Equipment> __val411_P0_V1 = value.weapons;
                if (__val411_P0_V1 == null)
                    __val411_P0_V1 = new System.Collections.Generic.List<com.weldanix.corgi.protocol.Equipment>();
                // Declared inside this switch section, but all switch sections share one scope, so
                // case 2 reuses the same variable by assigning it instead of declaring it again.
                int arrayField = source.FieldNumber;
                do
                {
                    System.Collections.Generic.List<com.weldanix.corgi.protocol.Equipment> __listloc411_P0_S2 = __val411_P0_V1;
                    ProtoBuf.SubItemToken __token411_P0 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // Passing null yields a new Equipment per element, so no two list entries
                    // share an instance.
                    com.weldanix.corgi.protocol.Equipment __listdest411_P0 = Read(default(com.weldanix.corgi.protocol.Equipment), source);
                    ProtoBuf.ProtoReader.EndSubItem(__token411_P0, source);
                    __listloc411_P0_S2.Add(__listdest411_P0);
                } while (source.TryReadFieldHeader(arrayField));
                break;
            case 2:
                if (value == null)
                {
                    value = new com.weldanix.corgi.protocol.DungeonReward();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                System.Collections.Generic.List<com.weldanix.corgi.protocol.DungeonRewardItem> __val411_P1_V1 = value.items;
                if (__val411_P1_V1 == null)
                    __val411_P1_V1 = new System.Collections.Generic.List<com.weldanix.corgi.protocol.DungeonRewardItem>();
                // Assigned rather than declared because the declaration in case 1 is in scope
                // here; the assignment is needed since a variable declared in another section is
                // not definitely assigned when this case is entered.
                arrayField = source.FieldNumber;
                do
                {
                    System.Collections.Generic.List<com.weldanix.corgi.protocol.DungeonRewardItem> __listloc411_P1_S2 = __val411_P1_V1;
                    ProtoBuf.SubItemToken __token411_P1 = ProtoBuf.ProtoReader.StartSubItem(source);
                    // Passing null gives each reward item its own new DungeonRewardItem, read
                    // within that element's length limit.
                    com.weldanix.corgi.protocol.DungeonRewardItem __listdest411_P1 = Read(default(com.weldanix.corgi.protocol.DungeonRewardItem), source);
                    ProtoBuf.ProtoReader.EndSubItem(__token411_P1, source);
                    __listloc411_P1_S2.Add(__listdest411_P1);
                } while (source.TryReadFieldHeader(arrayField));
                break;
            case 3:
                if (value == null)
                {
                    value = new com.weldanix.corgi.protocol.DungeonReward();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                value.rewardType = source.ReadInt32();
                break;
            default:
                if (value == null)
                {
                    value = new com.weldanix.corgi.protocol.DungeonReward();
                    ProtoBuf.ProtoReader.NoteObject(value, source);
                }
                source.SkipField();
                break;
            }
        }
        if (value == null)
        {
            value = new com.weldanix.corgi.protocol.DungeonReward();
            ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }

    /// <summary>
    /// Writes eight scalar members in field order, with totalContribution, bossHP and bossBornTime
    /// as zigzag 64-bit values; each is left out when zero, so a zero bossHP, for example, looks
    /// the same on the wire as an unset one.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.GuildCombat instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(com.weldanix.corgi.protocol.GuildCombat))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.GuildCombat), instance.GetType());
        int __val412_P0 = instance.guildID;
        if (__val412_P0 != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__val412_P0, dest);
        }
        int __val412_P1 = instance.level;
        if (__val412_P1 != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__val412_P1, dest);
        }
        int __val412_P2 = instance.contribution;
        if (__val412_P2 != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__val412_P2, dest);
        }
        long __val412_P3 = instance.totalContribution;
        // totalContribution is long and zigzag-encoded; a reader must hint SignedVariant for field
        // 4 to decode it correctly.
        if (__val412_P3 != (long)0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.SignedVariant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(__val412_P3, dest);
        }
        int __val412_P4 = instance.guildItemCount;
        if (__val412_P4 != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__val412_P4, dest);
        }
        int __val412_P5 = instance.bossID;
        if (__val412_P5 != (int)0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(__val412_P5, dest);
        }
        long __val412_P6 = instance.bossHP;
        // bossHP is zigzagged before the varint: 300 becomes 600, written as the two bytes 0xD8
        // 0x04 after the header, while -300 becomes 599.
        if (__val412_P6 != (long)0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.SignedVariant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(__val412_P6, dest);
        }
        long __val412_P7 = instance.bossBornTime;
        // bossBornTime is the third zigzag field here; its header uses field 8 with
        // WireType.SignedVariant, and like the others it is skipped when it equals 0L.
        if (__val412_P7 != (long)0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.SignedVariant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(__val412_P7, dest);
        }
    }
}
