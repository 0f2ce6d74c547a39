/*
 * Converts game records (quests, level-ups, weapon categories, rank entries, and chat, combat and
 * system messages) to and from the protobuf wire format, using protobuf-net's low-level
 * ProtoWriter and ProtoReader. Each Write overload first rejects any subclass of its exact type.
 * It then emits fields in ascending field-number order, skipping any field that holds its default:
 * zero, false, null or an empty string. Each Read overload loops over field headers until the
 * reader reports 0, creating and registering the target object on demand, assigning recognised
 * fields and skipping unknown ones, and it returns an object even for an empty message. Nested
 * records are framed as length-delimited sub-items and passed to the overload for their static
 * type, so the Read and Write sides must agree on field numbers and wire types, as the
 * zigzag-encoded long fields show.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using com.weldanix.corgi.protocol;

public sealed partial class MyProtobufSerializer : TypeModel
{
    /// <summary>
    /// Decodes a CombatMessage, merging into the passed instance when it is not null; otherwise the
    /// object is built only when the first field header arrives. Every branch repeats the null
    /// check because any field may come first, or none may come at all. A repeated scalar field
    /// leaves the last value read in place, and field numbers above 16 fall through to the final
    /// branch and are skipped.
    /// </summary>
    private static CombatMessage Read(CombatMessage instance, ProtoReader source)
    {
        int num;
        // ReadFieldHeader yields 0 at the end of the stream or, inside a sub-item, at the end of
        // that sub-item's length, which is what ends this loop when the method is used for a
        // nested message.
        while ((num = source.ReadFieldHeader()) > 0) {
            if (num == 1) {
                if (instance == null)
                {
                    CombatMessage combatMessage = new CombatMessage();
                    // The new object is registered with the reader right after construction,
                    // before any field is assigned, so the reader's object tracking sees the same
                    // instance that the remaining fields will fill.
                    ProtoReader.NoteObject(combatMessage, source);
                    instance = combatMessage;
                }
                CombatMessage combatMessage2 = instance;
                // The hint makes the next varint be zigzag-decoded, matching a writer that used
                // SignedVariant for this field; for example a raw varint of 3 becomes -2 and a raw
                // 4 becomes 2. Without the hint the raw number would be stored as-is.
                source.Hint(WireType.SignedVariant);
                combatMessage2.time = source.ReadInt64();
            }
            else if (num == 2) {
                if (instance == null)
                {
                    CombatMessage combatMessage3 = new CombatMessage();
                    ProtoReader.NoteObject(combatMessage3, source);
                    instance = combatMessage3;
                }
                CombatMessage combatMessage4 = instance;
                // AppendBytes concatenates the incoming bytes onto any existing guid array. If
                // field 2 appears twice, for example with 4 bytes and then 3 bytes, guid ends up 7
                // bytes long rather than holding only the second chunk.
                byte[] array = ProtoReader.AppendBytes(instance.guid, source);
                if (array != null)
                {
                    combatMessage4.guid = array;
                }
            }
            else if (num == 3) {
                if (instance == null)
                {
                    CombatMessage combatMessage5 = new CombatMessage();
                    ProtoReader.NoteObject(combatMessage5, source);
                    instance = combatMessage5;
                }
                instance.sponsorAvatarID = source.ReadInt32();
            }
            else if (num == 4) {
                if (instance == null)
                {
                    CombatMessage combatMessage6 = new CombatMessage();
                    ProtoReader.NoteObject(combatMessage6, source);
                    instance = combatMessage6;
                }
                CombatMessage combatMessage7 = instance;
                string text = source.ReadString();
                // The assignment is guarded so that a null result never overwrites the name
                // already held.
                if (text != null)
                {
                    combatMessage7.sponsorAvatarName = text;
                }
            }
            else if (num == 5)
            {
                if (instance == null)
                {
                    CombatMessage combatMessage8 = new CombatMessage();
                    ProtoReader.NoteObject(combatMessage8, source);
                    instance = combatMessage8;
                }
                instance.opponentAvatarID = source.ReadInt32();
            }
            else if (num == 6)
            {
                if (instance == null)
                {
                    CombatMessage combatMessage9 = new CombatMessage();
                    ProtoReader.NoteObject(combatMessage9, source);
                    instance = combatMessage9;
                }
                CombatMessage combatMessage10 = instance;
                string text2 = source.ReadString();
                if (text2 != null)
                {
                    combatMessage10.opponentAvatarName = text2;
                }
            }
            else if (num == 7)
            {
                if (instance == null)
                {
                    CombatMessage combatMessage11 = new CombatMessage();
                    ProtoReader.NoteObject(combatMessage11, source);
                    instance = combatMessage11;
                }
                instance.isWinner = source.ReadBoolean();
            }
            else if (num == 8)
            {
                if (instance == null)
                {
                    CombatMessage combatMessage12 = new CombatMessage();
                    ProtoReader.NoteObject(combatMessage12, source);
                    instance = combatMessage12;
                }
                instance.expGain = source.ReadInt32();
            }
            else if (num == 9)
            {
                if (instance == null)
                {
                    CombatMessage combatMessage13 = new CombatMessage();
                    ProtoReader.NoteObject(combatMessage13, source);
                    instance = combatMessage13;
                }
                instance.moneyGain = source.ReadInt32();
            }
            else if (num == 10)
            {
                if (instance == null)
                {
                    CombatMessage combatMessage14 = new CombatMessage();
                    ProtoReader.NoteObject(combatMessage14, source);
                    instance = combatMessage14;
                }
                // combatType and messageType are stored as raw ints with no range check, so any
                // Int32 value on the wire is accepted here.
                instance.combatType = source.ReadInt32();
            }
            else if (num == 11)
            {
                if (instance == null)
                {
                    CombatMessage combatMessage15 = new CombatMessage();
                    ProtoReader.NoteObject(combatMessage15, source);
                    instance = combatMessage15;
                }
                instance.messageType = source.ReadInt32();
            }
            else if (num == 12)
            {
                if (instance == null)
                {
                    CombatMessage combatMessage16 = new CombatMessage();
                    ProtoReader.NoteObject(combatMessage16, source);
                    instance = combatMessage16;
                }
                instance.followerAvatarID = source.ReadInt32();
            }
            else if (num == 13)
            {
                if (instance == null)
                {
                    CombatMessage combatMessage17 = new CombatMessage();
                    ProtoReader.NoteObject(combatMessage17, source);
                    instance = combatMessage17;
                }
                CombatMessage combatMessage18 = instance;
                string text3 = source.ReadString();
                if (text3 != null)
                {
                    combatMessage18.followerAvatarName = text3;
                }
            }
            else if (num == 14)
            {
                if (instance == null)
                {
                    CombatMessage combatMessage19 = new CombatMessage();
                    ProtoReader.NoteObject(combatMessage19, source);
                    instance = combatMessage19;
                }
                CombatMessage combatMessage20 = instance;
                string text4 = source.ReadString();
                if (text4 != null)
                {
                    combatMessage20.content = text4;
                }
            }
            else if (num == 15)
            {
                if (instance == null)
                {
                    CombatMessage combatMessage21 = new CombatMessage();
                    ProtoReader.NoteObject(combatMessage21, source);
                    instance = combatMessage21;
                }
                instance.tournamentTurn = source.ReadInt32();
            }
            else if (num == 16)
            {
                if (instance == null)
                {
                    CombatMessage combatMessage22 = new CombatMessage();
                    ProtoReader.NoteObject(combatMessage22, source);
                    instance = combatMessage22;
                }
                instance.tournamentScore = source.ReadInt32();
            }
            else
            {
                // An unrecognised field number still causes the instance to be created. SkipField
                // then consumes the payload according to its wire type, so the loop stays aligned
                // on the next header.
                if (instance == null)
                {
                    CombatMessage combatMessage23 = new CombatMessage();
                    ProtoReader.NoteObject(combatMessage23, source);
                    instance = combatMessage23;
                }
                source.SkipField();
            }
        }
        // This block runs when the message has no fields at all and the caller passed null, and it
        // guarantees that the method never returns null.
        if (instance == null)
        {
            CombatMessage combatMessage24 = new CombatMessage();
            ProtoReader.NoteObject(combatMessage24, source);
            instance = combatMessage24;
        }
        return instance;
    }

    /// <summary>
    /// Encodes a Quest field by field. A field absent on the wire stands for its default, so the
    /// paired Read simply leaves such members untouched.
    /// </summary>
    private static void Write(Quest instance, ProtoWriter dest)
    {
        // Only the exact Quest type is accepted and a derived instance throws, because this method
        // knows only Quest's own members and would otherwise drop the rest without notice.
        if (instance.GetType() != typeof(Quest))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Quest), instance.GetType());
        }
        int questID = instance.questID;
        // Zero is not written, so a questID of 0 and a missing questID decode the same way. A
        // positive value such as 300 takes two bytes after the header (0xAC 0x02).
        if (questID != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(questID, dest);
        }
        int questType = instance.questType;
        if (questType != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(questType, dest);
        }
        int completePercentage = instance.completePercentage;
        // A negative completePercentage written as a plain Variant costs ten bytes, because the
        // value is sign-extended to 64 bits before varint encoding.
        if (completePercentage != 0)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(completePercentage, dest);
        }
        bool isNew = instance.isNew;
        // A bool is written only when true, so the byte after the header is always 1, and false is
        // conveyed by leaving the field out.
        if (isNew)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteBoolean(isNew, dest);
        }
        int bestSocore = instance.bestSocore;
        if (bestSocore != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32(bestSocore, dest);
        }
        int userDataInt = instance.userDataInt;
        if (userDataInt != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
            ProtoWriter.WriteInt32(userDataInt, dest);
        }
        string text = instance.userDataStr;
        // Null and empty strings are both omitted, so after a round trip an empty userDataStr
        // comes back as whatever the fresh or merged Quest already held.
        if (text != null && text != "")
        {
            ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
            ProtoWriter.WriteString(text, dest);
        }
    }

    /// <summary>
    /// Decodes a Quest with the same merge-or-create pattern. Fields 1 to 7 mirror the numbering on
    /// the Write side, and any other number is skipped.
    /// </summary>
    private static Quest Read(Quest instance, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            if (num == 1) {
                if (instance == null)
                {
                    Quest quest = new Quest();
                    ProtoReader.NoteObject(quest, source);
                    instance = quest;
                }
                instance.questID = source.ReadInt32();
            }
            else if (num == 2) {
                if (instance == null)
                {
                    Quest quest2 = new Quest();
                    ProtoReader.NoteObject(quest2, source);
                    instance = quest2;
                }
                instance.questType = source.ReadInt32();
            }
            else if (num == 3) {
                if (instance == null)
                {
                    Quest quest3 = new Quest();
                    ProtoReader.NoteObject(quest3, source);
                    instance = quest3;
                }
                instance.completePercentage = source.ReadInt32();
            }
            else if (num == 4) {
                if (instance == null)
                {
                    Quest quest4 = new Quest();
                    ProtoReader.NoteObject(quest4, source);
                    instance = quest4;
                }
                instance.isNew = source.ReadBoolean();
            }
            else if (num == 5) {
                if (instance == null)
                {
                    Quest quest5 = new Quest();
                    ProtoReader.NoteObject(quest5, source);
                    instance = quest5;
                }
                instance.bestSocore = source.ReadInt32();
            }
            else if (num == 6) {
                if (instance == null)
                {
                    Quest quest6 = new Quest();
                    ProtoReader.NoteObject(quest6, source);
                    instance = quest6;
                }
                instance.userDataInt = source.ReadInt32();
            }
            else if (num == 7) {
                if (instance == null)
                {
                    Quest quest7 = new Quest();
                    ProtoReader.NoteObject(quest7, source);
                    instance = quest7;
                }
                Quest quest8 = instance;
                string text = source.ReadString();
                if (text != null)
                {
                    quest8.userDataStr = text;
                }
            }
            else
            {
                if (instance == null)
                {
                    Quest quest9 = new Quest();
                    ProtoReader.NoteObject(quest9, source);
                    instance = quest9;
                }
                // Skipped fields are discarded rather than kept on the object, so re-encoding this
                // Quest writes only fields 1 to 7.
                source.SkipField();
            }
        }
        if (instance == null)
        {
            Quest quest10 = new Quest();
            ProtoReader.NoteObject(quest10, source);
            instance = quest10;
        }
        return instance;
    }

    /// <summary>
    /// Writes the two nested level-up records as length-delimited sub-messages. Either one may be
    /// null, and a null record is left out entirely.
    /// </summary>
    private static void Write(Levelup instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(Levelup))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(Levelup), instance.GetType());
        }
        AvatarLevelup avatarLevelup = instance.avatarLevelup;
        if (avatarLevelup != null)
        {
            // Here WireType.String means length-prefixed, which is how nested messages are framed.
            // StartSubItem must follow the header, and EndSubItem must receive the same token
            // after the inner Write, because the sub-item's length is settled when that token is
            // closed.
            ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(avatarLevelup, dest);
            // The compiler picks the AvatarLevelup writer from the static type of the argument, so
            // no runtime type lookup takes place.
            Write(avatarLevelup, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        WeaponLevelup weaponLevelup = instance.weaponLevelup;
        if (weaponLevelup != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken token2 = ProtoWriter.StartSubItem(weaponLevelup, dest);
            Write(weaponLevelup, dest);
            ProtoWriter.EndSubItem(token2, dest);
        }
    }

    /// <summary>
    /// Decodes a Levelup. Each nested sub-message is read with the current member passed in, so a
    /// repeated field 1 or 2 merges into the same nested object instead of replacing it.
    /// </summary>
    private static Levelup Read(Levelup instance, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            if (num == 1) {
                if (instance == null)
                {
                    Levelup levelup = new Levelup();
                    ProtoReader.NoteObject(levelup, source);
                    instance = levelup;
                }
                Levelup levelup2 = instance;
                AvatarLevelup avatarLevelup = instance.avatarLevelup;
                // StartSubItem reads the length prefix and limits the reader to that many bytes,
                // so the inner Read stops at the sub-message boundary. EndSubItem then returns the
                // reader to the enclosing message.
                SubItemToken token = ProtoReader.StartSubItem(source);
                AvatarLevelup avatarLevelup2 = Read(avatarLevelup, source);
                ProtoReader.EndSubItem(token, source);
                // A null result leaves the existing avatarLevelup as it was.
                if (avatarLevelup2 != null)
                {
                    levelup2.avatarLevelup = avatarLevelup2;
                }
            }
            else if (num == 2) {
                if (instance == null)
                {
                    Levelup levelup3 = new Levelup();
                    ProtoReader.NoteObject(levelup3, source);
                    instance = levelup3;
                }
                Levelup levelup4 = instance;
                WeaponLevelup weaponLevelup = instance.weaponLevelup;
                SubItemToken token2 = ProtoReader.StartSubItem(source);
                WeaponLevelup weaponLevelup2 = Read(weaponLevelup, source);
                ProtoReader.EndSubItem(token2, source);
                if (weaponLevelup2 != null)
                {
                    levelup4.weaponLevelup = weaponLevelup2;
                }
            }
            else
            {
                if (instance == null)
                {
                    Levelup levelup5 = new Levelup();
                    ProtoReader.NoteObject(levelup5, source);
                    instance = levelup5;
                }
                // As in the other readers, unknown fields are consumed and dropped, so a payload
                // containing extra fields still decodes the two known ones.
                source.SkipField();
            }
        }
        if (instance == null)
        {
            Levelup levelup6 = new Levelup();
            ProtoReader.NoteObject(levelup6, source);
            instance = levelup6;
        }
        return instance;
    }

    /// <summary>
    /// Writes weaponType as a plain varint and acquiredTime as a zigzag varint. The reader must
    /// therefore hint SignedVariant for field 2 to get the same value back.
    /// </summary>
    private static void Write(WeaponCategory instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(WeaponCategory))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(WeaponCategory), instance.GetType());
        }
        int weaponType = instance.weaponType;
        if (weaponType != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(weaponType, dest);
        }
        long acquiredTime = instance.acquiredTime;
        if (acquiredTime != 0L)
        {
            // Zigzag maps 1 to 2 and -1 to 1, which keeps small values of either sign short. A
            // positive value costs at most one extra bit compared with a plain varint.
            ProtoWriter.WriteFieldHeader(2, WireType.SignedVariant, dest);
            ProtoWriter.WriteInt64(acquiredTime, dest);
        }
    }

    /// <summary>
    /// Decodes a WeaponCategory. Field 2 carries the hint that matches the writer's SignedVariant,
    /// and any other field number is skipped.
    /// </summary>
    private static WeaponCategory Read(WeaponCategory instance, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            if (num == 1) {
                if (instance == null)
                {
                    WeaponCategory weaponCategory = new WeaponCategory();
                    ProtoReader.NoteObject(weaponCategory, source);
                    instance = weaponCategory;
                }
                instance.weaponType = source.ReadInt32();
            }
            else if (num == 2) {
                if (instance == null)
                {
                    WeaponCategory weaponCategory2 = new WeaponCategory();
                    ProtoReader.NoteObject(weaponCategory2, source);
                    instance = weaponCategory2;
                }
                WeaponCategory weaponCategory3 = instance;
                // Without this hint the zigzag bytes would be read raw, so a stored acquiredTime
                // of 5 would come back as 10.
                source.Hint(WireType.SignedVariant);
                weaponCategory3.acquiredTime = source.ReadInt64();
            }
            else
            {
                if (instance == null)
                {
                    WeaponCategory weaponCategory4 = new WeaponCategory();
                    ProtoReader.NoteObject(weaponCategory4, source);
                    instance = weaponCategory4;
                }
                source.SkipField();
            }
        }
        if (instance == null)
        {
            WeaponCategory weaponCategory5 = new WeaponCategory();
            ProtoReader.NoteObject(weaponCategory5, source);
            instance = weaponCategory5;
        }
        return instance;
    }

    /// <summary>
    /// Writes a rank entry: rank and value as varints, and the social and guild sub-records as
    /// length-delimited sub-items, each only when set. The fields go out in the order 1, 2, 3, 4,
    /// but the Read side accepts them in any order.
    /// </summary>
    private static void Write(RankUnit instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(RankUnit))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(RankUnit), instance.GetType());
        }
        int rank = instance.rank;
        if (rank != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(rank, dest);
        }
        SocialUnit socialUnit = instance.socialUnit;
        if (socialUnit != null)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(socialUnit, dest);
            Write(socialUnit, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        GuildRankUnit guildRankUnit = instance.guildRankUnit;
        // guildRankUnit and socialUnit are written independently, so an entry may carry both, one
        // or neither.
        if (guildRankUnit != null)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
            SubItemToken token2 = ProtoWriter.StartSubItem(guildRankUnit, dest);
            Write(guildRankUnit, dest);
            ProtoWriter.EndSubItem(token2, dest);
        }
        int value = instance.value;
        if (value != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            ProtoWriter.WriteInt32(value, dest);
        }
    }

    /// <summary>
    /// Decodes a rank entry. Both nested members are merged into their current values, and a rank
    /// or value missing from the wire keeps whatever the instance held before.
    /// </summary>
    private static RankUnit Read(RankUnit instance, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            if (num == 1) {
                if (instance == null)
                {
                    RankUnit rankUnit = new RankUnit();
                    ProtoReader.NoteObject(rankUnit, source);
                    instance = rankUnit;
                }
                instance.rank = source.ReadInt32();
            }
            else if (num == 2) {
                if (instance == null)
                {
                    RankUnit rankUnit2 = new RankUnit();
                    ProtoReader.NoteObject(rankUnit2, source);
                    instance = rankUnit2;
                }
                RankUnit rankUnit3 = instance;
                SocialUnit socialUnit = instance.socialUnit;
                // The nested read is bounded by the sub-item's length prefix. The SocialUnit
                // overload called here is the same one the chat message's sender field uses.
                SubItemToken token = ProtoReader.StartSubItem(source);
                SocialUnit socialUnit2 = Read(socialUnit, source);
                ProtoReader.EndSubItem(token, source);
                if (socialUnit2 != null)
                {
                    rankUnit3.socialUnit = socialUnit2;
                }
            }
            else if (num == 3) {
                if (instance == null)
                {
                    RankUnit rankUnit4 = new RankUnit();
                    ProtoReader.NoteObject(rankUnit4, source);
                    instance = rankUnit4;
                }
                RankUnit rankUnit5 = instance;
                GuildRankUnit guildRankUnit = instance.guildRankUnit;
                SubItemToken token2 = ProtoReader.StartSubItem(source);
                GuildRankUnit guildRankUnit2 = Read(guildRankUnit, source);
                ProtoReader.EndSubItem(token2, source);
                if (guildRankUnit2 != null)
                {
                    rankUnit5.guildRankUnit = guildRankUnit2;
                }
            }
            else if (num == 4) {
                if (instance == null)
                {
                    RankUnit rankUnit6 = new RankUnit();
                    ProtoReader.NoteObject(rankUnit6, source);
                    instance = rankUnit6;
                }
                // A value of 0 is never written by the matching writer, so it reaches this branch
                // only from an encoder that writes default values.
                instance.value = source.ReadInt32();
            }
            else
            {
                if (instance == null)
                {
                    RankUnit rankUnit7 = new RankUnit();
                    ProtoReader.NoteObject(rankUnit7, source);
                    instance = rankUnit7;
                }
                source.SkipField();
            }
        }
        if (instance == null)
        {
            RankUnit rankUnit8 = new RankUnit();
            ProtoReader.NoteObject(rankUnit8, source);
            instance = rankUnit8;
        }
        return instance;
    }

    /// <summary>
    /// Writes a chat message with nine optional fields. Ints and strings are skipped at their
    /// defaults, time is written as a zigzag varint, and the sender's social record is written as a
    /// nested sub-item.
    /// </summary>
    private static void Write(ChatMessage instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(ChatMessage))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(ChatMessage), instance.GetType());
        }
        int messageType = instance.messageType;
        if (messageType != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(messageType, dest);
        }
        string text = instance.content;
        if (text != null && text != "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(text, dest);
        }
        // time uses SignedVariant, which matches the hinted ReadInt64 in the chat Read. Encoding
        // it as a plain Variant instead would make that reader decode a different number.
        long time = instance.time;
        if (time != 0L)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.SignedVariant, dest);
            ProtoWriter.WriteInt64(time, dest);
        }
        string text2 = instance.name;
        if (text2 != null && text2 != "")
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
            ProtoWriter.WriteString(text2, dest);
        }
        int senderAccountID = instance.senderAccountID;
        if (senderAccountID != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
            ProtoWriter.WriteInt32(senderAccountID, dest);
        }
        SocialUnit senderSocialUnit = instance.senderSocialUnit;
        if (senderSocialUnit != null)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
            SubItemToken token = ProtoWriter.StartSubItem(senderSocialUnit, dest);
            Write(senderSocialUnit, dest);
            ProtoWriter.EndSubItem(token, dest);
        }
        int receiverAccountID = instance.receiverAccountID;
        if (receiverAccountID != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
            ProtoWriter.WriteInt32(receiverAccountID, dest);
        }
        int guildID = instance.guildID;
        if (guildID != 0)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
            ProtoWriter.WriteInt32(guildID, dest);
        }
        string text3 = instance.guildName;
        if (text3 != null && text3 != "")
        {
            ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
            ProtoWriter.WriteString(text3, dest);
        }
    }

    /// <summary>
    /// Decodes a ChatMessage by field number, so the order of fields on the wire does not matter. A
    /// repeated string or int field keeps its last value, while a repeated field 6 merges into the
    /// existing sender record.
    /// </summary>
    private static ChatMessage Read(ChatMessage instance, ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            if (num == 1) {
                if (instance == null)
                {
                    ChatMessage chatMessage = new ChatMessage();
                    ProtoReader.NoteObject(chatMessage, source);
                    instance = chatMessage;
                }
                instance.messageType = source.ReadInt32();
            }
            else if (num == 2) {
                if (instance == null)
                {
                    ChatMessage chatMessage2 = new ChatMessage();
                    ProtoReader.NoteObject(chatMessage2, source);
                    instance = chatMessage2;
                }
                ChatMessage chatMessage3 = instance;
                string text = source.ReadString();
                if (text != null)
                {
                    chatMessage3.content = text;
                }
            }
            else if (num == 3) {
                if (instance == null)
                {
                    ChatMessage chatMessage4 = new ChatMessage();
                    ProtoReader.NoteObject(chatMessage4, source);
                    instance = chatMessage4;
                }
                ChatMessage chatMessage5 = instance;
                source.Hint(WireType.SignedVariant);
                chatMessage5.time = source.ReadInt64();
            }
            else if (num == 4) {
                if (instance == null)
                {
                    ChatMessage chatMessage6 = new ChatMessage();
                    ProtoReader.NoteObject(chatMessage6, source);
                    instance = chatMessage6;
                }
                ChatMessage chatMessage7 = instance;
                string text2 = source.ReadString();
                if (text2 != null)
                {
                    chatMessage7.name = text2;
                }
            }
            else if (num == 5) {
                if (instance == null)
                {
                    ChatMessage chatMessage8 = new ChatMessage();
                    ProtoReader.NoteObject(chatMessage8, source);
                    instance = chatMessage8;
                }
                instance.senderAccountID = source.ReadInt32();
            }
            else if (num == 6) {
                if (instance == null)
                {
                    ChatMessage chatMessage9 = new ChatMessage();
                    ProtoReader.NoteObject(chatMessage9, source);
                    instance = chatMessage9;
                }
                ChatMessage chatMessage10 = instance;
                SocialUnit senderSocialUnit = instance.senderSocialUnit;
                SubItemToken token = ProtoReader.StartSubItem(source);
                // The existing senderSocialUnit is passed in, so a second occurrence of field 6 is
                // merged into it rather than replacing it.
                SocialUnit socialUnit = Read(senderSocialUnit, source);
                ProtoReader.EndSubItem(token, source);
                if (socialUnit != null)
                {
                    chatMessage10.senderSocialUnit = socialUnit;
                }
            }
            else if (num == 7) {
                if (instance == null)
                {
                    ChatMessage chatMessage11 = new ChatMessage();
                    ProtoReader.NoteObject(chatMessage11, source);
                    instance = chatMessage11;
                }
                instance.receiverAccountID = source.ReadInt32();
            }
            else if (num == 8) {
                if (instance == null)
                {
                    ChatMessage chatMessage12 = new ChatMessage();
                    ProtoReader.NoteObject(chatMessage12, source);
                    instance = chatMessage12;
                }
                instance.guildID = source.ReadInt32();
            }
            else if (num == 9)
            {
                if (instance == null)
                {
                    ChatMessage chatMessage13 = new ChatMessage();
                    ProtoReader.NoteObject(chatMessage13, source);
                    instance = chatMessage13;
                }
                ChatMessage chatMessage14 = instance;
                string text3 = source.ReadString();
                if (text3 != null)
                {
                    chatMessage14.guildName = text3;
                }
            }
            else
            {
                if (instance == null)
                {
                    ChatMessage chatMessage15 = new ChatMessage();
                    ProtoReader.NoteObject(chatMessage15, source);
                    instance = chatMessage15;
                }
                source.SkipField();
            }
        }
        if (instance == null)
        {
            ChatMessage chatMessage16 = new ChatMessage();
            ProtoReader.NoteObject(chatMessage16, source);
            instance = chatMessage16;
        }
        return instance;
    }

    /// <summary>
    /// Writes a system message as an optional priviledge value (field 1, varint) and optional text
    /// content (field 2), applying the same exact-type check as the other writers.
    /// </summary>
    private static void Write(SystemMessage instance, ProtoWriter dest)
    {
        if (instance.GetType() != typeof(SystemMessage))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(SystemMessage), instance.GetType());
        }
        int priviledge = instance.priviledge;
        if (priviledge != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(priviledge, dest);
        }
        string text = instance.content;
        // Null and empty content are both left out, so a reader cannot tell the two apart.
        if (text != null && text != "")
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
            ProtoWriter.WriteString(text, dest);
        }
    }
}
