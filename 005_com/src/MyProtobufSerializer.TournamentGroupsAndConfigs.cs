public sealed partial class MyProtobufSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Fills a WeaponLevelup from the reader's current message, or creates one. ReadFieldHeader
    /// yields each field number in turn and the switch dispatches on it. The object is created only
    /// when the first field arrives, so a caller passing null gets a new instance and a caller
    /// passing an existing one has fields read into it. Field 1 holds the level entries, and any
    /// other number is skipped.
    /// </summary>
    private static global::com.weldanix.corgi.protocol.WeaponLevelup Read(global::com.weldanix.corgi.protocol.WeaponLevelup instance, global::ProtoBuf.ProtoReader source)
    {
        int key;
        // ReadFieldHeader returns 0 once the stream or the enclosing length-limited sub-item is
        // used up, so this loop stops at the end of this message rather than running into the
        // parent's bytes.
        while ((key = source.ReadFieldHeader()) > 0)
        {
            switch (key)
            {
                case 1:
                    {
                        // The lazy creation is repeated in every case because any field may come
                        // first on the wire. The first field of any number has to produce the
                        // object before a value can be stored on it.
                        if (instance == null)
                        {
                            #pragma warning disable 618, 612
                            instance = new global::com.weldanix.corgi.protocol.WeaponLevelup();
                            // NoteObject registers the fresh instance with the reader as soon as
                            // it exists, before any of its fields are read, so the reader knows
                            // about the object while its children are being decoded.
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            #pragma warning restore 618, 612
                        }
                        // The entries are collected into the instance's current list. When that
                        // list is null, a new empty list is made here.
                        var list = instance.weaponLevelData;
                        if (list == null) list = new global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.WeaponLevelup.WeaponLevelData>();
                        // The field number is captured so that the do-while below keeps consuming
                        // entries only while the next header carries the same number. A header
                        // with a different number is left for the outer ReadFieldHeader.
                        var field = source.FieldNumber;
                        // Each entry is a length-delimited sub-item. StartSubItem reads the length
                        // prefix and bounds the reader to it, and passing default makes the nested
                        // Read create a fresh WeaponLevelData for each entry. EndSubItem then
                        // checks the end and restores the outer limit. For example, three
                        // back-to-back field-1 entries are added in one pass of this loop, and a
                        // fourth entry after some other field starts a new pass.
                        do
                        {
                            #pragma warning disable 618, 612
                            var token0 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            list.Add(Read(default(global::com.weldanix.corgi.protocol.WeaponLevelup.WeaponLevelData), source));
                            global::ProtoBuf.ProtoReader.EndSubItem(token0, source);
                            #pragma warning restore 618, 612
                        } while (source.TryReadFieldHeader(field));
                    }
                    break;
                // Unknown field numbers are discarded with SkipField, so a message carrying extra
                // fields still decodes. The instance is still created first, so a message holding
                // only unknown fields returns an object, not null.
                default:
                    {
                        if (instance == null)
                        {
                            #pragma warning disable 618, 612
                            instance = new global::com.weldanix.corgi.protocol.WeaponLevelup();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            #pragma warning restore 618, 612
                        }
                        source.SkipField();
                    }
                    break;
            }
        }

        // A zero-length message never enters the loop. This final check makes sure the caller
        // always receives an instance, never null, even then.
        if (instance == null)
        {
            #pragma warning disable 618, 612
            instance = new global::com.weldanix.corgi.protocol.WeaponLevelup();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            #pragma warning restore 618, 612
        }

        return instance;
    }

    /// <summary>
    /// Writes the three GuildRankUnit fields in ascending field order. Each field is omitted when
    /// it holds its default, so an all-default unit writes no bytes at all.
    /// </summary>
    private static void Write(global::com.weldanix.corgi.protocol.GuildRankUnit instance, global::ProtoBuf.ProtoWriter dest)
    {
        // The exact runtime type must match. A subclass instance is reported through
        // ThrowUnexpectedSubtype instead of being written as if it were the base type, which would
        // lose its extra members.
        if ((object)instance.GetType() != (object)typeof(global::com.weldanix.corgi.protocol.GuildRankUnit))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.GuildRankUnit), instance.GetType());
        // A level of 0 is not written, and the reader then leaves level at whatever value the
        // target object already held. Negative values go out as plain varints, which in protobuf
        // take ten bytes for any negative int32.
        var tmpvar = instance.level;
        // optional int32 level = 1
        if (tmpvar != default(int))
        {
            // The field header combines field number 1 with the Variant wire type. Read's case 1
            // relies on this pairing.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar, dest);
        }
        // Both null and the empty string are skipped. After a round trip, the receiver cannot tell
        // an empty guild name from a missing one.
        var tmpvar0 = instance.guildName;
        // optional string guildName = 2
        if (tmpvar0 != null && tmpvar0 != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(tmpvar0, dest);
        }
        // totalContribution is skipped when it is 0L. Otherwise it is written under field 3 as a
        // signed varint.
        var tmpvar1 = instance.totalContribution;
        // optional sint64 totalContribution = 3
        if (tmpvar1 != default(long))
        {
            // SignedVariant selects zigzag encoding: 0→0, -1→1, 1→2, -2→3. Small negative totals
            // therefore stay one byte long instead of ten. The matching Read must hint the same
            // wire type, or it decodes the wrong number.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.SignedVariant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(tmpvar1, dest);
        }
    }

    /// <summary>
    /// Reads a GuildRankUnit field by field. If a field number appears more than once, the later
    /// value overwrites the earlier one. Unknown numbers are skipped.
    /// </summary>
    private static global::com.weldanix.corgi.protocol.GuildRankUnit Read(global::com.weldanix.corgi.protocol.GuildRankUnit instance, global::ProtoBuf.ProtoReader source)
    {
        int key;
        while ((key = source.ReadFieldHeader()) > 0)
        {
            switch (key)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            #pragma warning disable 618, 612
                            instance = new global::com.weldanix.corgi.protocol.GuildRankUnit();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            #pragma warning restore 618, 612
                        }
                        // ReadInt32 decodes the varint written under field 1. When field 1
                        // repeats, the last value wins.
                        instance.level = source.ReadInt32();
                    }
                    break;
                case 2:
                    {
                        if (instance == null)
                        {
                            #pragma warning disable 618, 612
                            instance = new global::com.weldanix.corgi.protocol.GuildRankUnit();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            #pragma warning restore 618, 612
                        }
                        // obj0 is just the instance captured after the lazy creation above, so the
                        // string read next is stored on that object.
                        var obj0 = instance;
                        var value = source.ReadString();
                        // Only a non-null result replaces guildName, so a read that yields null
                        // keeps the existing name.
                        if (value != null) obj0.guildName = value;
                    }
                    break;
                case 3:
                    {
                        if (instance == null)
                        {
                            #pragma warning disable 618, 612
                            instance = new global::com.weldanix.corgi.protocol.GuildRankUnit();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            #pragma warning restore 618, 612
                        }
                        var obj1 = instance;
                        // The hint tells the reader that field 3 is zigzag encoded before
                        // ReadInt64 decodes it. A stored varint of 3, for example, comes back as
                        // -2; without the hint it would be taken as 3.
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        obj1.totalContribution = source.ReadInt64();
                    }
                    break;
                default:
                    {
                        if (instance == null)
                        {
                            #pragma warning disable 618, 612
                            instance = new global::com.weldanix.corgi.protocol.GuildRankUnit();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            #pragma warning restore 618, 612
                        }
                        source.SkipField();
                    }
                    break;
            }
        }

        if (instance == null)
        {
            #pragma warning disable 618, 612
            instance = new global::com.weldanix.corgi.protocol.GuildRankUnit();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            #pragma warning restore 618, 612
        }

        return instance;
    }

    /// <summary>
    /// Writes a TournamentGroup: three int32 scalars, each omitted when zero, followed by the
    /// repeated tournamentNode messages.
    /// </summary>
    private static void Write(global::com.weldanix.corgi.protocol.TournamentGroup instance, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(global::com.weldanix.corgi.protocol.TournamentGroup))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.TournamentGroup), instance.GetType());
        // Fields 1 to 3 are plain varints. A zero levelID, rootNodeID or status is not written at
        // all.
        var tmpvar = instance.levelID;
        // optional int32 levelID = 1
        if (tmpvar != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar, dest);
        }
        var tmpvar0 = instance.rootNodeID;
        // optional int32 rootNodeID = 2
        if (tmpvar0 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar0, dest);
        }
        var tmpvar1 = instance.status;
        // optional int32 status = 3
        if (tmpvar1 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar1, dest);
        }
        // A null list and an empty list both produce no bytes for field 4, so the reader cannot
        // tell them apart.
        var tmpvar2 = instance.tournamentNode;
        // repeated TournamentNode tournamentNode = 4
        if (tmpvar2 != null)
        {
            global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.TournamentNode> list = tmpvar2;
            foreach (var subVal in list)
            {
                // Every node gets its own field-4 header with the length-delimited wire type.
                // Nested messages are never packed, so N nodes mean N headers.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                // StartSubItem reserves room for the length prefix, and EndSubItem fills it in
                // once the node's own fields are written. The token ties each EndSubItem to its
                // own StartSubItem, so the calls must stay paired and in order.
                var token0 = global::ProtoBuf.ProtoWriter.StartSubItem(subVal, dest);
                Write(subVal, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token0, dest);
            }
        }
    }

    /// <summary>
    /// Reads a TournamentGroup. The scalar fields take the last value seen, and each occurrence of
    /// field 4 is decoded as one nested TournamentNode message.
    /// </summary>
    private static global::com.weldanix.corgi.protocol.TournamentGroup Read(global::com.weldanix.corgi.protocol.TournamentGroup instance, global::ProtoBuf.ProtoReader source)
    {
        int key;
        while ((key = source.ReadFieldHeader()) > 0)
        {
            switch (key)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            #pragma warning disable 618, 612
                            instance = new global::com.weldanix.corgi.protocol.TournamentGroup();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            #pragma warning restore 618, 612
                        }
                        // The levelID varint is assigned directly. A repeated field 1 overwrites
                        // the earlier value.
                        instance.levelID = source.ReadInt32();
                    }
                    break;
                case 2:
                    {
                        if (instance == null)
                        {
                            #pragma warning disable 618, 612
                            instance = new global::com.weldanix.corgi.protocol.TournamentGroup();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            #pragma warning restore 618, 612
                        }
                        // The rootNodeID varint is assigned directly, and the last occurrence
                        // wins.
                        instance.rootNodeID = source.ReadInt32();
                    }
                    break;
                case 3:
                    {
                        if (instance == null)
                        {
                            #pragma warning disable 618, 612
                            instance = new global::com.weldanix.corgi.protocol.TournamentGroup();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            #pragma warning restore 618, 612
                        }
                        // status is stored as the raw int32 read from the wire, with no check of
                        // its range.
                        instance.status = source.ReadInt32();
                    }
                    break;
                case 4:
                    {
                        if (instance == null)
                        {
                            #pragma warning disable 618, 612
                            instance = new global::com.weldanix.corgi.protocol.TournamentGroup();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            #pragma warning restore 618, 612
                        }
                        // Nodes are gathered into the instance's existing list. When that list is
                        // null, a new one is made.
                        var list = instance.tournamentNode;
                        if (list == null) list = new global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.TournamentNode>();
                        // The loop below continues only while the next header is also field 4.
                        // Interleaved fields end the pass, and a later field-4 header re-enters
                        // this case.
                        var field = source.FieldNumber;
                        do
                        {
                            #pragma warning disable 618, 612
                            // Each node is bounded by its length prefix. Passing default asks the
                            // nested Read for a new node object, and token1 pairs this
                            // StartSubItem with the EndSubItem below.
                            var token1 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            list.Add(Read(default(global::com.weldanix.corgi.protocol.TournamentNode), source));
                            global::ProtoBuf.ProtoReader.EndSubItem(token1, source);
                            #pragma warning restore 618, 612
                        } while (source.TryReadFieldHeader(field));
                    }
                    break;
                // Field numbers other than 1 to 4 are skipped, so data carrying extra fields still
                // reads.
                default:
                    {
                        if (instance == null)
                        {
                            #pragma warning disable 618, 612
                            instance = new global::com.weldanix.corgi.protocol.TournamentGroup();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            #pragma warning restore 618, 612
                        }
                        source.SkipField();
                    }
                    break;
            }
        }

        // A message with no fields still yields a new TournamentGroup here rather than null.
        if (instance == null)
        {
            #pragma warning disable 618, 612
            instance = new global::com.weldanix.corgi.protocol.TournamentGroup();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            #pragma warning restore 618, 612
        }

        return instance;
    }

    /// <summary>
    /// Writes a TournamentGroupConfig: groupID as a varint when it is non-zero, then the two int32
    /// wager lists. Both lists are written unpacked, with one header for each element.
    /// </summary>
    private static void Write(global::com.weldanix.corgi.protocol.TournamentGroupConfig instance, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(global::com.weldanix.corgi.protocol.TournamentGroupConfig))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.TournamentGroupConfig), instance.GetType());
        var tmpvar = instance.groupID;
        // optional int32 groupID = 1
        if (tmpvar != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar, dest);
        }
        // For gameMoneyWagerConfig = [5, 10], the output is header(2, Variant), 5, header(2,
        // Variant), 10. A null or empty list writes nothing.
        var tmpvar0 = instance.gameMoneyWagerConfig;
        // repeated int32 gameMoneyWagerConfig = 2
        if (tmpvar0 != null)
        {
            global::System.Collections.Generic.List<int> list = tmpvar0;
            foreach (var subVal in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(subVal, dest);
            }
        }
        // realMoneyWagerConfig follows the same unpacked layout under field 3. The values are
        // plain varints, so negatives cost ten bytes each.
        var tmpvar1 = instance.realMoneyWagerConfig;
        // repeated int32 realMoneyWagerConfig = 3
        if (tmpvar1 != null)
        {
            global::System.Collections.Generic.List<int> list = tmpvar1;
            foreach (var subVal in list)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(subVal, dest);
            }
        }
    }

    /// <summary>
    /// Reads a TournamentGroupConfig. Each repeated int32 field accepts both protobuf layouts: one
    /// value per header, or a single packed block.
    /// </summary>
    private static global::com.weldanix.corgi.protocol.TournamentGroupConfig Read(global::com.weldanix.corgi.protocol.TournamentGroupConfig instance, global::ProtoBuf.ProtoReader source)
    {
        int key;
        while ((key = source.ReadFieldHeader()) > 0)
        {
            switch (key)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            #pragma warning disable 618, 612
                            instance = new global::com.weldanix.corgi.protocol.TournamentGroupConfig();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            #pragma warning restore 618, 612
                        }
                        instance.groupID = source.ReadInt32();
                    }
                    break;
                case 2:
                    {
                        if (instance == null)
                        {
                            #pragma warning disable 618, 612
                            instance = new global::com.weldanix.corgi.protocol.TournamentGroupConfig();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            #pragma warning restore 618, 612
                        }
                        // Values are appended to the instance's current list, or to a new empty
                        // list when it is null.
                        var field0 = instance.gameMoneyWagerConfig;
                        if (field0 == null) field0 = new global::System.Collections.Generic.List<int>();
                        // A length-delimited wire type on a repeated int32 means a packed block.
                        // Any other wire type means single values, each with its own header.
                        if (source.WireType != global::ProtoBuf.WireType.String)
                        {
                            // Unpacked path: a value is read, then the next header is consumed
                            // only if it is field 2 again. For example, header 2, 5, header 2, 10
                            // adds 5 and then 10 in one pass.
                            var field = source.FieldNumber;
                            do
                            {
                                field0.Add(source.ReadInt32());
                            } while (source.TryReadFieldHeader(field));
                        }
                        else
                        {
                            // Packed path: the length prefix bounds the block, and HasSubValue
                            // stays true while bytes remain. For example, a packed [5, 10] is
                            // length 2 followed by 5 and 10, and it adds both.
                            var token0 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                                field0.Add(source.ReadInt32());
                            global::ProtoBuf.ProtoReader.EndSubItem(token0, source);
                        }
                    }
                    break;
                case 3:
                    {
                        if (instance == null)
                        {
                            #pragma warning disable 618, 612
                            instance = new global::com.weldanix.corgi.protocol.TournamentGroupConfig();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            #pragma warning restore 618, 612
                        }
                        // Field 3 gets the same handling as field 2, accepting both layouts into
                        // the realMoneyWagerConfig list, or a new list when that one is null.
                        var field1 = instance.realMoneyWagerConfig;
                        if (field1 == null) field1 = new global::System.Collections.Generic.List<int>();
                        // This check picks between the packed and unpacked paths for field 3,
                        // exactly as for field 2.
                        if (source.WireType != global::ProtoBuf.WireType.String)
                        {
                            var field = source.FieldNumber;
                            do
                            {
                                field1.Add(source.ReadInt32());
                            } while (source.TryReadFieldHeader(field));
                        }
                        else
                        {
                            // token1 bounds the packed field-3 block. EndSubItem restores the
                            // outer limit once HasSubValue reports no remaining bytes.
                            var token1 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                                field1.Add(source.ReadInt32());
                            global::ProtoBuf.ProtoReader.EndSubItem(token1, source);
                        }
                    }
                    break;
                // Unknown fields are skipped. The lazy creation still runs, so the method returns
                // an object.
                default:
                    {
                        if (instance == null)
                        {
                            #pragma warning disable 618, 612
                            instance = new global::com.weldanix.corgi.protocol.TournamentGroupConfig();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            #pragma warning restore 618, 612
                        }
                        source.SkipField();
                    }
                    break;
            }
        }

        // With no fields at all, a default TournamentGroupConfig is returned rather than null.
        if (instance == null)
        {
            #pragma warning disable 618, 612
            instance = new global::com.weldanix.corgi.protocol.TournamentGroupConfig();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            #pragma warning restore 618, 612
        }

        return instance;
    }

    /// <summary>
    /// Writes a DungeonRewardItem: itemID as a plain varint and itemDurationTime zigzag encoded.
    /// Each is omitted when zero.
    /// </summary>
    private static void Write(global::com.weldanix.corgi.protocol.DungeonRewardItem instance, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(global::com.weldanix.corgi.protocol.DungeonRewardItem))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.DungeonRewardItem), instance.GetType());
        var tmpvar = instance.itemID;
        // optional int32 itemID = 1
        if (tmpvar != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar, dest);
        }
        // A duration of 0L is not written. Any other value, negative included, goes out zigzag
        // encoded, so -1 takes one byte.
        var tmpvar0 = instance.itemDurationTime;
        // optional sint64 itemDurationTime = 2
        if (tmpvar0 != default(long))
        {
            // The SignedVariant header here must match the Hint in Read's case 2.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(tmpvar0, dest);
        }
    }

    /// <summary>
    /// Reads a DungeonRewardItem. Repeated numbers overwrite earlier values, and unknown numbers
    /// are skipped.
    /// </summary>
    private static global::com.weldanix.corgi.protocol.DungeonRewardItem Read(global::com.weldanix.corgi.protocol.DungeonRewardItem instance, global::ProtoBuf.ProtoReader source)
    {
        int key;
        while ((key = source.ReadFieldHeader()) > 0)
        {
            switch (key)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            #pragma warning disable 618, 612
                            instance = new global::com.weldanix.corgi.protocol.DungeonRewardItem();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            #pragma warning restore 618, 612
                        }
                        // The itemID varint is read straight into the instance.
                        instance.itemID = source.ReadInt32();
                    }
                    break;
                case 2:
                    {
                        if (instance == null)
                        {
                            #pragma warning disable 618, 612
                            instance = new global::com.weldanix.corgi.protocol.DungeonRewardItem();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            #pragma warning restore 618, 612
                        }
                        var obj0 = instance;
                        // This hint lets ReadInt64 undo the zigzag encoding used by Write. For
                        // example, a stored 2 becomes 1 and a stored 1 becomes -1.
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        obj0.itemDurationTime = source.ReadInt64();
                    }
                    break;
                default:
                    {
                        if (instance == null)
                        {
                            #pragma warning disable 618, 612
                            instance = new global::com.weldanix.corgi.protocol.DungeonRewardItem();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            #pragma warning restore 618, 612
                        }
                        source.SkipField();
                    }
                    break;
            }
        }

        // An empty message gives a default DungeonRewardItem rather than null.
        if (instance == null)
        {
            #pragma warning disable 618, 612
            instance = new global::com.weldanix.corgi.protocol.DungeonRewardItem();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            #pragma warning restore 618, 612
        }

        return instance;
    }

    /// <summary>
    /// Writes a CombatCostConsumable. Both of its fields are written unconditionally, unlike the
    /// other Write methods here, which omit default values.
    /// </summary>
    private static void Write(global::com.weldanix.corgi.protocol.CombatCostConsumable instance, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(global::com.weldanix.corgi.protocol.CombatCostConsumable))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.CombatCostConsumable), instance.GetType());
        // consumableID is written even when it is 0, so the bytes always contain field 1.
        var tmpvar = instance.consumableID;
        // required int32 consumableID = 1
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar, dest);
        }
        // count is written even when it is 0. A zero count still costs two bytes: a header and a
        // single 0 byte.
        var tmpvar0 = instance.count;
        // required int32 count = 2
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar0, dest);
        }
    }

    /// <summary>
    /// Reads a CombatCostConsumable. Both fields are plain varints, and later occurrences overwrite
    /// earlier ones.
    /// </summary>
    private static global::com.weldanix.corgi.protocol.CombatCostConsumable Read(global::com.weldanix.corgi.protocol.CombatCostConsumable instance, global::ProtoBuf.ProtoReader source)
    {
        int key;
        while ((key = source.ReadFieldHeader()) > 0)
        {
            switch (key)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            #pragma warning disable 618, 612
                            instance = new global::com.weldanix.corgi.protocol.CombatCostConsumable();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            #pragma warning restore 618, 612
                        }
                        // The field-1 varint is assigned to consumableID.
                        instance.consumableID = source.ReadInt32();
                    }
                    break;
                case 2:
                    {
                        if (instance == null)
                        {
                            #pragma warning disable 618, 612
                            instance = new global::com.weldanix.corgi.protocol.CombatCostConsumable();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            #pragma warning restore 618, 612
                        }
                        // The field-2 varint is assigned to count. Negative values arrive as
                        // ten-byte varints and decode back to the same int32.
                        instance.count = source.ReadInt32();
                    }
                    break;
                // Other field numbers are skipped, so the method only ever sets consumableID and
                // count.
                default:
                    {
                        if (instance == null)
                        {
                            #pragma warning disable 618, 612
                            instance = new global::com.weldanix.corgi.protocol.CombatCostConsumable();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            #pragma warning restore 618, 612
                        }
                        source.SkipField();
                    }
                    break;
            }
        }

        // A message with no fields still yields an instance here.
        if (instance == null)
        {
            #pragma warning disable 618, 612
            instance = new global::com.weldanix.corgi.protocol.CombatCostConsumable();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            #pragma warning restore 618, 612
        }

        return instance;
    }

    /// <summary>
    /// Writes SkillUpgradeConfig's five int32 fields as plain varints in field order 1 to 5. Each
    /// one is omitted when it is zero.
    /// </summary>
    private static void Write(global::com.weldanix.corgi.protocol.SkillUpgradeConfig instance, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(global::com.weldanix.corgi.protocol.SkillUpgradeConfig))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.SkillUpgradeConfig), instance.GetType());
        // A level of 0 produces no bytes.
        var tmpvar = instance.level;
        // optional int32 level = 1
        if (tmpvar != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar, dest);
        }
        var tmpvar0 = instance.currencyType;
        // optional int32 currencyType = 2
        if (tmpvar0 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar0, dest);
        }
        // StartCost, Step and CostStepAdd are written under fields 3, 4 and 5 using the same
        // omit-when-zero rule.
        var tmpvar1 = instance.StartCost;
        // optional int32 StartCost = 3
        if (tmpvar1 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar1, dest);
        }
        var tmpvar2 = instance.Step;
        // optional int32 Step = 4
        if (tmpvar2 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar2, dest);
        }
        var tmpvar3 = instance.CostStepAdd;
        // optional int32 CostStepAdd = 5
        if (tmpvar3 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar3, dest);
        }
    }

    /// <summary>
    /// Reads a SkillUpgradeConfig. Each of the five cases assigns one int32 varint, and fields
    /// missing from the data leave the target's existing values in place.
    /// </summary>
    private static global::com.weldanix.corgi.protocol.SkillUpgradeConfig Read(global::com.weldanix.corgi.protocol.SkillUpgradeConfig instance, global::ProtoBuf.ProtoReader source)
    {
        int key;
        while ((key = source.ReadFieldHeader()) > 0)
        {
            switch (key)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            #pragma warning disable 618, 612
                            instance = new global::com.weldanix.corgi.protocol.SkillUpgradeConfig();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            #pragma warning restore 618, 612
                        }
                        // Field 1 sets level, and a repeated field 1 overwrites it.
                        instance.level = source.ReadInt32();
                    }
                    break;
                case 2:
                    {
                        if (instance == null)
                        {
                            #pragma warning disable 618, 612
                            instance = new global::com.weldanix.corgi.protocol.SkillUpgradeConfig();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            #pragma warning restore 618, 612
                        }
                        // currencyType is stored as the raw int32 read from the wire.
                        instance.currencyType = source.ReadInt32();
                    }
                    break;
                case 3:
                    {
                        if (instance == null)
                        {
                            #pragma warning disable 618, 612
                            instance = new global::com.weldanix.corgi.protocol.SkillUpgradeConfig();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            #pragma warning restore 618, 612
                        }
                        // Field 3 sets StartCost.
                        instance.StartCost = source.ReadInt32();
                    }
                    break;
                case 4:
                    {
                        if (instance == null)
                        {
                            #pragma warning disable 618, 612
                            instance = new global::com.weldanix.corgi.protocol.SkillUpgradeConfig();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            #pragma warning restore 618, 612
                        }
                        // Field 4 sets Step.
                        instance.Step = source.ReadInt32();
                    }
                    break;
                case 5:
                    {
                        if (instance == null)
                        {
                            #pragma warning disable 618, 612
                            instance = new global::com.weldanix.corgi.protocol.SkillUpgradeConfig();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            #pragma warning restore 618, 612
                        }
                        // Field 5 sets CostStepAdd.
                        instance.CostStepAdd = source.ReadInt32();
                    }
                    break;
                default:
                    {
                        if (instance == null)
                        {
                            #pragma warning disable 618, 612
                            instance = new global::com.weldanix.corgi.protocol.SkillUpgradeConfig();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            #pragma warning restore 618, 612
                        }
                        source.SkipField();
                    }
                    break;
            }
        }

        // An empty message yields a default SkillUpgradeConfig rather than null.
        if (instance == null)
        {
            #pragma warning disable 618, 612
            instance = new global::com.weldanix.corgi.protocol.SkillUpgradeConfig();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            #pragma warning restore 618, 612
        }

        return instance;
    }

    /// <summary>
    /// Writes a GuildApplicantUnit: the nested miniSocialUnit as a length-delimited sub-message
    /// when it is non-null, then time as a zigzag varint when it is non-zero.
    /// </summary>
    private static void Write(global::com.weldanix.corgi.protocol.GuildApplicantUnit instance, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(global::com.weldanix.corgi.protocol.GuildApplicantUnit))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.GuildApplicantUnit), instance.GetType());
        var tmpvar = instance.miniSocialUnit;
        // optional MiniSocialUnit miniSocialUnit = 1
        if (tmpvar != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            // The token from StartSubItem must be handed to EndSubItem after the nested Write, so
            // the length prefix is completed around exactly the bytes of the nested unit.
            var token0 = global::ProtoBuf.ProtoWriter.StartSubItem(tmpvar, dest);
            Write(tmpvar, dest);
            global::ProtoBuf.ProtoWriter.EndSubItem(token0, dest);
        }
        var tmpvar0 = instance.time;
        // optional sint64 time = 2
        if (tmpvar0 != default(long))
        {
            // time is zigzag encoded, so the Hint in Read's case 2 is needed to read it back.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.SignedVariant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt64(tmpvar0, dest);
        }
    }

    /// <summary>
    /// Reads a GuildApplicantUnit. Field 1 is a nested message bounded by its length prefix, field
    /// 2 is a zigzag int64, and unknown numbers are skipped.
    /// </summary>
    private static global::com.weldanix.corgi.protocol.GuildApplicantUnit Read(global::com.weldanix.corgi.protocol.GuildApplicantUnit instance, global::ProtoBuf.ProtoReader source)
    {
        int key;
        while ((key = source.ReadFieldHeader()) > 0)
        {
            switch (key)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            #pragma warning disable 618, 612
                            instance = new global::com.weldanix.corgi.protocol.GuildApplicantUnit();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            #pragma warning restore 618, 612
                        }
                        var obj0 = instance;
                        // The current miniSocialUnit is passed to the nested Read instead of
                        // default, unlike the list entries elsewhere in this class.
                        var field = instance.miniSocialUnit;
                        // StartSubItem limits the nested Read to the length prefix of field 1, so
                        // the nested loop stops at the sub-message's end and does not continue
                        // into this message's fields.
                        var token0 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        #pragma warning disable 618, 612
                        field = Read(field, source);
                        #pragma warning restore 618, 612
                        global::ProtoBuf.ProtoReader.EndSubItem(token0, source);
                        // Only a non-null result replaces miniSocialUnit.
                        if (field != null) obj0.miniSocialUnit = field;
                    }
                    break;
                case 2:
                    {
                        if (instance == null)
                        {
                            #pragma warning disable 618, 612
                            instance = new global::com.weldanix.corgi.protocol.GuildApplicantUnit();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            #pragma warning restore 618, 612
                        }
                        var obj1 = instance;
                        // The hint switches ReadInt64 to zigzag decoding to match Write.
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        obj1.time = source.ReadInt64();
                    }
                    break;
                default:
                    {
                        if (instance == null)
                        {
                            #pragma warning disable 618, 612
                            instance = new global::com.weldanix.corgi.protocol.GuildApplicantUnit();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            #pragma warning restore 618, 612
                        }
                        source.SkipField();
                    }
                    break;
            }
        }

        // An empty message yields a new GuildApplicantUnit rather than null.
        if (instance == null)
        {
            #pragma warning disable 618, 612
            instance = new global::com.weldanix.corgi.protocol.GuildApplicantUnit();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            #pragma warning restore 618, 612
        }

        return instance;
    }

    /// <summary>
    /// Writes one WeaponLevelData entry: weaponGuid as raw bytes, then level and experience as
    /// plain varints. Each is omitted when null or zero.
    /// </summary>
    private static void Write(global::com.weldanix.corgi.protocol.WeaponLevelup.WeaponLevelData instance, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object)instance.GetType() != (object)typeof(global::com.weldanix.corgi.protocol.WeaponLevelup.WeaponLevelData))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.WeaponLevelup.WeaponLevelData), instance.GetType());
        // Any non-null array is written, even a zero-length one, which produces a header followed
        // by a length of 0.
        var tmpvar = instance.weaponGuid;
        // optional bytes weaponGuid = 1
        if (tmpvar != null)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            // WriteBytes emits the length prefix and the raw bytes unchanged.
            global::ProtoBuf.ProtoWriter.WriteBytes(tmpvar, dest);
        }
        // level and experience each take the omit-when-zero rule, under fields 2 and 3.
        var tmpvar0 = instance.level;
        // optional int32 level = 2
        if (tmpvar0 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar0, dest);
        }
        var tmpvar1 = instance.experience;
        // optional int32 experience = 3
        if (tmpvar1 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmpvar1, dest);
        }
    }

    /// <summary>
    /// Reads one WeaponLevelData. WeaponLevelup's Read calls it for each list entry inside a
    /// bounded sub-item, so the loop here ends at that entry's boundary.
    /// </summary>
    private static global::com.weldanix.corgi.protocol.WeaponLevelup.WeaponLevelData Read(global::com.weldanix.corgi.protocol.WeaponLevelup.WeaponLevelData instance, global::ProtoBuf.ProtoReader source)
    {
        int key;
        while ((key = source.ReadFieldHeader()) > 0)
        {
            switch (key)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            #pragma warning disable 618, 612
                            instance = new global::com.weldanix.corgi.protocol.WeaponLevelup.WeaponLevelData();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            #pragma warning restore 618, 612
                        }
                        var obj0 = instance;
                        // AppendBytes receives the current weaponGuid and adds the newly read
                        // bytes after it. A field 1 that appears twice is therefore concatenated
                        // rather than replaced.
                        var value = global::ProtoBuf.ProtoReader.AppendBytes(instance.weaponGuid, source);
                        // Only a non-null result is stored as weaponGuid.
                        if (value != null) obj0.weaponGuid = value;
                    }
                    break;
                case 2:
                    {
                        if (instance == null)
                        {
                            #pragma warning disable 618, 612
                            instance = new global::com.weldanix.corgi.protocol.WeaponLevelup.WeaponLevelData();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            #pragma warning restore 618, 612
                        }
                        // Field 2 sets level, and the last occurrence wins.
                        instance.level = source.ReadInt32();
                    }
                    break;
                case 3:
                    {
                        if (instance == null)
                        {
                            #pragma warning disable 618, 612
                            instance = new global::com.weldanix.corgi.protocol.WeaponLevelup.WeaponLevelData();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            #pragma warning restore 618, 612
                        }
                        // Field 3 sets experience, and the last occurrence wins.
                        instance.experience = source.ReadInt32();
                    }
                    break;
                default:
                    {
                        if (instance == null)
                        {
                            #pragma warning disable 618, 612
                            instance = new global::com.weldanix.corgi.protocol.WeaponLevelup.WeaponLevelData();
                            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
                            #pragma warning restore 618, 612
                        }
                        source.SkipField();
                    }
                    break;
            }
        }

        // An empty entry on the wire still yields a WeaponLevelData object rather than null.
        if (instance == null)
        {
            #pragma warning disable 618, 612
            instance = new global::com.weldanix.corgi.protocol.WeaponLevelup.WeaponLevelData();
            global::ProtoBuf.ProtoReader.NoteObject(instance, source);
            #pragma warning restore 618, 612
        }

        return instance;
    }
}
