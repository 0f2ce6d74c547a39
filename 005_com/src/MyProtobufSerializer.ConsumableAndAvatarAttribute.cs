/*
 * Encodes and decodes three message types with protobuf-net's ProtoWriter and ProtoReader, as
 * static overloads on a TypeModel subclass. Each Write first rejects any object whose runtime type
 * is not exactly the declared one. It then writes a field header and a value for each field, in
 * ascending field-number order. Nested messages go through StartSubItem, the matching Write
 * overload, and EndSubItem. Each Read loops over field headers until the reader reports none left,
 * creates its target lazily, registers it with NoteObject, and skips unknown field numbers.
 */
using ProtoBuf.Meta;
public sealed partial class MyProtobufSerializer : TypeModel {
  /// <summary>
  /// Writes all four fields unconditionally, so zero values still appear on the wire; for example,
  /// amount = 5 produces header byte 0x10, from (2 &lt;&lt; 3) | 0, followed by the value byte
  /// 0x05.
  /// </summary>
  private static void Write(com.weldanix.corgi.protocol.Consumable obj, ProtoBuf.ProtoWriter dest) {
    // The comparison is on the exact runtime type, so a subclass instance is not written as its
    // base. Instead, both the expected and the actual type are passed to ThrowUnexpectedSubtype.
    if(obj.GetType() != typeof(com.weldanix.corgi.protocol.Consumable)) ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.Consumable), obj.GetType());
    // write fields
    int value1 = obj.consumableID;
    // Field 1 with the varint wire type gives header byte 0x08. A negative Int32 is sign-extended
    // in varint form and so takes ten bytes.
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(value1, dest);
    int value2 = obj.amount;
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(value2, dest);
    int value3 = obj.durationType;
    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(value3, dest);
    long value4 = obj.durationTime;
    // durationTime uses Fixed64, so it always takes eight bytes after header byte 0x21, from (4 <<
    // 3) | 1, whatever its value. The reader has to expect the same wire type for field 4.
    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Fixed64, dest);
    ProtoBuf.ProtoWriter.WriteInt64(value4, dest);
  }
  /// <summary>
  /// If obj is passed in, it is filled in place, so any field absent from the stream keeps the
  /// value obj already had. With null, a new instance is created when the first field header
  /// arrives.
  /// </summary>
  private static com.weldanix.corgi.protocol.Consumable Read(com.weldanix.corgi.protocol.Consumable obj, ProtoBuf.ProtoReader source) {
    int fieldNumber;
    // ReadFieldHeader returns a positive field number for each field and zero at the end of the
    // current message or sub-item, which ends the loop. Fields may arrive in any order, and a
    // repeated number overwrites the earlier value.
    while ((fieldNumber = source.ReadFieldHeader()) > 0)  { switch (fieldNumber) {
      // Each case creates the object on first use and calls NoteObject straight after
      // construction, so the instance is registered with the reader before any value is stored
      // into it.
      case 1:
        { if(obj == null) { obj = new com.weldanix.corgi.protocol.Consumable(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
          // reading data fields
          {
            // ReadInt32 decodes according to the wire type taken from the header just read. This
            // matches the varint that Write emits for fields 1 to 3.
            obj.consumableID = source.ReadInt32();
          }
        }
        break;
      case 2:
        { if(obj == null) { obj = new com.weldanix.corgi.protocol.Consumable(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
          // reading data fields
          {
            obj.amount = source.ReadInt32();
          }
        }
        break;
      case 3:
        { if(obj == null) { obj = new com.weldanix.corgi.protocol.Consumable(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
          // reading data fields
          {
            obj.durationType = source.ReadInt32();
          }
        }
        break;
      case 4:
        { if(obj == null) { obj = new com.weldanix.corgi.protocol.Consumable(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
          // reading data fields
          com.weldanix.corgi.protocol.Consumable typedObj = obj;
          { source.Hint(ProtoBuf.WireType.Fixed64);
            // The Hint call just above tells the reader to expect eight fixed bytes, so ReadInt64
            // consumes exactly what Write emitted for field 4.
            typedObj.durationTime = source.ReadInt64();
          }
        }
        break;
      // Unknown field numbers are consumed by SkipField and discarded, so a message with extra
      // fields still parses. The object is created here too, so a message holding only unknown
      // fields still yields an instance.
      default:
        {
          if(obj == null) { obj = new com.weldanix.corgi.protocol.Consumable(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
          source.SkipField();
          break;
        }
    } }
    // This is reached when the stream held no fields at all, for example a zero-length payload. It
    // guarantees the return value is never null.
    if(obj == null) { obj = new com.weldanix.corgi.protocol.Consumable(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
    return obj;
  }
  /// <summary>
  /// Unlike the Consumable writer, every field here is left out when it equals zero, so an
  /// attribute set that is all zeros encodes to zero bytes.
  /// </summary>
  private static void Write(com.weldanix.corgi.protocol.AvatarAttribute obj, ProtoBuf.ProtoWriter dest) {
    if(obj.GetType() != typeof(com.weldanix.corgi.protocol.AvatarAttribute)) ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.AvatarAttribute), obj.GetType());
    // write fields
    int value1 = obj.HP;
    // Omitting zero relies on a fresh instance on the reading side starting at zero. When reading
    // into a reused obj, an omitted field keeps its old value instead of becoming zero.
    if(value1 != default(int))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(value1, dest);
    }
    int value2 = obj.strength;
    if(value2 != default(int))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(value2, dest);
    }
    int value3 = obj.dexterity;
    if(value3 != default(int))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(value3, dest);
    }
    int value4 = obj.agility;
    if(value4 != default(int))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(value4, dest);
    }
    int value5 = obj.lucky;
    if(value5 != default(int))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(value5, dest);
    }
    int value6 = obj.level;
    if(value6 != default(int))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(value6, dest);
    }
    int value7 = obj.experience;
    if(value7 != default(int))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(value7, dest);
    }
    int value8 = obj.battlePower;
    if(value8 != default(int))
    {
      // Field numbers up to 15 fit in a one-byte header; here (8 << 3) | 0 = 0x40.
      ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(value8, dest);
    }
  }
  /// <summary>
  /// Uses the same loop as the Consumable reader, and cases 1 through 8 each assign one Int32
  /// field. Because Write leaves out zeros, a field missing from the stream is left at whatever
  /// value the target already holds.
  /// </summary>
  private static com.weldanix.corgi.protocol.AvatarAttribute Read(com.weldanix.corgi.protocol.AvatarAttribute obj, ProtoBuf.ProtoReader source) {
    int fieldNumber;
    while ((fieldNumber = source.ReadFieldHeader()) > 0)  { switch (fieldNumber) {
      case 1:
        { if(obj == null) { obj = new com.weldanix.corgi.protocol.AvatarAttribute(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
          // reading data fields
          {
            obj.HP = source.ReadInt32();
          }
        }
        break;
      case 2:
        { if(obj == null) { obj = new com.weldanix.corgi.protocol.AvatarAttribute(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
          // reading data fields
          {
            obj.strength = source.ReadInt32();
          }
        }
        break;
      case 3:
        { if(obj == null) { obj = new com.weldanix.corgi.protocol.AvatarAttribute(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
          // reading data fields
          {
            obj.dexterity = source.ReadInt32();
          }
        }
        break;
      case 4:
        { if(obj == null) { obj = new com.weldanix.corgi.protocol.AvatarAttribute(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
          // reading data fields
          {
            obj.agility = source.ReadInt32();
          }
        }
        break;
      case 5:
        { if(obj == null) { obj = new com.weldanix.corgi.protocol.AvatarAttribute(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
          // reading data fields
          {
            obj.lucky = source.ReadInt32();
          }
        }
        break;
      case 6:
        { if(obj == null) { obj = new com.weldanix.corgi.protocol.AvatarAttribute(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
          // reading data fields
          {
            obj.level = source.ReadInt32();
          }
        }
        break;
      case 7:
        { if(obj == null) { obj = new com.weldanix.corgi.protocol.AvatarAttribute(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
          // reading data fields
          {
            obj.experience = source.ReadInt32();
          }
        }
        break;
      case 8:
        { if(obj == null) { obj = new com.weldanix.corgi.protocol.AvatarAttribute(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
          // reading data fields
          {
            obj.battlePower = source.ReadInt32();
          }
        }
        break;
      // Unknown numbers are skipped rather than rejected, so a message carrying more attribute
      // fields than the eight handled here still reads.
      default:
        {
          if(obj == null) { obj = new com.weldanix.corgi.protocol.AvatarAttribute(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
          source.SkipField();
          break;
        }
    } }
    // This covers an empty sub-message, which is exactly what the writer above produces for an
    // all-zero attribute set.
    if(obj == null) { obj = new com.weldanix.corgi.protocol.AvatarAttribute(); ProtoBuf.ProtoReader.NoteObject(obj, source); }
    return obj;
  }
  /// <summary>
  /// Fields 1, 2, 4, 29 and 31 are written even when zero or false. The other scalars are dropped
  /// at their default value, strings when null or empty, and nested messages and lists when null.
  /// </summary>
  private static void Write(com.weldanix.corgi.protocol.AvatarData obj, ProtoBuf.ProtoWriter dest) {
    if(obj.GetType() != typeof(com.weldanix.corgi.protocol.AvatarData)) ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.AvatarData), obj.GetType());
    // write fields
    int value1 = obj.avatarID;
    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(value1, dest);
    int value2 = obj.avatarType;
    ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(value2, dest);
    string value3 = obj.avatarName;
    // A null name and an empty name both produce no field 3, so a reader cannot tell them apart.
    if (value3 != null && value3 != "")
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
      ProtoBuf.ProtoWriter.WriteString(value3, dest);
    }
    int value4 = obj.avatarResID;
    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteInt32(value4, dest);
    com.weldanix.corgi.protocol.AvatarAttribute value5 = obj.avatarAttrib;
    if(value5 != null) {
      // Wire type String means length-delimited. StartSubItem returns a token that EndSubItem must
      // receive to close the same sub-item. The body is written by the AvatarAttribute overload
      // above.
      ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
      ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value5, dest);
      Write(value5, dest);
      ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }
    // Each element is written as its own field 6 entry with a fresh header and sub-item, and the
    // list itself has no wrapper. As a result, an empty list and a null list both write nothing.
    System.Collections.Generic.List<com.weldanix.corgi.protocol.Facade> list6 = obj.facades;
    if(list6 != null) {
      System.Collections.Generic.List<com.weldanix.corgi.protocol.Facade> localList = list6;
      // Elements are not checked for null here; each one is handed to StartSubItem and Write as
      // is.
      foreach(com.weldanix.corgi.protocol.Facade iterItem in localList) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(iterItem, dest);
        Write(iterItem, dest);
        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
    }
    // This list has the same element type as field 9; only the field number tells the two lists
    // apart on the wire.
    System.Collections.Generic.List<com.weldanix.corgi.protocol.Equipment> list7 = obj.equipments;
    if(list7 != null) {
      System.Collections.Generic.List<com.weldanix.corgi.protocol.Equipment> localList = list7;
      foreach(com.weldanix.corgi.protocol.Equipment iterItem in localList) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(iterItem, dest);
        Write(iterItem, dest);
        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
    }
    System.Collections.Generic.List<com.weldanix.corgi.protocol.Consumable> list8 = obj.consumables;
    if(list8 != null) {
      System.Collections.Generic.List<com.weldanix.corgi.protocol.Consumable> localList = list8;
      foreach(com.weldanix.corgi.protocol.Consumable iterItem in localList) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(iterItem, dest);
        Write(iterItem, dest);
        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
    }
    // The list is written as field 9, so a reader must map 9 to equippedEquipment and 7 to
    // equipments to keep the two separate.
    System.Collections.Generic.List<com.weldanix.corgi.protocol.Equipment> list9 = obj.equippedEquipment;
    if(list9 != null) {
      System.Collections.Generic.List<com.weldanix.corgi.protocol.Equipment> localList = list9;
      foreach(com.weldanix.corgi.protocol.Equipment iterItem in localList) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(iterItem, dest);
        Write(iterItem, dest);
        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
    }
    int value10 = obj.battlePoint;
    if(value10 != default(int))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(value10, dest);
    }
    int value11 = obj.questPoint;
    if(value11 != default(int))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(value11, dest);
    }
    int value12 = obj.battlePointRecoverRemainingTime;
    if(value12 != default(int))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(value12, dest);
    }
    int value13 = obj.questPointRecoverRemainingTime;
    if(value13 != default(int))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(value13, dest);
    }
    System.Collections.Generic.List<com.weldanix.corgi.protocol.AvatarState> list14 = obj.avatarState;
    if(list14 != null) {
      System.Collections.Generic.List<com.weldanix.corgi.protocol.AvatarState> localList = list14;
      foreach(com.weldanix.corgi.protocol.AvatarState iterItem in localList) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.String, dest);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(iterItem, dest);
        Write(iterItem, dest);
        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
    }
    int value15 = obj.iconID;
    if(value15 != default(int))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(value15, dest);
    }
    // The integers are written unpacked: each one gets its own field 16 header, which takes two
    // bytes (128 as the varint 0x80 0x01). Three values therefore cost six header bytes plus their
    // varints.
    System.Collections.Generic.List<int> list16 = obj.randomBuffer;
    if(list16 != null) {
      System.Collections.Generic.List<int> localList = list16;
      foreach(int iterItem in localList) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(iterItem, dest);
      }
    }
    com.weldanix.corgi.protocol.SocialUnit value17 = obj.socialUnit;
    if(value17 != null) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.String, dest);
      ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value17, dest);
      Write(value17, dest);
      ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }
    long value18 = obj.lastLoginTime;
    // This is written with Fixed64 and only when nonzero. The header for field 18 is (18 << 3) | 1
    // = 145, encoded as the varint 0x91 0x01.
    if(value18 != default(long))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.Fixed64, dest);
      ProtoBuf.ProtoWriter.WriteInt64(value18, dest);
    }
    // WriteBoolean emits a single varint byte, 1 for true. False never reaches it for
    // havaSetReferralCode because of the default check.
    bool value19 = obj.havaSetReferralCode;
    if(value19 != default(bool))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteBoolean(value19, dest);
    }
    string value20 = obj.challengeMessage;
    // This follows the same rule as avatarName: a null or empty challengeMessage writes no field
    // 20.
    if (value20 != null && value20 != "")
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, dest);
      ProtoBuf.ProtoWriter.WriteString(value20, dest);
    }
    int value21 = obj.followerSlotCount;
    if(value21 != default(int))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(value21, dest);
    }
    // Each Skill becomes its own length-delimited field 22 entry. Its body comes from the Skill
    // overload of Write, with StartSubItem and EndSubItem paired around it.
    System.Collections.Generic.List<com.weldanix.corgi.protocol.Skill> list22 = obj.skill;
    if(list22 != null) {
      System.Collections.Generic.List<com.weldanix.corgi.protocol.Skill> localList = list22;
      foreach(com.weldanix.corgi.protocol.Skill iterItem in localList) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.String, dest);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(iterItem, dest);
        Write(iterItem, dest);
        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
    }
    // These single nested messages, fields 23, 24, 28 and 30, are omitted only when null. A
    // non-null instance with nothing to write still produces its header and a zero length.
    com.weldanix.corgi.protocol.MasterFollowerUnit value23 = obj.masterFollowerUnit;
    if(value23 != null) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(23, ProtoBuf.WireType.String, dest);
      ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value23, dest);
      Write(value23, dest);
      ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }
    com.weldanix.corgi.protocol.FriendUnit value24 = obj.friendUnit;
    if(value24 != null) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(24, ProtoBuf.WireType.String, dest);
      ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value24, dest);
      Write(value24, dest);
      ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }
    // This list shares its element type with field 36, combatTimes; field numbers 25 and 36 keep
    // the two lists distinct.
    System.Collections.Generic.List<com.weldanix.corgi.protocol.CombatTimes> list25 = obj.friendCombatTimes;
    if(list25 != null) {
      System.Collections.Generic.List<com.weldanix.corgi.protocol.CombatTimes> localList = list25;
      foreach(com.weldanix.corgi.protocol.CombatTimes iterItem in localList) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.String, dest);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(iterItem, dest);
        Write(iterItem, dest);
        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
    }
    System.Collections.Generic.List<com.weldanix.corgi.protocol.AvatarStatistics> list26 = obj.avatarStatistics;
    if(list26 != null) {
      System.Collections.Generic.List<com.weldanix.corgi.protocol.AvatarStatistics> localList = list26;
      foreach(com.weldanix.corgi.protocol.AvatarStatistics iterItem in localList) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.String, dest);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(iterItem, dest);
        Write(iterItem, dest);
        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
    }
    int value27 = obj.createTime;
    if(value27 != default(int))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(27, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(value27, dest);
    }
    com.weldanix.corgi.protocol.AvatarGuild value28 = obj.avatarGuild;
    if(value28 != null) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(28, ProtoBuf.WireType.String, dest);
      ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value28, dest);
      Write(value28, dest);
      ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }
    // hasNewGift is always written, so false appears on the wire as a 0 byte rather than being
    // omitted as field 19 is.
    bool value29 = obj.hasNewGift;
    ProtoBuf.ProtoWriter.WriteFieldHeader(29, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteBoolean(value29, dest);
    com.weldanix.corgi.protocol.AvatarProperty value30 = obj.avatarProperty;
    if(value30 != null) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(30, ProtoBuf.WireType.String, dest);
      ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value30, dest);
      Write(value30, dest);
      ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }
    // hasChooseProficient is written unconditionally for the same reason as field 29, costing two
    // bytes even when false.
    bool value31 = obj.hasChooseProficient;
    ProtoBuf.ProtoWriter.WriteFieldHeader(31, ProtoBuf.WireType.Variant, dest);
    ProtoBuf.ProtoWriter.WriteBoolean(value31, dest);
    int value32 = obj.exchangeGameMoneyTimes;
    if(value32 != default(int))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(32, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(value32, dest);
    }
    int value33 = obj.vip;
    if(value33 != default(int))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(33, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(value33, dest);
    }
    int value34 = obj.gatherFriendFollowerWorkTimes;
    if(value34 != default(int))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(34, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(value34, dest);
    }
    int value35 = obj.dailyTaskStep;
    if(value35 != default(int))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(35, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(value35, dest);
    }
    // Like the other repeated message fields, each element gets its own header, and a null or
    // empty list writes nothing.
    System.Collections.Generic.List<com.weldanix.corgi.protocol.CombatTimes> list36 = obj.combatTimes;
    if(list36 != null) {
      System.Collections.Generic.List<com.weldanix.corgi.protocol.CombatTimes> localList = list36;
      foreach(com.weldanix.corgi.protocol.CombatTimes iterItem in localList) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(36, ProtoBuf.WireType.String, dest);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(iterItem, dest);
        Write(iterItem, dest);
        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
    }
    // Field 37 is the last one written. Its header needs two bytes because 37 exceeds 15, giving
    // (37 << 3) | 0 = 296, encoded as 0xA8 0x02.
    int value37 = obj.skillStone;
    if(value37 != default(int))
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(37, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(value37, dest);
    }
  }
}
