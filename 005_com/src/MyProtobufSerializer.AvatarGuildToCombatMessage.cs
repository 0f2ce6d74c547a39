/*
 * Reads and writes several protocol message types in protobuf wire format, as static Read/Write
 * overloads inside the partial MyProtobufSerializer type model. AvatarGuild is read only,
 * CombatMessage is written only, and AvatarProperty, WeaponAttribute, Friend and FollowerWorkInfo
 * are both read and written. The Read methods loop over field headers and route each field number
 * to a member. They merge into the object passed in and create one if needed. The Write methods
 * emit fields in ascending number order and skip zero, false, null or empty values. Nested
 * messages go through the overload for their type, wrapped in sub-item tokens that bound their
 * length-prefixed bytes.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class MyProtobufSerializer : TypeModel {
    /// <summary>
    /// Decodes an AvatarGuild from the reader's current message by routing each field header to a
    /// member. If obj is passed in, the data is merged into it, so fields missing from the data
    /// keep their current values. If obj is null, an instance is created when the first field
    /// arrives. The result is never null: a message with no fields still yields a new, empty
    /// instance at the end.
    /// </summary>
    private static com.weldanix.corgi.protocol.AvatarGuild Read(com.weldanix.corgi.protocol.AvatarGuild obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        // ReadFieldHeader returns the next field number, or 0 when the current message or sub-item
        // is used up, which ends the loop. Any positive number is routed below.
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                // Each branch repeats this lazy creation before touching obj, because obj may be
                // null on entry and the first field may have any number. NoteObject registers the
                // new instance with the reader before its fields are filled.
                if (obj == null)
                {
                    com.weldanix.corgi.protocol.AvatarGuild avatarGuild = new com.weldanix.corgi.protocol.AvatarGuild();
                    ProtoBuf.ProtoReader.NoteObject(avatarGuild, reader);
                    obj = avatarGuild;
                }
                com.weldanix.corgi.protocol.AvatarGuild target = obj;
                // The current guild is passed to the nested Read so it merges into that object
                // instead of replacing it. If field 1 appears twice, both parts end up in one
                // Guild.
                com.weldanix.corgi.protocol.Guild existing = obj.guild;
                // StartSubItem limits the reader to the nested message's length prefix, so the
                // nested Read loop stops at the end of the Guild. EndSubItem must then restore the
                // outer bounds. Without it, the fields after the Guild would be read from the
                // wrong position.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                com.weldanix.corgi.protocol.Guild guild = MyProtobufSerializer.Read(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                // The nested Read for Guild is not shown here, so a null result is guarded: the
                // existing guild is kept rather than overwritten with null.
                if (guild != null)
                {
                    target.guild = guild;
                }
            }
            else if (num == 2)
            {
                if (obj == null)
                {
                    com.weldanix.corgi.protocol.AvatarGuild avatarGuild2 = new com.weldanix.corgi.protocol.AvatarGuild();
                    ProtoBuf.ProtoReader.NoteObject(avatarGuild2, reader);
                    obj = avatarGuild2;
                }
                // ReadInt32 decodes a plain varint. If field 2 repeats, the later value overwrites
                // the earlier one, so the last occurrence wins.
                obj.authorityID = reader.ReadInt32();
            }
            else if (num == 3)
            {
                if (obj == null)
                {
                    com.weldanix.corgi.protocol.AvatarGuild avatarGuild3 = new com.weldanix.corgi.protocol.AvatarGuild();
                    ProtoBuf.ProtoReader.NoteObject(avatarGuild3, reader);
                    obj = avatarGuild3;
                }
                obj.contribution = reader.ReadInt32();
            }
            else if (num == 4)
            {
                if (obj == null)
                {
                    com.weldanix.corgi.protocol.AvatarGuild avatarGuild4 = new com.weldanix.corgi.protocol.AvatarGuild();
                    ProtoBuf.ProtoReader.NoteObject(avatarGuild4, reader);
                    obj = avatarGuild4;
                }
                com.weldanix.corgi.protocol.AvatarGuild target = obj;
                // Hint(SignedVariant) makes the reader undo zigzag encoding for this field. For
                // example, a raw varint of 5 becomes -3. Without the hint it would be taken as 5,
                // so the hint must match how the sender encoded field 4.
                reader.Hint(ProtoBuf.WireType.SignedVariant);
                target.totalContribution = reader.ReadInt64();
            }
            else if (num == 5)
            {
                if (obj == null)
                {
                    com.weldanix.corgi.protocol.AvatarGuild avatarGuild5 = new com.weldanix.corgi.protocol.AvatarGuild();
                    ProtoBuf.ProtoReader.NoteObject(avatarGuild5, reader);
                    obj = avatarGuild5;
                }
                obj.challengeBossTimes = reader.ReadInt32();
            }
            else if (num == 6)
            {
                if (obj == null)
                {
                    com.weldanix.corgi.protocol.AvatarGuild avatarGuild6 = new com.weldanix.corgi.protocol.AvatarGuild();
                    ProtoBuf.ProtoReader.NoteObject(avatarGuild6, reader);
                    obj = avatarGuild6;
                }
                obj.bossRewardID = reader.ReadInt32();
            }
            else if (num == 7)
            {
                if (obj == null)
                {
                    com.weldanix.corgi.protocol.AvatarGuild avatarGuild7 = new com.weldanix.corgi.protocol.AvatarGuild();
                    ProtoBuf.ProtoReader.NoteObject(avatarGuild7, reader);
                    obj = avatarGuild7;
                }
                obj.contributionItemCount = reader.ReadInt32();
            }
            else
            {
                // An unknown field number still creates obj first. A message holding only unknown
                // fields therefore yields an empty instance, not null.
                if (obj == null)
                {
                    com.weldanix.corgi.protocol.AvatarGuild avatarGuild8 = new com.weldanix.corgi.protocol.AvatarGuild();
                    ProtoBuf.ProtoReader.NoteObject(avatarGuild8, reader);
                    obj = avatarGuild8;
                }
                // SkipField consumes the whole unknown field, whatever its wire type, so the loop
                // stays in step with the fields that follow.
                reader.SkipField();
            }
        }
        // Reached only when the loop saw no field at all, for example a zero-length sub-message.
        // This is what keeps the return value non-null.
        if (obj == null)
        {
            com.weldanix.corgi.protocol.AvatarGuild avatarGuild9 = new com.weldanix.corgi.protocol.AvatarGuild();
            ProtoBuf.ProtoReader.NoteObject(avatarGuild9, reader);
            obj = avatarGuild9;
        }
        return obj;
    }
    /// <summary>
    /// Encodes an AvatarProperty as six int fields, numbered 1 to 6, each as a plain varint. A
    /// field is written only when its value is non-zero. A zero takes no bytes, and the matching
    /// Read leaves an absent field at the object's current value, which is the default for a new
    /// instance.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.AvatarProperty obj, ProtoBuf.ProtoWriter writer)
    {
        // obj must be non-null, because GetType is called on it. A subclass instance is refused
        // through ThrowUnexpectedSubtype, since only AvatarProperty's own members are written
        // here.
        if (obj.GetType() != typeof(com.weldanix.corgi.protocol.AvatarProperty))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.AvatarProperty), obj.GetType());
        }
        int num = obj.heavyWeaponProficient;
        if (num != 0)
        {
            // The header for field 1 with Variant wire type is the single byte (1<<3)|0 = 8,
            // followed by the value's varint. A value of 150 then takes two bytes. A negative
            // int32 is sign-extended and takes ten bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        int num2 = obj.lightWeaponProficient;
        if (num2 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
        }
        int num3 = obj.remoteWeaponProficient;
        if (num3 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
        }
        int num4 = obj.baseHeavyWeaponProficient;
        if (num4 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num4, writer);
        }
        int num5 = obj.baseLightWeaponProficient;
        if (num5 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num5, writer);
        }
        int num6 = obj.baseRemoteWeaponProficient;
        if (num6 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num6, writer);
        }
    }
    /// <summary>
    /// Decodes an AvatarProperty using the same field numbers Write uses (1 to 6), merging into obj
    /// when one is passed. Fields not present keep their current values. The result is never null,
    /// because the tail of the method creates an instance for an empty message.
    /// </summary>
    private static com.weldanix.corgi.protocol.AvatarProperty Read(com.weldanix.corgi.protocol.AvatarProperty obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (obj == null)
                {
                    com.weldanix.corgi.protocol.AvatarProperty avatarProperty = new com.weldanix.corgi.protocol.AvatarProperty();
                    ProtoBuf.ProtoReader.NoteObject(avatarProperty, reader);
                    obj = avatarProperty;
                }
                // Each field is read as an ordinary varint with no signed hint, matching the
                // Variant wire type used by the writer above.
                obj.heavyWeaponProficient = reader.ReadInt32();
            }
            else if (num == 2)
            {
                if (obj == null)
                {
                    com.weldanix.corgi.protocol.AvatarProperty avatarProperty2 = new com.weldanix.corgi.protocol.AvatarProperty();
                    ProtoBuf.ProtoReader.NoteObject(avatarProperty2, reader);
                    obj = avatarProperty2;
                }
                obj.lightWeaponProficient = reader.ReadInt32();
            }
            else if (num == 3)
            {
                if (obj == null)
                {
                    com.weldanix.corgi.protocol.AvatarProperty avatarProperty3 = new com.weldanix.corgi.protocol.AvatarProperty();
                    ProtoBuf.ProtoReader.NoteObject(avatarProperty3, reader);
                    obj = avatarProperty3;
                }
                obj.remoteWeaponProficient = reader.ReadInt32();
            }
            else if (num == 4)
            {
                if (obj == null)
                {
                    com.weldanix.corgi.protocol.AvatarProperty avatarProperty4 = new com.weldanix.corgi.protocol.AvatarProperty();
                    ProtoBuf.ProtoReader.NoteObject(avatarProperty4, reader);
                    obj = avatarProperty4;
                }
                obj.baseHeavyWeaponProficient = reader.ReadInt32();
            }
            else if (num == 5)
            {
                if (obj == null)
                {
                    com.weldanix.corgi.protocol.AvatarProperty avatarProperty5 = new com.weldanix.corgi.protocol.AvatarProperty();
                    ProtoBuf.ProtoReader.NoteObject(avatarProperty5, reader);
                    obj = avatarProperty5;
                }
                obj.baseLightWeaponProficient = reader.ReadInt32();
            }
            else if (num == 6)
            {
                if (obj == null)
                {
                    com.weldanix.corgi.protocol.AvatarProperty avatarProperty6 = new com.weldanix.corgi.protocol.AvatarProperty();
                    ProtoBuf.ProtoReader.NoteObject(avatarProperty6, reader);
                    obj = avatarProperty6;
                }
                obj.baseRemoteWeaponProficient = reader.ReadInt32();
            }
            else
            {
                // Unknown field numbers are skipped after obj exists, so data from a sender with
                // more fields still parses into this type's six members.
                if (obj == null)
                {
                    com.weldanix.corgi.protocol.AvatarProperty avatarProperty7 = new com.weldanix.corgi.protocol.AvatarProperty();
                    ProtoBuf.ProtoReader.NoteObject(avatarProperty7, reader);
                    obj = avatarProperty7;
                }
                reader.SkipField();
            }
        }
        if (obj == null)
        {
            com.weldanix.corgi.protocol.AvatarProperty avatarProperty8 = new com.weldanix.corgi.protocol.AvatarProperty();
            ProtoBuf.ProtoReader.NoteObject(avatarProperty8, reader);
            obj = avatarProperty8;
        }
        return obj;
    }
    /// <summary>
    /// Encodes a WeaponAttribute as three int fields (1 type, 2 totalValue, 3 additionalValue),
    /// each as a plain varint and each only when non-zero. It applies the same exact-type check as
    /// the other writers.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.WeaponAttribute obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(com.weldanix.corgi.protocol.WeaponAttribute))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.WeaponAttribute), obj.GetType());
        }
        // A type of 0 writes nothing, so on the wire it cannot be told apart from a missing field.
        // The reader then leaves the target's type unchanged.
        int num = obj.type;
        if (num != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        int num2 = obj.totalValue;
        if (num2 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
        }
        int num3 = obj.additionalValue;
        if (num3 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
        }
    }
    /// <summary>
    /// Decodes a WeaponAttribute with the same field numbers as its writer, merging into obj when
    /// one is passed. Every field number, known or unknown, creates obj before use. The result is
    /// never null.
    /// </summary>
    private static com.weldanix.corgi.protocol.WeaponAttribute Read(com.weldanix.corgi.protocol.WeaponAttribute obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (obj == null)
                {
                    com.weldanix.corgi.protocol.WeaponAttribute weaponAttribute = new com.weldanix.corgi.protocol.WeaponAttribute();
                    ProtoBuf.ProtoReader.NoteObject(weaponAttribute, reader);
                    obj = weaponAttribute;
                }
                obj.type = reader.ReadInt32();
            }
            else if (num == 2)
            {
                if (obj == null)
                {
                    com.weldanix.corgi.protocol.WeaponAttribute weaponAttribute2 = new com.weldanix.corgi.protocol.WeaponAttribute();
                    ProtoBuf.ProtoReader.NoteObject(weaponAttribute2, reader);
                    obj = weaponAttribute2;
                }
                obj.totalValue = reader.ReadInt32();
            }
            else if (num == 3)
            {
                if (obj == null)
                {
                    com.weldanix.corgi.protocol.WeaponAttribute weaponAttribute3 = new com.weldanix.corgi.protocol.WeaponAttribute();
                    ProtoBuf.ProtoReader.NoteObject(weaponAttribute3, reader);
                    obj = weaponAttribute3;
                }
                obj.additionalValue = reader.ReadInt32();
            }
            else
            {
                // Unknown fields are skipped whole after creating obj, so they cannot shift the
                // position of later fields.
                if (obj == null)
                {
                    com.weldanix.corgi.protocol.WeaponAttribute weaponAttribute4 = new com.weldanix.corgi.protocol.WeaponAttribute();
                    ProtoBuf.ProtoReader.NoteObject(weaponAttribute4, reader);
                    obj = weaponAttribute4;
                }
                reader.SkipField();
            }
        }
        if (obj == null)
        {
            com.weldanix.corgi.protocol.WeaponAttribute weaponAttribute5 = new com.weldanix.corgi.protocol.WeaponAttribute();
            ProtoBuf.ProtoReader.NoteObject(weaponAttribute5, reader);
            obj = weaponAttribute5;
        }
        return obj;
    }
    /// <summary>
    /// Encodes a Friend: a nested SocialUnit as field 1, friendType as field 2, and a nested
    /// FriendUnit as field 3. Each nested message is written length-delimited (WireType.String) and
    /// only when the reference is non-null.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.Friend obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(com.weldanix.corgi.protocol.Friend))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.Friend), obj.GetType());
        }
        com.weldanix.corgi.protocol.SocialUnit socialUnit = obj.socialUnit;
        if (socialUnit != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            // StartSubItem opens a length-prefixed region for the nested message. EndSubItem,
            // given the same token, closes it once the nested Write has finished. Every Start must
            // be matched by its End, in order, or the output lengths are wrong.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(socialUnit, writer);
            // C# overload resolution on the static type SocialUnit picks the matching Write in
            // this partial class. The nested fields go inside the region opened just above.
            MyProtobufSerializer.Write(socialUnit, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        int num = obj.friendType;
        if (num != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num, writer);
        }
        com.weldanix.corgi.protocol.FriendUnit friendUnit = obj.friendUnit;
        if (friendUnit != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(friendUnit, writer);
            MyProtobufSerializer.Write(friendUnit, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
        }
    }
    /// <summary>
    /// Decodes a Friend, merging into obj when one is passed. Fields 1 and 3 are nested messages
    /// read inside their sub-item bounds, and field 2 is a plain int. The result is never null.
    /// </summary>
    private static com.weldanix.corgi.protocol.Friend Read(com.weldanix.corgi.protocol.Friend obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (obj == null)
                {
                    com.weldanix.corgi.protocol.Friend friend = new com.weldanix.corgi.protocol.Friend();
                    ProtoBuf.ProtoReader.NoteObject(friend, reader);
                    obj = friend;
                }
                com.weldanix.corgi.protocol.Friend target = obj;
                // The current socialUnit is handed to the nested Read so repeated occurrences of
                // field 1 merge into one object. The assignment after the read happens only when
                // that Read returns non-null.
                com.weldanix.corgi.protocol.SocialUnit existing = obj.socialUnit;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                com.weldanix.corgi.protocol.SocialUnit socialUnit = MyProtobufSerializer.Read(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                if (socialUnit != null)
                {
                    target.socialUnit = socialUnit;
                }
            }
            else if (num == 2)
            {
                if (obj == null)
                {
                    com.weldanix.corgi.protocol.Friend friend2 = new com.weldanix.corgi.protocol.Friend();
                    ProtoBuf.ProtoReader.NoteObject(friend2, reader);
                    obj = friend2;
                }
                obj.friendType = reader.ReadInt32();
            }
            else if (num == 3)
            {
                if (obj == null)
                {
                    com.weldanix.corgi.protocol.Friend friend3 = new com.weldanix.corgi.protocol.Friend();
                    ProtoBuf.ProtoReader.NoteObject(friend3, reader);
                    obj = friend3;
                }
                com.weldanix.corgi.protocol.Friend target = obj;
                // This mirrors field 1: an existing friendUnit is merged into, and EndSubItem runs
                // before the assignment so the outer reader is back in bounds either way.
                com.weldanix.corgi.protocol.FriendUnit existing = obj.friendUnit;
                ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(reader);
                com.weldanix.corgi.protocol.FriendUnit friendUnit = MyProtobufSerializer.Read(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token2, reader);
                if (friendUnit != null)
                {
                    target.friendUnit = friendUnit;
                }
            }
            else
            {
                if (obj == null)
                {
                    com.weldanix.corgi.protocol.Friend friend4 = new com.weldanix.corgi.protocol.Friend();
                    ProtoBuf.ProtoReader.NoteObject(friend4, reader);
                    obj = friend4;
                }
                reader.SkipField();
            }
        }
        if (obj == null)
        {
            com.weldanix.corgi.protocol.Friend friend5 = new com.weldanix.corgi.protocol.Friend();
            ProtoBuf.ProtoReader.NoteObject(friend5, reader);
            obj = friend5;
        }
        return obj;
    }
    /// <summary>
    /// Encodes a FollowerWorkInfo. Its long timestamps and durations go as zigzag varints, its int
    /// fields as plain varints, a nested MasterFollowerUnit as field 7, and a repeated StealMessage
    /// list as field 10. Every scalar is skipped when it is zero.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.FollowerWorkInfo obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(com.weldanix.corgi.protocol.FollowerWorkInfo))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.FollowerWorkInfo), obj.GetType());
        }
        long num = obj.startWorkTime;
        if (num != 0L)
        {
            // SignedVariant zigzag-encodes the long, so small negative values stay short. For
            // example, -1 becomes 1 and 1 becomes 2 before varint encoding. The reader must hint
            // SignedVariant for fields 1, 2, 4, 5 and 6, or it will decode the zigzag form as is.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(num, writer);
        }
        long num2 = obj.timeDuration;
        if (num2 != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.SignedVariant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(num2, writer);
        }
        int num3 = obj.followerAccountID;
        if (num3 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
        }
        long num4 = obj.endWorkTime;
        if (num4 != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.SignedVariant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(num4, writer);
        }
        long num5 = obj.stealMoment;
        if (num5 != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.SignedVariant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(num5, writer);
        }
        long num6 = obj.gatherMoment;
        if (num6 != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.SignedVariant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(num6, writer);
        }
        com.weldanix.corgi.protocol.MasterFollowerUnit masterFollowerUnit = obj.masterFollowerUnit;
        if (masterFollowerUnit != null)
        {
            // The nested unit is length-delimited and written only when non-null. Its contents
            // come from the MasterFollowerUnit overload of Write.
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(masterFollowerUnit, writer);
            MyProtobufSerializer.Write(masterFollowerUnit, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        int num7 = obj.RewardOfTurn;
        if (num7 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num7, writer);
        }
        int num8 = obj.StolenReward;
        if (num8 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num8, writer);
        }
        // The list is written as one field-10 entry per element, each its own length-delimited
        // sub-message, rather than as a packed block. A null list and an empty list both produce
        // no bytes, so a reader cannot tell them apart.
        List<com.weldanix.corgi.protocol.StealMessage> list = obj.stealMessage;
        if (list != null)
        {
            List<com.weldanix.corgi.protocol.StealMessage> list2 = list;
            using (List<com.weldanix.corgi.protocol.StealMessage>.Enumerator enumerator = list2.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    com.weldanix.corgi.protocol.StealMessage current = enumerator.Current;
                    // The header is repeated for every element, which lets the reader consume
                    // consecutive elements with TryReadFieldHeader.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(current, writer);
                    MyProtobufSerializer.Write(current, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
                }
            }
        }
    }
    /// <summary>
    /// Decodes a FollowerWorkInfo, merging into obj when one is passed. Long fields are read with a
    /// signed hint, field 7 is a nested message, and field 10 collects repeated StealMessage
    /// entries. The result is never null.
    /// </summary>
    private static com.weldanix.corgi.protocol.FollowerWorkInfo Read(com.weldanix.corgi.protocol.FollowerWorkInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;
        while ((num = reader.ReadFieldHeader()) > 0)
        {
            if (num == 1)
            {
                if (obj == null)
                {
                    com.weldanix.corgi.protocol.FollowerWorkInfo followerWorkInfo = new com.weldanix.corgi.protocol.FollowerWorkInfo();
                    ProtoBuf.ProtoReader.NoteObject(followerWorkInfo, reader);
                    obj = followerWorkInfo;
                }
                com.weldanix.corgi.protocol.FollowerWorkInfo target = obj;
                // The hint matches the SignedVariant used by the writer. Without it, a stored -1
                // (zigzag value 1) would come back as -1's zigzag form, 1.
                reader.Hint(ProtoBuf.WireType.SignedVariant);
                target.startWorkTime = reader.ReadInt64();
            }
            else if (num == 2)
            {
                if (obj == null)
                {
                    com.weldanix.corgi.protocol.FollowerWorkInfo followerWorkInfo2 = new com.weldanix.corgi.protocol.FollowerWorkInfo();
                    ProtoBuf.ProtoReader.NoteObject(followerWorkInfo2, reader);
                    obj = followerWorkInfo2;
                }
                com.weldanix.corgi.protocol.FollowerWorkInfo target = obj;
                reader.Hint(ProtoBuf.WireType.SignedVariant);
                target.timeDuration = reader.ReadInt64();
            }
            else if (num == 3)
            {
                if (obj == null)
                {
                    com.weldanix.corgi.protocol.FollowerWorkInfo followerWorkInfo3 = new com.weldanix.corgi.protocol.FollowerWorkInfo();
                    ProtoBuf.ProtoReader.NoteObject(followerWorkInfo3, reader);
                    obj = followerWorkInfo3;
                }
                obj.followerAccountID = reader.ReadInt32();
            }
            else if (num == 4)
            {
                if (obj == null)
                {
                    com.weldanix.corgi.protocol.FollowerWorkInfo followerWorkInfo4 = new com.weldanix.corgi.protocol.FollowerWorkInfo();
                    ProtoBuf.ProtoReader.NoteObject(followerWorkInfo4, reader);
                    obj = followerWorkInfo4;
                }
                com.weldanix.corgi.protocol.FollowerWorkInfo target = obj;
                reader.Hint(ProtoBuf.WireType.SignedVariant);
                target.endWorkTime = reader.ReadInt64();
            }
            else if (num == 5)
            {
                if (obj == null)
                {
                    com.weldanix.corgi.protocol.FollowerWorkInfo followerWorkInfo5 = new com.weldanix.corgi.protocol.FollowerWorkInfo();
                    ProtoBuf.ProtoReader.NoteObject(followerWorkInfo5, reader);
                    obj = followerWorkInfo5;
                }
                com.weldanix.corgi.protocol.FollowerWorkInfo target = obj;
                reader.Hint(ProtoBuf.WireType.SignedVariant);
                target.stealMoment = reader.ReadInt64();
            }
            else if (num == 6)
            {
                if (obj == null)
                {
                    com.weldanix.corgi.protocol.FollowerWorkInfo followerWorkInfo6 = new com.weldanix.corgi.protocol.FollowerWorkInfo();
                    ProtoBuf.ProtoReader.NoteObject(followerWorkInfo6, reader);
                    obj = followerWorkInfo6;
                }
                com.weldanix.corgi.protocol.FollowerWorkInfo target = obj;
                reader.Hint(ProtoBuf.WireType.SignedVariant);
                target.gatherMoment = reader.ReadInt64();
            }
            else if (num == 7)
            {
                if (obj == null)
                {
                    com.weldanix.corgi.protocol.FollowerWorkInfo followerWorkInfo7 = new com.weldanix.corgi.protocol.FollowerWorkInfo();
                    ProtoBuf.ProtoReader.NoteObject(followerWorkInfo7, reader);
                    obj = followerWorkInfo7;
                }
                com.weldanix.corgi.protocol.FollowerWorkInfo target = obj;
                // The existing masterFollowerUnit is merged into rather than replaced. It is
                // assigned only when the nested Read returns non-null.
                com.weldanix.corgi.protocol.MasterFollowerUnit existing = obj.masterFollowerUnit;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                com.weldanix.corgi.protocol.MasterFollowerUnit masterFollowerUnit = MyProtobufSerializer.Read(existing, reader);
                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                if (masterFollowerUnit != null)
                {
                    target.masterFollowerUnit = masterFollowerUnit;
                }
            }
            else if (num == 8)
            {
                if (obj == null)
                {
                    com.weldanix.corgi.protocol.FollowerWorkInfo followerWorkInfo8 = new com.weldanix.corgi.protocol.FollowerWorkInfo();
                    ProtoBuf.ProtoReader.NoteObject(followerWorkInfo8, reader);
                    obj = followerWorkInfo8;
                }
                obj.RewardOfTurn = reader.ReadInt32();
            }
            else if (num == 9)
            {
                if (obj == null)
                {
                    com.weldanix.corgi.protocol.FollowerWorkInfo followerWorkInfo9 = new com.weldanix.corgi.protocol.FollowerWorkInfo();
                    ProtoBuf.ProtoReader.NoteObject(followerWorkInfo9, reader);
                    obj = followerWorkInfo9;
                }
                obj.StolenReward = reader.ReadInt32();
            }
            else if (num == 10)
            {
                if (obj == null)
                {
                    com.weldanix.corgi.protocol.FollowerWorkInfo followerWorkInfo10 = new com.weldanix.corgi.protocol.FollowerWorkInfo();
                    ProtoBuf.ProtoReader.NoteObject(followerWorkInfo10, reader);
                    obj = followerWorkInfo10;
                }
                // The existing list is used when there is one, so a field-10 entry that arrives
                // after other fields still appends to the same collection on the next pass through
                // the outer loop.
                List<com.weldanix.corgi.protocol.StealMessage> list = obj.stealMessage;
                if (list == null)
                {
                    list = new List<com.weldanix.corgi.protocol.StealMessage>();
                }
                // The current field number (10) is saved so TryReadFieldHeader can consume the
                // next header only if it is also 10. Any other header is left in place for the
                // outer loop's ReadFieldHeader.
                int fieldNumber = reader.FieldNumber;
                do
                {
                    List<com.weldanix.corgi.protocol.StealMessage> items = list;
                    ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(reader);
                    // Null is passed deliberately so each element is read into a new StealMessage
                    // instead of merging into an earlier one. Three consecutive entries give three
                    // separate items.
                    com.weldanix.corgi.protocol.StealMessage item = MyProtobufSerializer.Read((com.weldanix.corgi.protocol.StealMessage)null, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token2, reader);
                    // The add happens after EndSubItem, so the reader is back in the outer message
                    // before the next TryReadFieldHeader check.
                    items.Add(item);
                }
                while (reader.TryReadFieldHeader(fieldNumber));
            }
            else
            {
                // Unknown fields are skipped after obj exists. Fields 1 to 10 are the only ones
                // routed to members.
                if (obj == null)
                {
                    com.weldanix.corgi.protocol.FollowerWorkInfo followerWorkInfo11 = new com.weldanix.corgi.protocol.FollowerWorkInfo();
                    ProtoBuf.ProtoReader.NoteObject(followerWorkInfo11, reader);
                    obj = followerWorkInfo11;
                }
                reader.SkipField();
            }
        }
        if (obj == null)
        {
            com.weldanix.corgi.protocol.FollowerWorkInfo followerWorkInfo12 = new com.weldanix.corgi.protocol.FollowerWorkInfo();
            ProtoBuf.ProtoReader.NoteObject(followerWorkInfo12, reader);
            obj = followerWorkInfo12;
        }
        return obj;
    }
    /// <summary>
    /// Encodes a CombatMessage as sixteen fields in ascending order. time is a zigzag long, guid is
    /// raw bytes, four fields are strings, isWinner is a bool, and the rest are plain int varints.
    /// Scalars are omitted at zero or false, strings when null or empty, and guid only when null.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.CombatMessage obj, ProtoBuf.ProtoWriter writer)
    {
        if (obj.GetType() != typeof(com.weldanix.corgi.protocol.CombatMessage))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.CombatMessage), obj.GetType());
        }
        long num = obj.time;
        if (num != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(num, writer);
        }
        // guid is written whenever it is non-null, even with zero length. An empty array therefore
        // produces a field-2 header with length 0, unlike the string fields below.
        byte[] guid = obj.guid;
        if (guid != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteBytes(guid, writer);
        }
        int num2 = obj.sponsorAvatarID;
        if (num2 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num2, writer);
        }
        string sponsorAvatarName = obj.sponsorAvatarName;
        // A string is skipped when it is null or empty, so both cases leave field 4 off the wire.
        // Otherwise WriteString writes it length-delimited, with the length counted in bytes of
        // its encoded form.
        if (sponsorAvatarName != null && sponsorAvatarName != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(sponsorAvatarName, writer);
        }
        int num3 = obj.opponentAvatarID;
        if (num3 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num3, writer);
        }
        string opponentAvatarName = obj.opponentAvatarName;
        if (opponentAvatarName != null && opponentAvatarName != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(opponentAvatarName, writer);
        }
        // isWinner is written only when true, as a one-byte varint 1 after header (7<<3)|0 = 56. A
        // false value takes no bytes at all.
        bool flag = obj.isWinner;
        if (flag)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteBoolean(flag, writer);
        }
        int num4 = obj.expGain;
        if (num4 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num4, writer);
        }
        int num5 = obj.moneyGain;
        if (num5 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num5, writer);
        }
        int num6 = obj.combatType;
        if (num6 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num6, writer);
        }
        // messageType and combatType are plain ints, written as varints only when non-zero. A
        // negative value would take ten bytes, because the wire type is Variant rather than
        // SignedVariant.
        int num7 = obj.messageType;
        if (num7 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num7, writer);
        }
        int num8 = obj.followerAvatarID;
        if (num8 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num8, writer);
        }
        string followerAvatarName = obj.followerAvatarName;
        if (followerAvatarName != null && followerAvatarName != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(followerAvatarName, writer);
        }
        // content follows the same null-or-empty rule as the name fields. A content of "" and a
        // null content encode identically.
        string content = obj.content;
        if (content != null && content != "")
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(content, writer);
        }
        int num9 = obj.tournamentTurn;
        if (num9 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num9, writer);
        }
        // tournamentScore is the last field, number 16. Its header needs two varint bytes, because
        // (16<<3)|0 = 128 is above the one-byte limit of 127.
        int num10 = obj.tournamentScore;
        if (num10 != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(num10, writer);
        }
    }
}
