public sealed partial class MyProtobufSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Serializes one AvatarState into the current message of dest as protobuf fields 1 to 3. It
    /// writes only fields that differ from zero, so an all-zero state produces no bytes at all and
    /// reads back as a freshly constructed AvatarState. The instance must not be null, because the
    /// GetType call below would throw before any field is written.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.AvatarState instance, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact AvatarState type is accepted. A derived instance makes
        // ThrowUnexpectedSubtype throw, so a subclass is not silently written with only its base
        // fields.
        if ((instance.GetType() != typeof(com.weldanix.corgi.protocol.AvatarState)))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.AvatarState), instance.GetType());
        }
        // num1 is reused for every Int32 field in this method. Each value is read once from the
        // instance and checked against zero, so a zero field is left off the wire and the reader
        // keeps its default.
        int num1 = instance.stateID;
        if ((num1 != 0))
        {
            // The header packs the field number and wire type as (field << 3) | 0. For stateID = 5
            // the bytes are 0x08 then 0x05. A negative Int32 written as a plain variant is
            // sign-extended and takes ten bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
        }
        num1 = instance.stateType;
        if ((num1 != 0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
        }
        // remainingEffect is the only 64-bit field here. It is tested against 0L separately from
        // the Int32 fields above.
        long num2 = instance.remainingEffect;
        if ((num2 != 0L))
        {
            // SignedVariant zigzag-encodes the value, so small negative numbers stay short. For
            // example, -3 maps to 5 and is written as 0x18 0x05 (header (3 << 3) | 0 = 24). The
            // reader must apply the same encoding through Hint, as the Read overload does for
            // field 3.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.SignedVariant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(num2, dest);
        }
    }

    /// <summary>
    /// Deserializes an AvatarState from source, merging into value when the caller passes an
    /// existing object. When value is null, a new object is created on the first field seen. The
    /// loop runs until ReadFieldHeader returns 0, which marks the end of the message or of the
    /// enclosing sub-item. The method never returns null.
    /// </summary>
    private static com.weldanix.corgi.protocol.AvatarState Read(com.weldanix.corgi.protocol.AvatarState value, ProtoBuf.ProtoReader source)
    {
        int num;
        // Fields may arrive in any order and may repeat. Each case assigns directly, so for a
        // repeated scalar field the last occurrence wins.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        // Creation is lazy and repeated in every case. Whichever field comes first
                        // creates the object, and later cases find value already set and skip this
                        // block.
                        if ((value == null))
                        {
                            com.weldanix.corgi.protocol.AvatarState local = new com.weldanix.corgi.protocol.AvatarState();
                            // NoteObject registers the new object with the reader before any field
                            // is assigned to it. This registration happens in the same place in
                            // every branch.
                            ProtoBuf.ProtoReader.NoteObject(local, source);
                            value = local;
                        }
                        // ReadInt32 decodes a plain variant, matching the Variant wire type used
                        // for field 1 in the Write overload.
                        value.stateID = source.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if ((value == null))
                        {
                            com.weldanix.corgi.protocol.AvatarState local = new com.weldanix.corgi.protocol.AvatarState();
                            ProtoBuf.ProtoReader.NoteObject(local, source);
                            value = local;
                        }
                        value.stateType = source.ReadInt32();
                        break;
                    }
                case 3:
                    {
                        if ((value == null))
                        {
                            com.weldanix.corgi.protocol.AvatarState local = new com.weldanix.corgi.protocol.AvatarState();
                            ProtoBuf.ProtoReader.NoteObject(local, source);
                            value = local;
                        }
                        com.weldanix.corgi.protocol.AvatarState target = value;
                        // Hint tells the reader that the next 64-bit read uses zigzag decoding.
                        // Without it, a value written as -3 (wire value 5) would come back as 5.
                        source.Hint(ProtoBuf.WireType.SignedVariant);
                        target.remainingEffect = source.ReadInt64();
                        break;
                    }
                default:
                    {
                        if ((value == null))
                        {
                            com.weldanix.corgi.protocol.AvatarState local = new com.weldanix.corgi.protocol.AvatarState();
                            ProtoBuf.ProtoReader.NoteObject(local, source);
                            value = local;
                        }
                        // Unknown field numbers are skipped rather than rejected. This lets data
                        // carrying extra fields still load, with those fields dropped.
                        source.SkipField();
                        break;
                    }
            }
        }
        // Reached when the stream had no fields at all, for example when every field was zero at
        // write time. An empty object is created here, so callers always receive a non-null
        // AvatarState.
        if ((value == null))
        {
            com.weldanix.corgi.protocol.AvatarState local = new com.weldanix.corgi.protocol.AvatarState();
            ProtoBuf.ProtoReader.NoteObject(local, source);
            value = local;
        }
        return value;
    }

    /// <summary>
    /// Serializes a SocialUnit as protobuf fields 1 to 17. Ints use Variant, the two longs use
    /// zigzag SignedVariant, strings and weapons are length-delimited, and zero, null or empty
    /// values are omitted. Field numbers are written in ascending order, but the Read overload does
    /// not depend on that order.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.SocialUnit instance, ProtoBuf.ProtoWriter dest)
    {
        if ((instance.GetType() != typeof(com.weldanix.corgi.protocol.SocialUnit)))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.SocialUnit), instance.GetType());
        }
        int num1 = instance.gameAccountID;
        if ((num1 != 0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
        }
        System.String str1 = instance.kodName;
        // Both null and empty strings are skipped. After a round trip, an empty kodName therefore
        // comes back with whatever value a new SocialUnit's constructor gives it, not necessarily
        // an empty string.
        if ((str1 != null) && (str1 != ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(str1, dest);
        }
        num1 = instance.kodIconID;
        if ((num1 != 0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
        }
        str1 = instance.thirdPartyName;
        if ((str1 != null) && (str1 != ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(str1, dest);
        }
        str1 = instance.thirdPartyIcon;
        if ((str1 != null) && (str1 != ""))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(str1, dest);
        }
        // battlePower and thirdPartyAccount are the 64-bit fields of SocialUnit. Both are written
        // zigzag-encoded and must be read with the SignedVariant hint.
        long num2 = instance.battlePower;
        if ((num2 != 0L))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.SignedVariant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(num2, dest);
        }
        num1 = instance.level;
        if ((num1 != 0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
        }
        // weapons is written as a repeated, unpacked field. Each element gets its own field-8
        // header, so three weapons produce three separate length-delimited records. A null list
        // writes nothing, and so does an empty one.
        System.Collections.Generic.List<com.weldanix.corgi.protocol.Weapon> weapons = instance.weapons;
        if ((weapons != null))
        {
            foreach (com.weldanix.corgi.protocol.Weapon weapon in weapons)
            {
                // The header for field 8 with the String (length-delimited) wire type is (8 << 3)
                // | 2 = 0x42.
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
                // StartSubItem opens a length-delimited region for this weapon, and EndSubItem
                // closes it with the matching token. The calls must stay paired and nested in this
                // order, or the length prefix will not match the bytes written.
                ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoWriter.StartSubItem(weapon, dest);
                // This resolves to the Weapon overload of Write in this partial class, which
                // writes the weapon's own fields inside the sub-item.
                Write(weapon, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token1, dest);
            }
        }
        num1 = instance.winCount;
        if ((num1 != 0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
        }
        num1 = instance.accountType;
        if ((num1 != 0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
        }
        num1 = instance.avatarType;
        if ((num1 != 0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
        }
        num2 = instance.thirdPartyAccount;
        if ((num2 != 0L))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.SignedVariant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(num2, dest);
        }
        num1 = instance.combatCount;
        if ((num1 != 0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
        }
        num1 = instance.followerCount;
        if ((num1 != 0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
        }
        num1 = instance.titleID;
        if ((num1 != 0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
        }
        num1 = instance.dungeonID;
        if ((num1 != 0))
        {
            // From field 16 upward, the header no longer fits in one byte. For example, (16 << 3)
            // | 0 = 128 is written as 0x80 0x01, and field 17 as 0x88 0x01.
            ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
        }
        num1 = instance.pveLevel;
        if ((num1 != 0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
        }
    }

    /// <summary>
    /// Deserializes a SocialUnit, merging into value when one is passed in and creating it lazily
    /// otherwise. It uses the same field numbers and wire types as the Write overload. Unknown
    /// fields are skipped, and an empty message still yields a new, non-null object.
    /// </summary>
    private static com.weldanix.corgi.protocol.SocialUnit Read(com.weldanix.corgi.protocol.SocialUnit value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if ((value == null))
                        {
                            com.weldanix.corgi.protocol.SocialUnit local = new com.weldanix.corgi.protocol.SocialUnit();
                            ProtoBuf.ProtoReader.NoteObject(local, source);
                            value = local;
                        }
                        value.gameAccountID = source.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if ((value == null))
                        {
                            com.weldanix.corgi.protocol.SocialUnit local = new com.weldanix.corgi.protocol.SocialUnit();
                            ProtoBuf.ProtoReader.NoteObject(local, source);
                            value = local;
                        }
                        com.weldanix.corgi.protocol.SocialUnit target = value;
                        // A string is assigned only when ReadString returns non-null. A null
                        // result leaves the field's previous or default value untouched.
                        System.String str1 = source.ReadString();
                        if ((str1 != null))
                        {
                            target.kodName = str1;
                        }
                        break;
                    }
                case 3:
                    {
                        if ((value == null))
                        {
                            com.weldanix.corgi.protocol.SocialUnit local = new com.weldanix.corgi.protocol.SocialUnit();
                            ProtoBuf.ProtoReader.NoteObject(local, source);
                            value = local;
                        }
                        value.kodIconID = source.ReadInt32();
                        break;
                    }
                case 4:
                    {
                        if ((value == null))
                        {
                            com.weldanix.corgi.protocol.SocialUnit local = new com.weldanix.corgi.protocol.SocialUnit();
                            ProtoBuf.ProtoReader.NoteObject(local, source);
                            value = local;
                        }
                        com.weldanix.corgi.protocol.SocialUnit target = value;
                        System.String str1 = source.ReadString();
                        if ((str1 != null))
                        {
                            target.thirdPartyName = str1;
                        }
                        break;
                    }
                case 5:
                    {
                        if ((value == null))
                        {
                            com.weldanix.corgi.protocol.SocialUnit local = new com.weldanix.corgi.protocol.SocialUnit();
                            ProtoBuf.ProtoReader.NoteObject(local, source);
                            value = local;
                        }
                        com.weldanix.corgi.protocol.SocialUnit target = value;
                        System.String str1 = source.ReadString();
                        if ((str1 != null))
                        {
                            target.thirdPartyIcon = str1;
                        }
                        break;
                    }
                case 6:
                    {
                        if ((value == null))
                        {
                            com.weldanix.corgi.protocol.SocialUnit local = new com.weldanix.corgi.protocol.SocialUnit();
                            ProtoBuf.ProtoReader.NoteObject(local, source);
                            value = local;
                        }
                        com.weldanix.corgi.protocol.SocialUnit target = value;
                        // The zigzag hint pairs with SignedVariant in the Write overload for field
                        // 6. Dropping it would turn negative powers into large positive numbers.
                        source.Hint(ProtoBuf.WireType.SignedVariant);
                        target.battlePower = source.ReadInt64();
                        break;
                    }
                case 7:
                    {
                        if ((value == null))
                        {
                            com.weldanix.corgi.protocol.SocialUnit local = new com.weldanix.corgi.protocol.SocialUnit();
                            ProtoBuf.ProtoReader.NoteObject(local, source);
                            value = local;
                        }
                        value.level = source.ReadInt32();
                        break;
                    }
                case 8:
                    {
                        if ((value == null))
                        {
                            com.weldanix.corgi.protocol.SocialUnit local = new com.weldanix.corgi.protocol.SocialUnit();
                            ProtoBuf.ProtoReader.NoteObject(local, source);
                            value = local;
                        }
                        // list1 starts from the object's current weapons when present. A null list
                        // is replaced with a new empty one before items are added.
                        System.Collections.Generic.List<com.weldanix.corgi.protocol.Weapon> list1 = value.weapons;
                        if ((list1 == null))
                        {
                            list1 = new System.Collections.Generic.List<com.weldanix.corgi.protocol.Weapon>();
                        }
                        // The current field number (8) is captured so that the loop below only
                        // continues while the next header has that same number.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            // Each weapon is length-delimited. StartSubItem bounds the reader to
                            // that length so the nested Read stops at the weapon's end, and
                            // EndSubItem then returns to the outer message.
                            ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoReader.StartSubItem(source);
                            // Passing null makes the Weapon overload build a fresh object for
                            // every element, rather than merging consecutive elements into one
                            // instance.
                            com.weldanix.corgi.protocol.Weapon weapon = Read((com.weldanix.corgi.protocol.Weapon)null, source);
                            ProtoBuf.ProtoReader.EndSubItem(token1, source);
                            list1.Add(weapon);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                case 9:
                    {
                        if ((value == null))
                        {
                            com.weldanix.corgi.protocol.SocialUnit local = new com.weldanix.corgi.protocol.SocialUnit();
                            ProtoBuf.ProtoReader.NoteObject(local, source);
                            value = local;
                        }
                        value.winCount = source.ReadInt32();
                        break;
                    }
                case 10:
                    {
                        if ((value == null))
                        {
                            com.weldanix.corgi.protocol.SocialUnit local = new com.weldanix.corgi.protocol.SocialUnit();
                            ProtoBuf.ProtoReader.NoteObject(local, source);
                            value = local;
                        }
                        value.accountType = source.ReadInt32();
                        break;
                    }
                case 11:
                    {
                        if ((value == null))
                        {
                            com.weldanix.corgi.protocol.SocialUnit local = new com.weldanix.corgi.protocol.SocialUnit();
                            ProtoBuf.ProtoReader.NoteObject(local, source);
                            value = local;
                        }
                        value.avatarType = source.ReadInt32();
                        break;
                    }
                case 12:
                    {
                        if ((value == null))
                        {
                            com.weldanix.corgi.protocol.SocialUnit local = new com.weldanix.corgi.protocol.SocialUnit();
                            ProtoBuf.ProtoReader.NoteObject(local, source);
                            value = local;
                        }
                        com.weldanix.corgi.protocol.SocialUnit target = value;
                        source.Hint(ProtoBuf.WireType.SignedVariant);
                        target.thirdPartyAccount = source.ReadInt64();
                        break;
                    }
                case 13:
                    {
                        if ((value == null))
                        {
                            com.weldanix.corgi.protocol.SocialUnit local = new com.weldanix.corgi.protocol.SocialUnit();
                            ProtoBuf.ProtoReader.NoteObject(local, source);
                            value = local;
                        }
                        value.combatCount = source.ReadInt32();
                        break;
                    }
                case 14:
                    {
                        if ((value == null))
                        {
                            com.weldanix.corgi.protocol.SocialUnit local = new com.weldanix.corgi.protocol.SocialUnit();
                            ProtoBuf.ProtoReader.NoteObject(local, source);
                            value = local;
                        }
                        value.followerCount = source.ReadInt32();
                        break;
                    }
                case 15:
                    {
                        if ((value == null))
                        {
                            com.weldanix.corgi.protocol.SocialUnit local = new com.weldanix.corgi.protocol.SocialUnit();
                            ProtoBuf.ProtoReader.NoteObject(local, source);
                            value = local;
                        }
                        value.titleID = source.ReadInt32();
                        break;
                    }
                case 16:
                    {
                        if ((value == null))
                        {
                            com.weldanix.corgi.protocol.SocialUnit local = new com.weldanix.corgi.protocol.SocialUnit();
                            ProtoBuf.ProtoReader.NoteObject(local, source);
                            value = local;
                        }
                        value.dungeonID = source.ReadInt32();
                        break;
                    }
                case 17:
                    {
                        if ((value == null))
                        {
                            com.weldanix.corgi.protocol.SocialUnit local = new com.weldanix.corgi.protocol.SocialUnit();
                            ProtoBuf.ProtoReader.NoteObject(local, source);
                            value = local;
                        }
                        value.pveLevel = source.ReadInt32();
                        break;
                    }
                default:
                    {
                        if ((value == null))
                        {
                            com.weldanix.corgi.protocol.SocialUnit local = new com.weldanix.corgi.protocol.SocialUnit();
                            ProtoBuf.ProtoReader.NoteObject(local, source);
                            value = local;
                        }
                        // A field number outside 1 to 17 is skipped according to its wire type,
                        // and parsing continues with the next header.
                        source.SkipField();
                        break;
                    }
            }
        }
        if ((value == null))
        {
            com.weldanix.corgi.protocol.SocialUnit local = new com.weldanix.corgi.protocol.SocialUnit();
            ProtoBuf.ProtoReader.NoteObject(local, source);
            value = local;
        }
        return value;
    }

    /// <summary>
    /// Serializes a MasterFollowerUnit. It writes the nested socialUnit as field 1, then fields 5
    /// to 8; the numbers 2 to 4 are not used. Zero scalars and a null socialUnit are omitted.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.MasterFollowerUnit instance, ProtoBuf.ProtoWriter dest)
    {
        if ((instance.GetType() != typeof(com.weldanix.corgi.protocol.MasterFollowerUnit)))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.MasterFollowerUnit), instance.GetType());
        }
        // The nested SocialUnit is written as a length-delimited sub-message using the SocialUnit
        // overload of Write. StartSubItem and EndSubItem must stay paired around that call.
        com.weldanix.corgi.protocol.SocialUnit socialUnit = instance.socialUnit;
        if ((socialUnit != null))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoWriter.StartSubItem(socialUnit, dest);
            Write(socialUnit, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token1, dest);
        }
        // num1 is shared by master and rewardInTurn, and num2 by the two 64-bit fields. Each is
        // checked against zero before it is written.
        System.Int32 num1 = instance.master;
        if ((num1 != 0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
        }
        System.Int64 num2 = instance.timeDuration;
        if ((num2 != 0L))
        {
            // timeDuration and protectTime are zigzag-encoded longs. The Read overload must hint
            // SignedVariant for fields 6 and 8 to decode them.
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.SignedVariant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(num2, dest);
        }
        num1 = instance.rewardInTurn;
        if ((num1 != 0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
        }
        num2 = instance.protectTime;
        if ((num2 != 0L))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.SignedVariant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(num2, dest);
        }
    }

    /// <summary>
    /// Deserializes a MasterFollowerUnit, creating it lazily or merging into a passed instance.
    /// Fields 1 and 5 to 8 are recognized, and everything else, including 2 to 4, is skipped. The
    /// method never returns null.
    /// </summary>
    private static com.weldanix.corgi.protocol.MasterFollowerUnit Read(com.weldanix.corgi.protocol.MasterFollowerUnit value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if ((value == null))
                        {
                            com.weldanix.corgi.protocol.MasterFollowerUnit local = new com.weldanix.corgi.protocol.MasterFollowerUnit();
                            ProtoBuf.ProtoReader.NoteObject(local, source);
                            value = local;
                        }
                        com.weldanix.corgi.protocol.MasterFollowerUnit target = value;
                        // The current socialUnit is passed into the nested Read so its fields are
                        // merged. If field 1 appears twice, the second occurrence updates the same
                        // SocialUnit instead of replacing it.
                        com.weldanix.corgi.protocol.SocialUnit existing = value.socialUnit;
                        // The sub-item token limits the nested read to field 1's length, so
                        // SocialUnit's loop ends at the end of that region and not at the end of
                        // the outer message.
                        ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoReader.StartSubItem(source);
                        com.weldanix.corgi.protocol.SocialUnit socialUnit = Read(existing, source);
                        ProtoBuf.ProtoReader.EndSubItem(token1, source);
                        // The SocialUnit Read overload always returns an object, so in practice
                        // this assigns either the merged existing instance or a newly built one.
                        if ((socialUnit != null))
                        {
                            target.socialUnit = socialUnit;
                        }
                        break;
                    }
                case 5:
                    {
                        if ((value == null))
                        {
                            com.weldanix.corgi.protocol.MasterFollowerUnit local = new com.weldanix.corgi.protocol.MasterFollowerUnit();
                            ProtoBuf.ProtoReader.NoteObject(local, source);
                            value = local;
                        }
                        // master is a plain Int32 variant, matching field 5 in the Write overload.
                        value.master = source.ReadInt32();
                        break;
                    }
                case 6:
                    {
                        if ((value == null))
                        {
                            com.weldanix.corgi.protocol.MasterFollowerUnit local = new com.weldanix.corgi.protocol.MasterFollowerUnit();
                            ProtoBuf.ProtoReader.NoteObject(local, source);
                            value = local;
                        }
                        com.weldanix.corgi.protocol.MasterFollowerUnit target = value;
                        source.Hint(ProtoBuf.WireType.SignedVariant);
                        // This long is read with the same zigzag hint as field 8 below. Each Hint
                        // applies only to the next read, which is why it is repeated before each
                        // 64-bit field.
                        target.timeDuration = source.ReadInt64();
                        break;
                    }
                case 7:
                    {
                        if ((value == null))
                        {
                            com.weldanix.corgi.protocol.MasterFollowerUnit local = new com.weldanix.corgi.protocol.MasterFollowerUnit();
                            ProtoBuf.ProtoReader.NoteObject(local, source);
                            value = local;
                        }
                        value.rewardInTurn = source.ReadInt32();
                        break;
                    }
                case 8:
                    {
                        if ((value == null))
                        {
                            com.weldanix.corgi.protocol.MasterFollowerUnit local = new com.weldanix.corgi.protocol.MasterFollowerUnit();
                            ProtoBuf.ProtoReader.NoteObject(local, source);
                            value = local;
                        }
                        com.weldanix.corgi.protocol.MasterFollowerUnit target = value;
                        source.Hint(ProtoBuf.WireType.SignedVariant);
                        target.protectTime = source.ReadInt64();
                        break;
                    }
                // This branch handles field numbers 2 to 4 as well as any other unknown number. It
                // still creates the object, so a message made only of unknown fields returns a
                // new, empty MasterFollowerUnit.
                default:
                    {
                        if ((value == null))
                        {
                            com.weldanix.corgi.protocol.MasterFollowerUnit local = new com.weldanix.corgi.protocol.MasterFollowerUnit();
                            ProtoBuf.ProtoReader.NoteObject(local, source);
                            value = local;
                        }
                        source.SkipField();
                        break;
                    }
            }
        }
        if ((value == null))
        {
            com.weldanix.corgi.protocol.MasterFollowerUnit local = new com.weldanix.corgi.protocol.MasterFollowerUnit();
            ProtoBuf.ProtoReader.NoteObject(local, source);
            value = local;
        }
        return value;
    }

    /// <summary>
    /// Serializes a FriendUnit, whose only field is the isSeekSaveHelp flag. The flag is written as
    /// field 1 only when it is true, so a false flag produces an empty message.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.FriendUnit instance, ProtoBuf.ProtoWriter dest)
    {
        if ((instance.GetType() != typeof(com.weldanix.corgi.protocol.FriendUnit)))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.FriendUnit), instance.GetType());
        }
        System.Boolean flag1 = instance.isSeekSaveHelp;
        if ((flag1 != false))
        {
            // A true Boolean is written as the two bytes 0x08 0x01: the header for field 1 with
            // the Variant wire type, followed by the value 1.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(flag1, dest);
        }
    }

    /// <summary>
    /// Deserializes a FriendUnit, reading field 1 as a Boolean and skipping anything else. When the
    /// flag is absent, the result is a new FriendUnit with its default flag value.
    /// </summary>
    private static com.weldanix.corgi.protocol.FriendUnit Read(com.weldanix.corgi.protocol.FriendUnit value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if ((value == null))
                        {
                            com.weldanix.corgi.protocol.FriendUnit local = new com.weldanix.corgi.protocol.FriendUnit();
                            ProtoBuf.ProtoReader.NoteObject(local, source);
                            value = local;
                        }
                        // ReadBoolean reads the variant written by WriteBoolean. If field 1
                        // repeats, the last occurrence decides the value.
                        value.isSeekSaveHelp = source.ReadBoolean();
                        break;
                    }
                default:
                    {
                        if ((value == null))
                        {
                            com.weldanix.corgi.protocol.FriendUnit local = new com.weldanix.corgi.protocol.FriendUnit();
                            ProtoBuf.ProtoReader.NoteObject(local, source);
                            value = local;
                        }
                        source.SkipField();
                        break;
                    }
            }
        }
        if ((value == null))
        {
            com.weldanix.corgi.protocol.FriendUnit local = new com.weldanix.corgi.protocol.FriendUnit();
            ProtoBuf.ProtoReader.NoteObject(local, source);
            value = local;
        }
        return value;
    }

    /// <summary>
    /// Serializes a CombatTimes as two Int32 variant fields: accountID as field 1 and times as
    /// field 2. Each is written only when non-zero, so a zero count is simply absent from the
    /// output.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.CombatTimes instance, ProtoBuf.ProtoWriter dest)
    {
        if ((instance.GetType() != typeof(com.weldanix.corgi.protocol.CombatTimes)))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.CombatTimes), instance.GetType());
        }
        System.Int32 num1 = instance.accountID;
        if ((num1 != 0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
        }
        num1 = instance.times;
        if ((num1 != 0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
        }
    }

    /// <summary>
    /// Deserializes a CombatTimes by assigning fields 1 and 2 and skipping any other field. As in
    /// the other Read overloads, the object is created on the first header or at the end, so the
    /// result is never null.
    /// </summary>
    private static com.weldanix.corgi.protocol.CombatTimes Read(com.weldanix.corgi.protocol.CombatTimes value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if ((value == null))
                        {
                            com.weldanix.corgi.protocol.CombatTimes local = new com.weldanix.corgi.protocol.CombatTimes();
                            ProtoBuf.ProtoReader.NoteObject(local, source);
                            value = local;
                        }
                        value.accountID = source.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if ((value == null))
                        {
                            com.weldanix.corgi.protocol.CombatTimes local = new com.weldanix.corgi.protocol.CombatTimes();
                            ProtoBuf.ProtoReader.NoteObject(local, source);
                            value = local;
                        }
                        value.times = source.ReadInt32();
                        break;
                    }
                default:
                    {
                        if ((value == null))
                        {
                            com.weldanix.corgi.protocol.CombatTimes local = new com.weldanix.corgi.protocol.CombatTimes();
                            ProtoBuf.ProtoReader.NoteObject(local, source);
                            value = local;
                        }
                        source.SkipField();
                        break;
                    }
            }
        }
        if ((value == null))
        {
            com.weldanix.corgi.protocol.CombatTimes local = new com.weldanix.corgi.protocol.CombatTimes();
            ProtoBuf.ProtoReader.NoteObject(local, source);
            value = local;
        }
        return value;
    }

    /// <summary>
    /// Serializes an AvatarStatistics pair, id as field 1 and value as field 2. Both are Int32
    /// variants and are omitted when zero.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.AvatarStatistics instance, ProtoBuf.ProtoWriter dest)
    {
        if ((instance.GetType() != typeof(com.weldanix.corgi.protocol.AvatarStatistics)))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.AvatarStatistics), instance.GetType());
        }
        System.Int32 num1 = instance.id;
        if ((num1 != 0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
        }
        // instance.value here is the object's field. It is unrelated to the parameter named value
        // in the Read overload below.
        num1 = instance.value;
        if ((num1 != 0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
        }
    }

    /// <summary>
    /// Deserializes an AvatarStatistics, merging into value when supplied. Note that value.value
    /// refers to the object's own field, while the bare value is the object being filled.
    /// </summary>
    private static com.weldanix.corgi.protocol.AvatarStatistics Read(com.weldanix.corgi.protocol.AvatarStatistics value, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if ((value == null))
                        {
                            com.weldanix.corgi.protocol.AvatarStatistics local = new com.weldanix.corgi.protocol.AvatarStatistics();
                            ProtoBuf.ProtoReader.NoteObject(local, source);
                            value = local;
                        }
                        value.id = source.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if ((value == null))
                        {
                            com.weldanix.corgi.protocol.AvatarStatistics local = new com.weldanix.corgi.protocol.AvatarStatistics();
                            ProtoBuf.ProtoReader.NoteObject(local, source);
                            value = local;
                        }
                        // This assigns field 2 into the object's value field. When field 2 is
                        // absent, the object keeps its previous or default value.
                        value.value = source.ReadInt32();
                        break;
                    }
                default:
                    {
                        if ((value == null))
                        {
                            com.weldanix.corgi.protocol.AvatarStatistics local = new com.weldanix.corgi.protocol.AvatarStatistics();
                            ProtoBuf.ProtoReader.NoteObject(local, source);
                            value = local;
                        }
                        // Unknown fields are skipped so that an AvatarStatistics record with extra
                        // fields still reads its id and value.
                        source.SkipField();
                        break;
                    }
            }
        }
        if ((value == null))
        {
            com.weldanix.corgi.protocol.AvatarStatistics local = new com.weldanix.corgi.protocol.AvatarStatistics();
            ProtoBuf.ProtoReader.NoteObject(local, source);
            value = local;
        }
        return value;
    }

    /// <summary>
    /// Serializes an AvatarGuild. It writes the nested guild as a length-delimited field 1, then
    /// six numeric fields: 2, 3 and 5 to 7 as Int32 variants, and 4 as a zigzag Int64. Zero values
    /// and a null guild are omitted.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.AvatarGuild instance, ProtoBuf.ProtoWriter dest)
    {
        if ((instance.GetType() != typeof(com.weldanix.corgi.protocol.AvatarGuild)))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.AvatarGuild), instance.GetType());
        }
        // The Guild is written through its own Write overload inside a sub-item. The StartSubItem
        // and EndSubItem calls must enclose exactly that nested write.
        com.weldanix.corgi.protocol.Guild guild = instance.guild;
        if ((guild != null))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoWriter.StartSubItem(guild, dest);
            Write(guild, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token1, dest);
        }
        System.Int32 num1 = instance.authorityID;
        if ((num1 != 0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
        }
        num1 = instance.contribution;
        if ((num1 != 0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
        }
        // totalContribution is the only 64-bit field in AvatarGuild. It uses SignedVariant, unlike
        // contribution, which is a plain Int32 variant.
        System.Int64 num2 = instance.totalContribution;
        if ((num2 != 0L))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.SignedVariant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(num2, dest);
        }
        num1 = instance.challengeBossTimes;
        if ((num1 != 0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
        }
        num1 = instance.bossRewardID;
        if ((num1 != 0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
        }
        // contributionItemCount is the last field written. Like the other Int32 fields, a zero
        // value leaves it off the wire entirely.
        num1 = instance.contributionItemCount;
        if ((num1 != 0))
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
        }
    }
}
