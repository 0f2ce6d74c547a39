/*
 * Reads AvatarData and PlayerData messages from the protobuf wire format and writes PlayerData
 * back out, as static members of a protobuf-net TypeModel subclass. Each Read loops over field
 * headers and dispatches on the field number. It creates the target object the first time any
 * field arrives, and reads nested messages through the Read overload for their type inside a
 * StartSubItem/EndSubItem pair. A caller may pass an existing instance, and incoming fields are
 * then merged into it instead of into a new object. The Write method emits PlayerData fields in
 * ascending number order and hands the nested avatarData to the AvatarData Write overload.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
public sealed partial class MyProtobufSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Merges one AvatarData message into instance, or into a new object when instance is null.
    /// Fields may arrive in any order. A scalar field that appears twice keeps the last value read,
    /// because each case simply assigns.
    /// </summary>
    private static global::com.weldanix.corgi.protocol.AvatarData Read(global::com.weldanix.corgi.protocol.AvatarData instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the current message or of the sub-item bounding
        // it, which ends the loop. Inside a nested call this means the loop stops at the nested
        // message's end and does not consume the parent's fields.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber) {
                case 1:
                    // Every case begins with this lazy creation, so the object exists once any
                    // field is seen. NoteObject registers the new instance with the reader before
                    // any value is stored on it.
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.AvatarData(), source);
                    instance.avatarID = source.ReadInt32();
                    break;
                case 2:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.AvatarData(), source);
                    instance.avatarType = source.ReadInt32();
                    break;
                case 3:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.AvatarData(), source);
                    global::com.weldanix.corgi.protocol.AvatarData obj44 = instance;
                    string obj45 = source.ReadString();
                    // A null string from the reader leaves the existing avatarName untouched, so a
                    // merge keeps the earlier value.
                    if(obj45 != null) obj44.avatarName = obj45;
                    break;
                case 4:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.AvatarData(), source);
                    instance.avatarResID = source.ReadInt32();
                    break;
                case 5:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.AvatarData(), source);
                    // The current avatarAttrib is passed in, so the nested Read merges into it
                    // rather than replacing it. StartSubItem reads the length prefix and limits
                    // the reader to that many bytes; EndSubItem restores the outer limit. The
                    // result is assigned only when non-null.
                    global::com.weldanix.corgi.protocol.AvatarData obj54 = instance; var obj55 = instance.avatarAttrib; var tok10 = global::ProtoBuf.ProtoReader.StartSubItem(source); var obj56 = Read(obj55, source);global::ProtoBuf.ProtoReader.EndSubItem(tok10, source); if(obj56 != null) obj54.avatarAttrib = obj56;
                    break;
                case 6:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.AvatarData(), source);
                    var list74 = instance.facades;
                    if(list74 == null) list74 = new global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.Facade>();
                    // The current field number is captured so TryReadFieldHeader keeps consuming
                    // entries only while the next header carries this same number. A different
                    // header is left for the outer while loop to dispatch.
                    var fieldNumber75 = source.FieldNumber;
                    // Each Facade element is length-delimited and read from a null start, so every
                    // entry becomes its own object. Example: three consecutive field-6 entries are
                    // all taken in this one do-while. If a field-7 header sits between them, the
                    // entries after it come back through case 6 on a later pass.
                    do { global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.Facade> obj80 = list74; var tok77 = global::ProtoBuf.ProtoReader.StartSubItem(source); var obj81 = Read((global::com.weldanix.corgi.protocol.Facade)null, source);global::ProtoBuf.ProtoReader.EndSubItem(tok77, source); obj80.Add(obj81); } while (source.TryReadFieldHeader(fieldNumber75));
                    break;
                case 7:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.AvatarData(), source);
                    var list93 = instance.equipments;
                    if(list93 == null) list93 = new global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.Equipment>();
                    var fieldNumber94 = source.FieldNumber;
                    // Same consecutive-entry loop as field 6, here reading Equipment sub-messages
                    // from a null start.
                    do { global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.Equipment> obj99 = list93; var tok96 = global::ProtoBuf.ProtoReader.StartSubItem(source); var obj100 = Read((global::com.weldanix.corgi.protocol.Equipment)null, source);global::ProtoBuf.ProtoReader.EndSubItem(tok96, source); obj99.Add(obj100); } while (source.TryReadFieldHeader(fieldNumber94));
                    break;
                case 8:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.AvatarData(), source);
                    var list112 = instance.consumables;
                    if(list112 == null) list112 = new global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.Consumable>();
                    var fieldNumber113 = source.FieldNumber;
                    // Consumables follow the same repeated sub-message loop, one Consumable per
                    // length-delimited entry.
                    do { global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.Consumable> obj118 = list112; var tok115 = global::ProtoBuf.ProtoReader.StartSubItem(source); var obj119 = Read((global::com.weldanix.corgi.protocol.Consumable)null, source);global::ProtoBuf.ProtoReader.EndSubItem(tok115, source); obj118.Add(obj119); } while (source.TryReadFieldHeader(fieldNumber113));
                    break;
                case 9:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.AvatarData(), source);
                    var list131 = instance.equippedEquipment;
                    if(list131 == null) list131 = new global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.Equipment>();
                    var fieldNumber132 = source.FieldNumber;
                    // equippedEquipment uses the same Equipment reader as field 7, so both fields
                    // accept identical entry bytes.
                    do { global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.Equipment> obj137 = list131; var tok134 = global::ProtoBuf.ProtoReader.StartSubItem(source); var obj138 = Read((global::com.weldanix.corgi.protocol.Equipment)null, source);global::ProtoBuf.ProtoReader.EndSubItem(tok134, source); obj137.Add(obj138); } while (source.TryReadFieldHeader(fieldNumber132));
                    break;
                case 10:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.AvatarData(), source);
                    instance.battlePoint = source.ReadInt32();
                    break;
                case 11:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.AvatarData(), source);
                    instance.questPoint = source.ReadInt32();
                    break;
                case 12:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.AvatarData(), source);
                    instance.battlePointRecoverRemainingTime = source.ReadInt32();
                    break;
                case 13:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.AvatarData(), source);
                    instance.questPointRecoverRemainingTime = source.ReadInt32();
                    break;
                case 14:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.AvatarData(), source);
                    var list167 = instance.avatarState;
                    if(list167 == null) list167 = new global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.AvatarState>();
                    var fieldNumber168 = source.FieldNumber;
                    // AvatarState entries are read with the same repeated sub-message loop,
                    // stopping at the first header with another number.
                    do { global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.AvatarState> obj173 = list167; var tok170 = global::ProtoBuf.ProtoReader.StartSubItem(source); var obj174 = Read((global::com.weldanix.corgi.protocol.AvatarState)null, source);global::ProtoBuf.ProtoReader.EndSubItem(tok170, source); obj173.Add(obj174); } while (source.TryReadFieldHeader(fieldNumber168));
                    break;
                case 15:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.AvatarData(), source);
                    instance.iconID = source.ReadInt32();
                    break;
                case 16:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.AvatarData(), source);
                    var list200 = instance.randomBuffer;
                    if(list200 == null) list200 = new global::System.Collections.Generic.List<int>();
                    // WireType String here marks the packed form: one length-delimited block of
                    // back-to-back varints. Otherwise each value arrives with its own header.
                    // Example: values 1 and 300, packed, are 0x82 0x01, length 3, then 0x01 0xAC
                    // 0x02. Unpacked, they are 0x80 0x01 0x01 followed by 0x80 0x01 0xAC 0x02.
                    if(source.WireType == global::ProtoBuf.WireType.String)
                    { global::ProtoBuf.SubItemToken packedToken199 = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source)) { var obj201 = source.ReadInt32();
                    list200.Add(obj201); }
                    global::ProtoBuf.ProtoReader.EndSubItem(packedToken199, source); }
                    else
                    { var fieldNumber204 = source.FieldNumber;
                    // In the unpacked form the first value's header is already consumed, and
                    // further values are read while the next header repeats this field number.
                    do { var obj203 = source.ReadInt32();
                    list200.Add(obj203); } while(source.TryReadFieldHeader(fieldNumber204)); }
                    break;
                case 17:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.AvatarData(), source);
                    // socialUnit follows the same merge-into-existing sub-message pattern as
                    // avatarAttrib.
                    global::com.weldanix.corgi.protocol.AvatarData obj212 = instance; var obj213 = instance.socialUnit; var tok214 = global::ProtoBuf.ProtoReader.StartSubItem(source); var obj215 = Read(obj213, source);global::ProtoBuf.ProtoReader.EndSubItem(tok214, source); if(obj215 != null) obj212.socialUnit = obj215;
                    break;
                case 18:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.AvatarData(), source);
                    // When the value arrives as a varint, this hint makes ReadInt64 decode it as
                    // zigzag. A wire value of 1 becomes -1 and 2 becomes 1; without the hint the
                    // same bytes would read as plain non-negative numbers.
                    source.Hint(global::ProtoBuf.WireType.SignedVariant);
                    global::com.weldanix.corgi.protocol.AvatarData obj222 = instance;
                    var obj223 = source.ReadInt64();
                    obj222.lastLoginTime = obj223;
                    break;
                case 19:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.AvatarData(), source);
                    instance.havaSetReferralCode = source.ReadBoolean();
                    break;
                case 20:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.AvatarData(), source);
                    global::com.weldanix.corgi.protocol.AvatarData obj241 = instance;
                    string obj242 = source.ReadString();
                    // As with the other strings, a null read leaves challengeMessage as it was.
                    if(obj242 != null) obj241.challengeMessage = obj242;
                    break;
                case 21:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.AvatarData(), source);
                    instance.followerSlotCount = source.ReadInt32();
                    break;
                case 22:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.AvatarData(), source);
                    var list252 = instance.skill;
                    if(list252 == null) list252 = new global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.Skill>();
                    var fieldNumber253 = source.FieldNumber;
                    // Skill entries use the repeated sub-message loop, each read from a null
                    // start.
                    do { global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.Skill> obj258 = list252; var tok255 = global::ProtoBuf.ProtoReader.StartSubItem(source); var obj259 = Read((global::com.weldanix.corgi.protocol.Skill)null, source);global::ProtoBuf.ProtoReader.EndSubItem(tok255, source); obj258.Add(obj259); } while (source.TryReadFieldHeader(fieldNumber253));
                    break;
                case 23:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.AvatarData(), source);
                    // masterFollowerUnit is merged into its current value, and assigned only when
                    // the nested Read returns non-null.
                    global::com.weldanix.corgi.protocol.AvatarData obj270 = instance; var obj271 = instance.masterFollowerUnit; var tok272 = global::ProtoBuf.ProtoReader.StartSubItem(source); var obj273 = Read(obj271, source);global::ProtoBuf.ProtoReader.EndSubItem(tok272, source); if(obj273 != null) obj270.masterFollowerUnit = obj273;
                    break;
                case 24:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.AvatarData(), source);
                    // friendUnit uses the same merge pattern as masterFollowerUnit.
                    global::com.weldanix.corgi.protocol.AvatarData obj282 = instance; var obj283 = instance.friendUnit; var tok284 = global::ProtoBuf.ProtoReader.StartSubItem(source); var obj285 = Read(obj283, source);global::ProtoBuf.ProtoReader.EndSubItem(tok284, source); if(obj285 != null) obj282.friendUnit = obj285;
                    break;
                case 25:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.AvatarData(), source);
                    var list294 = instance.friendCombatTimes;
                    if(list294 == null) list294 = new global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.CombatTimes>();
                    var fieldNumber295 = source.FieldNumber;
                    // friendCombatTimes and combatTimes (field 36) share the CombatTimes reader,
                    // so the two fields take identical entry bytes.
                    do { global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.CombatTimes> obj300 = list294; var tok297 = global::ProtoBuf.ProtoReader.StartSubItem(source); var obj301 = Read((global::com.weldanix.corgi.protocol.CombatTimes)null, source);global::ProtoBuf.ProtoReader.EndSubItem(tok297, source); obj300.Add(obj301); } while (source.TryReadFieldHeader(fieldNumber295));
                    break;
                case 26:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.AvatarData(), source);
                    var list311 = instance.avatarStatistics;
                    if(list311 == null) list311 = new global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.AvatarStatistics>();
                    var fieldNumber312 = source.FieldNumber;
                    // AvatarStatistics entries are read one per length-delimited entry until the
                    // field number changes.
                    do { global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.AvatarStatistics> obj317 = list311; var tok314 = global::ProtoBuf.ProtoReader.StartSubItem(source); var obj318 = Read((global::com.weldanix.corgi.protocol.AvatarStatistics)null, source);global::ProtoBuf.ProtoReader.EndSubItem(tok314, source); obj317.Add(obj318); } while (source.TryReadFieldHeader(fieldNumber312));
                    break;
                case 27:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.AvatarData(), source);
                    instance.createTime = source.ReadInt32();
                    break;
                case 28:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.AvatarData(), source);
                    // avatarGuild is read inside its own sub-item bounds and merged into any
                    // existing value.
                    global::com.weldanix.corgi.protocol.AvatarData obj334 = instance; var obj335 = instance.avatarGuild; var tok336 = global::ProtoBuf.ProtoReader.StartSubItem(source); var obj337 = Read(obj335, source);global::ProtoBuf.ProtoReader.EndSubItem(tok336, source); if(obj337 != null) obj334.avatarGuild = obj337;
                    break;
                case 29:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.AvatarData(), source);
                    instance.hasNewGift = source.ReadBoolean();
                    break;
                case 30:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.AvatarData(), source);
                    // avatarProperty is merged in the same way as the other single sub-messages.
                    global::com.weldanix.corgi.protocol.AvatarData obj346 = instance; var obj347 = instance.avatarProperty; var tok348 = global::ProtoBuf.ProtoReader.StartSubItem(source); var obj349 = Read(obj347, source);global::ProtoBuf.ProtoReader.EndSubItem(tok348, source); if(obj349 != null) obj346.avatarProperty = obj349;
                    break;
                case 31:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.AvatarData(), source);
                    instance.hasChooseProficient = source.ReadBoolean();
                    break;
                case 32:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.AvatarData(), source);
                    instance.exchangeGameMoneyTimes = source.ReadInt32();
                    break;
                case 33:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.AvatarData(), source);
                    instance.vip = source.ReadInt32();
                    break;
                case 34:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.AvatarData(), source);
                    instance.gatherFriendFollowerWorkTimes = source.ReadInt32();
                    break;
                case 35:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.AvatarData(), source);
                    instance.dailyTaskStep = source.ReadInt32();
                    break;
                case 36:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.AvatarData(), source);
                    var list385 = instance.combatTimes;
                    if(list385 == null) list385 = new global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.CombatTimes>();
                    var fieldNumber386 = source.FieldNumber;
                    do { global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.CombatTimes> obj391 = list385; var tok388 = global::ProtoBuf.ProtoReader.StartSubItem(source); var obj392 = Read((global::com.weldanix.corgi.protocol.CombatTimes)null, source);global::ProtoBuf.ProtoReader.EndSubItem(tok388, source); obj391.Add(obj392); } while (source.TryReadFieldHeader(fieldNumber386));
                    break;
                case 37:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.AvatarData(), source);
                    instance.skillStone = source.ReadInt32();
                    break;
                default:
                    // Unknown field numbers still create the object. SkipField then discards the
                    // value according to its wire type, so extra fields on the wire do not stop
                    // the read.
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.AvatarData(), source);
                    source.SkipField();
                    break;
            }
        }
        // A message with no fields at all, such as a zero-length sub-item, still returns a fresh
        // AvatarData rather than null.
        if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.AvatarData(), source);
        return instance;
    }
    /// <summary>
    /// Writes the fields of one PlayerData to dest. It expects a non-null instance, because GetType
    /// is called on it first.
    /// </summary>
    private static void Write(global::com.weldanix.corgi.protocol.PlayerData instance, global::ProtoBuf.ProtoWriter dest)
    {
        // Only the exact PlayerData type is accepted. An instance of a derived type throws through
        // ThrowUnexpectedSubtype, since this writer covers only PlayerData's own fields.
        if((object)instance.GetType() != typeof(global::com.weldanix.corgi.protocol.PlayerData))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.PlayerData), instance.GetType());
        }
        int tmp1 = instance.accountID;
        // accountID is written on every call, even when it is 0, unlike the numeric fields below.
        // Its header is the single byte 0x08, from (1<<3)|0.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp1, dest);
        int tmp2 = instance.realMoney;
        // A zero realMoney is omitted. A reader then leaves the field as the target already holds
        // it, which is 0 only for a fresh object.
        if(tmp2 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp2, dest);
        }
        int tmp3 = instance.gameMoney;
        if(tmp3 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp3, dest);
        }
        { var obj = instance.avatarData;
            // A null avatarData writes nothing for field 5.
            if(obj != null)
            {
                // The field 5 header is (5<<3)|2 = 42. StartSubItem and EndSubItem frame the
                // nested AvatarData bytes with their length prefix.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest); var tok = global::ProtoBuf.ProtoWriter.StartSubItem(obj, dest); Write((global::com.weldanix.corgi.protocol.AvatarData)obj, dest); global::ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
            } }
        { var s = instance.referralCode;
            // Null and empty strings are both omitted, so a reader cannot tell one from the other.
            if(s != null && s != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(s, dest);
            } }
        { var s = instance.email;
            // email follows the same rule: nothing is written for null or "".
            if(s != null && s != "")
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(s, dest);
            } }
        // Fields go out in ascending order 1, 3, 4, 5, 6, 7, 8. Number 2 is never written here.
        int tmp10 = instance.continuedLoginDays;
        if(tmp10 != default(int))
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(tmp10, dest);
        }
    }
    /// <summary>
    /// Merges one PlayerData message into instance, or into a new object, using the same loop, lazy
    /// creation and null-string rules as the AvatarData reader above.
    /// </summary>
    private static global::com.weldanix.corgi.protocol.PlayerData Read(global::com.weldanix.corgi.protocol.PlayerData instance, global::ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber) {
                case 1:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.PlayerData(), source);
                    instance.accountID = source.ReadInt32();
                    break;
                // There is no case 2, so a field 2 on the wire falls through to default and is
                // skipped.
                case 3:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.PlayerData(), source);
                    instance.realMoney = source.ReadInt32();
                    break;
                case 4:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.PlayerData(), source);
                    instance.gameMoney = source.ReadInt32();
                    break;
                case 5:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.PlayerData(), source);
                    // The nested message goes through the AvatarData Read above. It merges into
                    // the existing avatarData when one is present and assigns the result only when
                    // non-null.
                    global::com.weldanix.corgi.protocol.PlayerData obj31 = instance; var obj32 = instance.avatarData; var tok40 = global::ProtoBuf.ProtoReader.StartSubItem(source); var obj33 = Read(obj32, source);global::ProtoBuf.ProtoReader.EndSubItem(tok40, source); if(obj33 != null) obj31.avatarData = obj33;
                    break;
                case 6:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.PlayerData(), source);
                    global::com.weldanix.corgi.protocol.PlayerData obj41 = instance;
                    string obj42 = source.ReadString();
                    // A null string leaves referralCode unchanged.
                    if(obj42 != null) obj41.referralCode = obj42;
                    break;
                case 7:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.PlayerData(), source);
                    global::com.weldanix.corgi.protocol.PlayerData obj51 = instance;
                    string obj52 = source.ReadString();
                    // A null string leaves email unchanged.
                    if(obj52 != null) obj51.email = obj52;
                    break;
                case 8:
                    if (instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.PlayerData(), source);
                    instance.continuedLoginDays = source.ReadInt32();
                    break;
                default:
                    if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.PlayerData(), source);
                    // Unknown fields are skipped by wire type after the object has been created.
                    source.SkipField();
                    break;
            }
        }
        // An empty PlayerData message still yields a new object, so this method never returns
        // null.
        if(instance == null) global::ProtoBuf.ProtoReader.NoteObject(instance = new global::com.weldanix.corgi.protocol.PlayerData(), source);
        return instance;
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
