public sealed partial class MyProtobufSerializer : ProtoBuf.Meta.TypeModel {
  /// <summary>
  /// Emits fields in ascending field-number order and leaves out any value equal to its type
  /// default, so a zero time adds no bytes at all.
  /// </summary>
  private static void Write(com.weldanix.corgi.protocol.AddEquipment obj, ProtoBuf.ProtoWriter dest) {
    // Compares exact runtime types, so a derived instance throws instead of being written with
    // only the fields known here.
    if ((object)obj.GetType() != (object)typeof(com.weldanix.corgi.protocol.AddEquipment)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.AddEquipment), obj.GetType());
    long val = obj.time;
    // A time of 0 is skipped, and the reader then leaves time at whatever the constructed object
    // holds, so 0 and absent look the same on the wire.
    if (val != default(long)) {
      // SignedVariant zigzag-encodes the value so small negatives stay short: -3 maps to 5, which
      // gives the two bytes 0x08 0x05 (field 1 with wire type 0, then 5).
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.SignedVariant, dest);
      ProtoBuf.ProtoWriter.WriteInt64(val, dest);
    }
    // A null list writes nothing, and so does an empty list, so both read back the same way.
    System.Collections.Generic.List<com.weldanix.corgi.protocol.Equipment> list1 = obj.equipment;
    if (list1 != null) {
      // Iterates with the list's own enumerator, so a change to the list during the write throws
      // instead of producing partial output.
      System.Collections.Generic.List<com.weldanix.corgi.protocol.Equipment>.Enumerator en = list1.GetEnumerator();
      while (en.MoveNext()) {
        com.weldanix.corgi.protocol.Equipment val2 = en.Current;
        // Each element gets its own field-2 header with the length-delimited wire type, so the
        // repeated field is unpacked: one header per entry.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
        // StartSubItem and EndSubItem bracket the nested Write so the writer can record the
        // element's byte length, and they must stay paired around exactly one nested write.
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val2, dest);
        Write(val2, dest);
        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
    }
  }
  /// <summary>
  /// Reads headers until ReadFieldHeader returns 0, which marks the end of the current message or
  /// sub-item; obj may be null, and then an instance is created on the first field, or at the end
  /// if no field arrives.
  /// </summary>
  private static com.weldanix.corgi.protocol.AddEquipment Read(com.weldanix.corgi.protocol.AddEquipment obj, ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          // NoteObject registers the new instance with the reader right after construction, which
          // is why every case repeats the same lazy-creation step before touching obj.
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.AddEquipment(), source);
          com.weldanix.corgi.protocol.AddEquipment x = obj;
          // The hint must come before ReadInt64 so the varint is zigzag-decoded to match the
          // writer's SignedVariant; without it the wire value 5 would read back as 5 instead of
          // -3.
          source.Hint(ProtoBuf.WireType.SignedVariant);
          x.time = source.ReadInt64();
          break;
        }
        case 2: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.AddEquipment(), source);
          System.Collections.Generic.List<com.weldanix.corgi.protocol.Equipment> list0 = obj.equipment;
          // A null list is replaced by a fresh one before any element is decoded into it.
          if (list0 == default(System.Collections.Generic.List<com.weldanix.corgi.protocol.Equipment>)) list0 = new System.Collections.Generic.List<com.weldanix.corgi.protocol.Equipment>();
          // The current field number is captured so the loop below can keep consuming consecutive
          // entries that carry the same number.
          int num6 = source.FieldNumber;
          do {
            System.Collections.Generic.List<com.weldanix.corgi.protocol.Equipment> list1 = list0;
            // Each element is a length-delimited sub-message, and the token limits the nested Read
            // to that element's bytes, where ReadFieldHeader returns 0 at the limit and ends the
            // nested loop.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
            com.weldanix.corgi.protocol.Equipment val = Read(default(com.weldanix.corgi.protocol.Equipment), source);
            ProtoBuf.ProtoReader.EndSubItem(token, source);
            list1.Add(val);
          } while (source.TryReadFieldHeader(num6));
          break;
        }
        // Unknown field numbers are skipped according to their wire type, so messages that carry
        // extra fields still decode.
        default: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.AddEquipment(), source);
          source.SkipField();
          break;
        }
      }
    }
    // Makes sure the result is not null even for an empty message: with zero bytes the loop never
    // runs, and a default instance is returned.
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.AddEquipment(), source);
    return obj;
  }
  /// <summary>
  /// Only fields 2 and 3 are emitted; no field 1 is written for this message.
  /// </summary>
  private static void Write(com.weldanix.corgi.protocol.EquipWeaponReq obj, ProtoBuf.ProtoWriter dest) {
    if ((object)obj.GetType() != (object)typeof(com.weldanix.corgi.protocol.EquipWeaponReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.EquipWeaponReq), obj.GetType());
    // A null guid writes nothing, but a non-null empty array still writes a header and a zero
    // length, so empty and null differ on the wire.
    byte[] val1 = obj.newWeaponGuid;
    if (val1 != null) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
      ProtoBuf.ProtoWriter.WriteBytes(val1, dest);
    }
    // Uses plain Variant rather than the zigzag used for time, so a negative callback such as -1
    // is sign-extended to ten varint bytes.
    int val2 = obj.callback;
    if (val2 != default(int)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
    }
  }
  /// <summary>
  /// Mirrors the writer's field numbers 2 and 3; a field 1 in the input falls to the default branch
  /// and is skipped.
  /// </summary>
  private static com.weldanix.corgi.protocol.EquipWeaponReq Read(com.weldanix.corgi.protocol.EquipWeaponReq obj, ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        case 2: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.EquipWeaponReq(), source);
          com.weldanix.corgi.protocol.EquipWeaponReq x = obj;
          // AppendBytes joins the incoming bytes onto any array already in newWeaponGuid, so if
          // obj is passed in with a 2-byte guid and the stream carries 3 bytes, the result has 5
          // bytes; a repeated field 2 is joined the same way.
          byte[] val = ProtoBuf.ProtoReader.AppendBytes(obj.newWeaponGuid, source);
          if (val != null) x.newWeaponGuid = val;
          break;
        }
        case 3: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.EquipWeaponReq(), source);
          // No hint is given, so the value is read as a plain varint, which matches the Variant
          // written by the paired Write.
          obj.callback = source.ReadInt32();
          break;
        }
        default: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.EquipWeaponReq(), source);
          source.SkipField();
          break;
        }
      }
    }
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.EquipWeaponReq(), source);
    return obj;
  }
  /// <summary>
  /// Writes result, callback and the guid under fields 1, 2 and 4; field 3 is not used by this
  /// pair.
  /// </summary>
  private static void Write(com.weldanix.corgi.protocol.EquipWeaponRes obj, ProtoBuf.ProtoWriter dest) {
    if ((object)obj.GetType() != (object)typeof(com.weldanix.corgi.protocol.EquipWeaponRes)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.EquipWeaponRes), obj.GetType());
    // A result of 0 is omitted, so a reader sees no field 1 and keeps the constructed default.
    int val1 = obj.result;
    if (val1 != default(int)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
    }
    int val2 = obj.callback;
    if (val2 != default(int)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
    }
    // The guid goes last under field 4, though the reader accepts it in any position.
    byte[] val3 = obj.newWeaponGuid;
    if (val3 != null) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
      ProtoBuf.ProtoWriter.WriteBytes(val3, dest);
    }
  }
  /// <summary>
  /// A field 3 in the input is treated as unknown and skipped, while the other three cases mirror
  /// the writer.
  /// </summary>
  private static com.weldanix.corgi.protocol.EquipWeaponRes Read(com.weldanix.corgi.protocol.EquipWeaponRes obj, ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.EquipWeaponRes(), source);
          // A later occurrence of the same scalar field overwrites an earlier one, so the last
          // value in the stream wins.
          obj.result = source.ReadInt32();
          break;
        }
        case 2: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.EquipWeaponRes(), source);
          obj.callback = source.ReadInt32();
          break;
        }
        case 4: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.EquipWeaponRes(), source);
          com.weldanix.corgi.protocol.EquipWeaponRes x = obj;
          // Same concatenating read as the request's guid, so bytes already in newWeaponGuid stay
          // in front of the incoming ones.
          byte[] val = ProtoBuf.ProtoReader.AppendBytes(obj.newWeaponGuid, source);
          if (val != null) x.newWeaponGuid = val;
          break;
        }
        default: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.EquipWeaponRes(), source);
          source.SkipField();
          break;
        }
      }
    }
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.EquipWeaponRes(), source);
    return obj;
  }
  /// <summary>
  /// Three plain varint fields, and a callback, bonus or skillStone of 0 is left out and reads back
  /// as the instance's default.
  /// </summary>
  private static void Write(com.weldanix.corgi.protocol.AddCombatBonusReq obj, ProtoBuf.ProtoWriter dest) {
    if ((object)obj.GetType() != (object)typeof(com.weldanix.corgi.protocol.AddCombatBonusReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.AddCombatBonusReq), obj.GetType());
    int val1 = obj.callback;
    if (val1 != default(int)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
    }
    int val2 = obj.bonus;
    if (val2 != default(int)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
    }
    int val3 = obj.skillStone;
    if (val3 != default(int)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(val3, dest);
    }
  }
  /// <summary>
  /// Each case reads one varint into its own field, so the fields can arrive in any order and still
  /// land correctly.
  /// </summary>
  private static com.weldanix.corgi.protocol.AddCombatBonusReq Read(com.weldanix.corgi.protocol.AddCombatBonusReq obj, ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.AddCombatBonusReq(), source);
          obj.callback = source.ReadInt32();
          break;
        }
        case 2: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.AddCombatBonusReq(), source);
          obj.bonus = source.ReadInt32();
          break;
        }
        case 3: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.AddCombatBonusReq(), source);
          obj.skillStone = source.ReadInt32();
          break;
        }
        default: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.AddCombatBonusReq(), source);
          source.SkipField();
          break;
        }
      }
    }
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.AddCombatBonusReq(), source);
    return obj;
  }
  /// <summary>
  /// Same fields as the request plus result at 2, so callback keeps field 1 while bonus and
  /// skillStone move to 3 and 4; reusing the request's numbering here would misread bonus as
  /// result.
  /// </summary>
  private static void Write(com.weldanix.corgi.protocol.AddCombatBonusRes obj, ProtoBuf.ProtoWriter dest) {
    if ((object)obj.GetType() != (object)typeof(com.weldanix.corgi.protocol.AddCombatBonusRes)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.AddCombatBonusRes), obj.GetType());
    int val1 = obj.callback;
    if (val1 != default(int)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
    }
    int val2 = obj.result;
    if (val2 != default(int)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
    }
    int val3 = obj.bonus;
    if (val3 != default(int)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(val3, dest);
    }
    int val4 = obj.skillStone;
    if (val4 != default(int)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(val4, dest);
    }
  }
  /// <summary>
  /// The case numbers must stay in step with the writer above: swapping 2 and 3 would put the bonus
  /// into result.
  /// </summary>
  private static com.weldanix.corgi.protocol.AddCombatBonusRes Read(com.weldanix.corgi.protocol.AddCombatBonusRes obj, ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.AddCombatBonusRes(), source);
          obj.callback = source.ReadInt32();
          break;
        }
        case 2: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.AddCombatBonusRes(), source);
          obj.result = source.ReadInt32();
          break;
        }
        case 3: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.AddCombatBonusRes(), source);
          obj.bonus = source.ReadInt32();
          break;
        }
        case 4: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.AddCombatBonusRes(), source);
          obj.skillStone = source.ReadInt32();
          break;
        }
        default: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.AddCombatBonusRes(), source);
          source.SkipField();
          break;
        }
      }
    }
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.AddCombatBonusRes(), source);
    return obj;
  }
  /// <summary>
  /// Four scalar varints in field order 1 to 4, and any of them that is zero is dropped from the
  /// output.
  /// </summary>
  private static void Write(com.weldanix.corgi.protocol.RaffleWeaponReq obj, ProtoBuf.ProtoWriter dest) {
    if ((object)obj.GetType() != (object)typeof(com.weldanix.corgi.protocol.RaffleWeaponReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.RaffleWeaponReq), obj.GetType());
    int val1 = obj.raffleType;
    if (val1 != default(int)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
    }
    int val2 = obj.callback;
    if (val2 != default(int)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
    }
    int val3 = obj.level;
    if (val3 != default(int)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(val3, dest);
    }
    int val4 = obj.id;
    if (val4 != default(int)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(val4, dest);
    }
  }
  /// <summary>
  /// Builds the request from whichever of fields 1 to 4 are present, while absent ones keep the
  /// constructor's values.
  /// </summary>
  private static com.weldanix.corgi.protocol.RaffleWeaponReq Read(com.weldanix.corgi.protocol.RaffleWeaponReq obj, ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.RaffleWeaponReq(), source);
          obj.raffleType = source.ReadInt32();
          break;
        }
        case 2: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.RaffleWeaponReq(), source);
          obj.callback = source.ReadInt32();
          break;
        }
        case 3: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.RaffleWeaponReq(), source);
          obj.level = source.ReadInt32();
          break;
        }
        case 4: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.RaffleWeaponReq(), source);
          obj.id = source.ReadInt32();
          break;
        }
        default: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.RaffleWeaponReq(), source);
          source.SkipField();
          break;
        }
      }
    }
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.RaffleWeaponReq(), source);
    return obj;
  }
  /// <summary>
  /// Writes scalar and repeated fields in number order: result, callback, weapons, currencyType,
  /// moneyDelta, skill.
  /// </summary>
  private static void Write(com.weldanix.corgi.protocol.RaffleWeaponRes obj, ProtoBuf.ProtoWriter dest) {
    if ((object)obj.GetType() != (object)typeof(com.weldanix.corgi.protocol.RaffleWeaponRes)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.RaffleWeaponRes), obj.GetType());
    int val1 = obj.result;
    if (val1 != default(int)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(val1, dest);
    }
    int val2 = obj.callback;
    if (val2 != default(int)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
    }
    // Each weapon is written as its own field-3 sub-message through the Equipment writer, with the
    // same layout as field 2 of AddEquipment.
    System.Collections.Generic.List<com.weldanix.corgi.protocol.Equipment> list3 = obj.weapons;
    if (list3 != null) {
      System.Collections.Generic.List<com.weldanix.corgi.protocol.Equipment>.Enumerator en = list3.GetEnumerator();
      while (en.MoveNext()) {
        com.weldanix.corgi.protocol.Equipment val3 = en.Current;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val3, dest);
        Write(val3, dest);
        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
    }
    int val4 = obj.currencyType;
    if (val4 != default(int)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(val4, dest);
    }
    // moneyDelta uses plain Variant, so a negative delta such as -50 is written as ten varint
    // bytes.
    int val5 = obj.moneyDelta;
    if (val5 != default(int)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(val5, dest);
    }
    // Skills follow the same unpacked pattern under field 6 and hand each element to the Skill
    // writer.
    System.Collections.Generic.List<com.weldanix.corgi.protocol.Skill> list6 = obj.skill;
    if (list6 != null) {
      System.Collections.Generic.List<com.weldanix.corgi.protocol.Skill>.Enumerator en = list6.GetEnumerator();
      while (en.MoveNext()) {
        com.weldanix.corgi.protocol.Skill val6 = en.Current;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(val6, dest);
        Write(val6, dest);
        ProtoBuf.ProtoWriter.EndSubItem(token, dest);
      }
    }
  }
  /// <summary>
  /// The two repeated fields, 3 and 6, use the do/while grouping loop, while the four scalar fields
  /// read one value per header.
  /// </summary>
  private static com.weldanix.corgi.protocol.RaffleWeaponRes Read(com.weldanix.corgi.protocol.RaffleWeaponRes obj, ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.RaffleWeaponRes(), source);
          obj.result = source.ReadInt32();
          break;
        }
        case 2: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.RaffleWeaponRes(), source);
          obj.callback = source.ReadInt32();
          break;
        }
        case 3: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.RaffleWeaponRes(), source);
          // Creates the list when weapons is null, then decodes consecutive field-3 entries into
          // it.
          System.Collections.Generic.List<com.weldanix.corgi.protocol.Equipment> list13 = obj.weapons;
          if (list13 == default(System.Collections.Generic.List<com.weldanix.corgi.protocol.Equipment>)) list13 = new System.Collections.Generic.List<com.weldanix.corgi.protocol.Equipment>();
          // The captured number stops the grouping loop at the first header that is not field 3.
          int num26 = source.FieldNumber;
          do {
            System.Collections.Generic.List<com.weldanix.corgi.protocol.Equipment> list14 = list13;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
            com.weldanix.corgi.protocol.Equipment val13 = Read(default(com.weldanix.corgi.protocol.Equipment), source);
            ProtoBuf.ProtoReader.EndSubItem(token, source);
            list14.Add(val13);
          } while (source.TryReadFieldHeader(num26));
          break;
        }
        case 4: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.RaffleWeaponRes(), source);
          obj.currencyType = source.ReadInt32();
          break;
        }
        case 5: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.RaffleWeaponRes(), source);
          obj.moneyDelta = source.ReadInt32();
          break;
        }
        case 6: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.RaffleWeaponRes(), source);
          System.Collections.Generic.List<com.weldanix.corgi.protocol.Skill> list17 = obj.skill;
          if (list17 == default(System.Collections.Generic.List<com.weldanix.corgi.protocol.Skill>)) list17 = new System.Collections.Generic.List<com.weldanix.corgi.protocol.Skill>();
          // Field 6 entries run through the same grouping loop with Skill as the element type, and
          // the captured number keeps weapon and skill entries apart.
          int num29 = source.FieldNumber;
          do {
            System.Collections.Generic.List<com.weldanix.corgi.protocol.Skill> list18 = list17;
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
            com.weldanix.corgi.protocol.Skill val17 = Read(default(com.weldanix.corgi.protocol.Skill), source);
            ProtoBuf.ProtoReader.EndSubItem(token, source);
            list18.Add(val17);
          } while (source.TryReadFieldHeader(num29));
          break;
        }
        default: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.RaffleWeaponRes(), source);
          source.SkipField();
          break;
        }
      }
    }
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.RaffleWeaponRes(), source);
    return obj;
  }
  /// <summary>
  /// Both guids are length-delimited byte fields, old under 1 and new under 2, and each is left out
  /// only when it is null.
  /// </summary>
  private static void Write(com.weldanix.corgi.protocol.ReplaceWeaponReq obj, ProtoBuf.ProtoWriter dest) {
    if ((object)obj.GetType() != (object)typeof(com.weldanix.corgi.protocol.ReplaceWeaponReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.ReplaceWeaponReq), obj.GetType());
    byte[] val1 = obj.oldWeaponGuid;
    if (val1 != null) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
      ProtoBuf.ProtoWriter.WriteBytes(val1, dest);
    }
    byte[] val2 = obj.newWeaponGuid;
    if (val2 != null) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
      ProtoBuf.ProtoWriter.WriteBytes(val2, dest);
    }
    int val3 = obj.callback;
    if (val3 != default(int)) {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
      ProtoBuf.ProtoWriter.WriteInt32(val3, dest);
    }
  }
  /// <summary>
  /// Reads the two guid fields with AppendBytes and the callback as a varint, and skips unknown
  /// numbers.
  /// </summary>
  private static com.weldanix.corgi.protocol.ReplaceWeaponReq Read(com.weldanix.corgi.protocol.ReplaceWeaponReq obj, ProtoBuf.ProtoReader source) {
    int num;
    while ((num = source.ReadFieldHeader()) > 0) {
      switch (num) {
        case 1: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.ReplaceWeaponReq(), source);
          com.weldanix.corgi.protocol.ReplaceWeaponReq x1 = obj;
          // Appends to any existing oldWeaponGuid, so a reused instance gathers bytes instead of
          // having them replaced.
          byte[] val1 = ProtoBuf.ProtoReader.AppendBytes(obj.oldWeaponGuid, source);
          if (val1 != null) x1.oldWeaponGuid = val1;
          break;
        }
        case 2: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.ReplaceWeaponReq(), source);
          com.weldanix.corgi.protocol.ReplaceWeaponReq x2 = obj;
          byte[] val2 = ProtoBuf.ProtoReader.AppendBytes(obj.newWeaponGuid, source);
          if (val2 != null) x2.newWeaponGuid = val2;
          break;
        }
        case 3: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.ReplaceWeaponReq(), source);
          obj.callback = source.ReadInt32();
          break;
        }
        default: {
          if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.ReplaceWeaponReq(), source);
          source.SkipField();
          break;
        }
      }
    }
    // As in every reader here, this fallback means a caller that passes null always gets an
    // instance back.
    if (obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new com.weldanix.corgi.protocol.ReplaceWeaponReq(), source);
    return obj;
  }
}
