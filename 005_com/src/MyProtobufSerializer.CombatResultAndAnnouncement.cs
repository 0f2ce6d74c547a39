public sealed partial class MyProtobufSerializer : global::ProtoBuf.Meta.TypeModel
{
  /// <summary>
  /// Fills a GuildCombat from the reader's current message and returns it. A non-null instance is
  /// filled in place: fields absent from the stream keep their earlier values, and a field number
  /// that appears twice overwrites the first value. A null instance is created on the first field,
  /// or after the loop when the message has no fields, so the result is never null.
  /// </summary>
  private static global::com.weldanix.corgi.protocol.GuildCombat Read(global::com.weldanix.corgi.protocol.GuildCombat instance, global::ProtoBuf.ProtoReader source)
  {
    int num;
    // ReadFieldHeader returns 0 at the end of the message or sub-message, which ends the loop.
    // Each case consumes exactly one value, so the reader is left at the next header.
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          // This lazy creation repeats in every case. NoteObject registers the new object with the
          // reader straight after construction, before any value is read into it.
          if (instance == null)
          {
            instance = new global::com.weldanix.corgi.protocol.GuildCombat();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          // Plain Variant read with no Hint, matching an int32 field written with
          // WireType.Variant.
          instance.guildID = source.ReadInt32();
          continue;
        case 2:
          if (instance == null)
          {
            instance = new global::com.weldanix.corgi.protocol.GuildCombat();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          instance.level = source.ReadInt32();
          continue;
        case 3:
          if (instance == null)
          {
            instance = new global::com.weldanix.corgi.protocol.GuildCombat();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          instance.contribution = source.ReadInt32();
          continue;
        case 4:
          if (instance == null)
          {
            instance = new global::com.weldanix.corgi.protocol.GuildCombat();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          // Hint switches the pending varint to zigzag decoding, matching a writer that used
          // SignedVariant. Without it, a value written as -1 arrives as the raw varint 1 and would
          // be read as 1.
          source.Hint(global::ProtoBuf.WireType.SignedVariant);
          // The 64-bit field uses zigzag so small negatives stay short: -3 is sent as 5, in one
          // byte, instead of a ten-byte sign-extended varint.
          instance.totalContribution = source.ReadInt64();
          continue;
        case 5:
          if (instance == null)
          {
            instance = new global::com.weldanix.corgi.protocol.GuildCombat();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          instance.guildItemCount = source.ReadInt32();
          continue;
        case 6:
          if (instance == null)
          {
            instance = new global::com.weldanix.corgi.protocol.GuildCombat();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          instance.bossID = source.ReadInt32();
          continue;
        case 7:
          if (instance == null)
          {
            instance = new global::com.weldanix.corgi.protocol.GuildCombat();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          // Same zigzag Hint as field 4. Every 64-bit field in this type needs it, and the writer
          // must use SignedVariant for the same numbers.
          source.Hint(global::ProtoBuf.WireType.SignedVariant);
          instance.bossHP = source.ReadInt64();
          continue;
        case 8:
          if (instance == null)
          {
            instance = new global::com.weldanix.corgi.protocol.GuildCombat();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          // Third zigzag-encoded long. Dropping the Hint here would misread any value from a
          // SignedVariant writer.
          source.Hint(global::ProtoBuf.WireType.SignedVariant);
          instance.bossBornTime = source.ReadInt64();
          continue;
        default:
          // Unknown field numbers still force creation of the instance. SkipField then discards
          // the value according to its wire type, so messages carrying extra fields still parse.
          if (instance == null)
          {
            instance = new global::com.weldanix.corgi.protocol.GuildCombat();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          source.SkipField();
          continue;
      }
    }
    // Reached only when no field created the object. An empty message therefore yields a
    // default-constructed GuildCombat, not null.
    if (instance == null)
    {
      instance = new global::com.weldanix.corgi.protocol.GuildCombat();
      global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
    }
    return instance;
  }
  /// <summary>
  /// Writes Result in ascending field-number order. Each scalar is omitted when it holds 0 or
  /// false, so the reader keeps whatever the instance already holds for that field.
  /// </summary>
  private static void Write(global::com.weldanix.corgi.protocol.CombatResult.Result instance, global::ProtoBuf.ProtoWriter dest)
  {
    // Objects of a derived type are rejected with an exception. This writer emits only the fields
    // declared on Result, so the extra data of a derived type would be lost.
    if (instance.GetType() != typeof (global::com.weldanix.corgi.protocol.CombatResult.Result))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::com.weldanix.corgi.protocol.CombatResult.Result), instance.GetType());
    int num1 = instance.playerIndex;
    // Int32 is sent as a plain Variant. A negative value such as -5 is sign-extended to 64 bits
    // and takes ten bytes, unlike the zigzag longs in the other writers.
    if (num1 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
    }
    // Only true is written. When field 2 is absent the reader leaves isWinner untouched.
    bool flag1 = instance.isWinner;
    if (flag1)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteBoolean(flag1, dest);
    }
    int num2 = instance.expGain;
    if (num2 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
    }
    int num3 = instance.moneyGain;
    if (num3 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
    }
    int num4 = instance.dropMoney;
    if (num4 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
    }
    // A null endAction writes nothing, so field 6 is absent from the output.
    global::com.weldanix.corgi.protocol.ActionRecord endAction1 = instance.endAction;
    if (endAction1 != null)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
      // StartSubItem and EndSubItem bracket the nested message so it is length-prefixed under a
      // length-delimited (String) header. The token must go back to EndSubItem in the same nesting
      // order. The call between them is this class's ActionRecord overload.
      global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object) endAction1, dest);
      global::MyProtobufSerializer.Write(endAction1, dest);
      global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }
    int num5 = instance.validDamageCount;
    if (num5 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num5, dest);
    }
    int num6 = instance.leftHP;
    if (num6 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num6, dest);
    }
    // Every element gets its own field-9 header and length-prefixed body; the list is not packed.
    // A null list and an empty list both produce no bytes, so the reader cannot tell them apart.
    System.Collections.Generic.List<global::com.weldanix.corgi.protocol.CombatCostConsumable> costConsumables = instance.costConsumables;
    if (costConsumables != null)
    {
      System.Collections.Generic.List<global::com.weldanix.corgi.protocol.CombatCostConsumable>.Enumerator enumerator = costConsumables.GetEnumerator();
      try
      {
        while (enumerator.MoveNext())
        {
          global::com.weldanix.corgi.protocol.CombatCostConsumable instance1 = enumerator.Current;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object) instance1, dest);
          global::MyProtobufSerializer.Write(instance1, dest);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
      }
      finally
      {
        // The finally block disposes the struct enumerator even when a nested Write throws.
        enumerator.Dispose();
      }
    }
    int num7 = instance.skillStoneGain;
    if (num7 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num7, dest);
    }
    // The last field ends with an early return instead of an if block, with the same effect: field
    // 11 is written only when nonzero. Any field added later must go above this return, or it
    // would be skipped whenever dropSkillStone is 0.
    int num8 = instance.dropSkillStone;
    if (num8 == 0)
      return;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(num8, dest);
  }
  /// <summary>
  /// Reads Result using the field numbers from the matching Write. It fills a non-null instance in
  /// place the same way as the GuildCombat reader, and never returns null.
  /// </summary>
  private static global::com.weldanix.corgi.protocol.CombatResult.Result Read(global::com.weldanix.corgi.protocol.CombatResult.Result instance, global::ProtoBuf.ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (instance == null)
          {
            instance = new global::com.weldanix.corgi.protocol.CombatResult.Result();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          instance.playerIndex = source.ReadInt32();
          continue;
        case 2:
          if (instance == null)
          {
            instance = new global::com.weldanix.corgi.protocol.CombatResult.Result();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          // ReadBoolean pairs with the writer's WriteBoolean on field 2. The writer sends only
          // true, so in practice this case sets true.
          instance.isWinner = source.ReadBoolean();
          continue;
        case 3:
          if (instance == null)
          {
            instance = new global::com.weldanix.corgi.protocol.CombatResult.Result();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          instance.expGain = source.ReadInt32();
          continue;
        case 4:
          if (instance == null)
          {
            instance = new global::com.weldanix.corgi.protocol.CombatResult.Result();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          instance.moneyGain = source.ReadInt32();
          continue;
        case 5:
          if (instance == null)
          {
            instance = new global::com.weldanix.corgi.protocol.CombatResult.Result();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          instance.dropMoney = source.ReadInt32();
          continue;
        case 6:
          if (instance == null)
          {
            instance = new global::com.weldanix.corgi.protocol.CombatResult.Result();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          // StartSubItem limits the inner reads to the sub-message's length prefix, and EndSubItem
          // restores the outer reader. The current endAction, possibly null, is handed to the
          // nested Read as the object to fill. Its return value is stored only when non-null.
          global::com.weldanix.corgi.protocol.CombatResult.Result result1 = instance;
          global::com.weldanix.corgi.protocol.ActionRecord endAction = instance.endAction;
          global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoReader.StartSubItem(source);
          global::com.weldanix.corgi.protocol.ActionRecord instance1 = global::MyProtobufSerializer.Read(endAction, source);
          global::ProtoBuf.ProtoReader.EndSubItem(token1, source);
          if (instance1 != null)
          {
            result1.endAction = instance1;
            continue;
          }
          continue;
        case 7:
          if (instance == null)
          {
            instance = new global::com.weldanix.corgi.protocol.CombatResult.Result();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          instance.validDamageCount = source.ReadInt32();
          continue;
        case 8:
          if (instance == null)
          {
            instance = new global::com.weldanix.corgi.protocol.CombatResult.Result();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          instance.leftHP = source.ReadInt32();
          continue;
        case 9:
          if (instance == null)
          {
            instance = new global::com.weldanix.corgi.protocol.CombatResult.Result();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          // A fresh list is constructed here when the instance's list is null, and every element
          // read below is added to this local reference.
          System.Collections.Generic.List<global::com.weldanix.corgi.protocol.CombatCostConsumable> costConsumables = instance.costConsumables;
          if (costConsumables == null)
            costConsumables = new System.Collections.Generic.List<global::com.weldanix.corgi.protocol.CombatCostConsumable>();
          // The current field number is captured so the do/while can take consecutive field-9
          // entries in one pass. TryReadFieldHeader advances only when the next header has that
          // same number; otherwise it leaves the header for the outer ReadFieldHeader. Example:
          // headers 9, 9, 10 read two elements here, then the outer loop handles 10.
          int num1 = source.FieldNumber;
          do
          {
            System.Collections.Generic.List<global::com.weldanix.corgi.protocol.CombatCostConsumable> list = costConsumables;
            global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoReader.StartSubItem(source);
            // Each element is read from null, so a fresh CombatCostConsumable is created per entry
            // and no existing element is reused.
            global::com.weldanix.corgi.protocol.CombatCostConsumable instance2 = global::MyProtobufSerializer.Read((global::com.weldanix.corgi.protocol.CombatCostConsumable) null, source);
            global::ProtoBuf.ProtoReader.EndSubItem(token2, source);
            // Elements are added in wire order, with no check for duplicates or nulls.
            list.Add(instance2);
          }
          while (source.TryReadFieldHeader(num1));
          continue;
        case 10:
          if (instance == null)
          {
            instance = new global::com.weldanix.corgi.protocol.CombatResult.Result();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          // Fields 10 and 11 are plain int32 Variants, matching the writer.
          instance.skillStoneGain = source.ReadInt32();
          continue;
        case 11:
          if (instance == null)
          {
            instance = new global::com.weldanix.corgi.protocol.CombatResult.Result();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          instance.dropSkillStone = source.ReadInt32();
          continue;
        default:
          if (instance == null)
          {
            instance = new global::com.weldanix.corgi.protocol.CombatResult.Result();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          // Unknown fields create the instance and are skipped, as in the GuildCombat reader.
          source.SkipField();
          continue;
      }
    }
    // A message with no fields still returns a new Result.
    if (instance == null)
    {
      instance = new global::com.weldanix.corgi.protocol.CombatResult.Result();
      global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
    }
    return instance;
  }
  /// <summary>
  /// Writes Announcement. Strings are omitted when null or empty, so a reader sees no difference
  /// between null and "": in both cases field 1 or 2 is absent and the target keeps its prior
  /// value.
  /// </summary>
  private static void Write(global::com.weldanix.corgi.protocol.Announcement instance, global::ProtoBuf.ProtoWriter dest)
  {
    if (instance.GetType() != typeof (global::com.weldanix.corgi.protocol.Announcement))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::com.weldanix.corgi.protocol.Announcement), instance.GetType());
    string title = instance.title;
    if (title != null)
    {
      // The empty string produces no field at all, the same as null.
      if (title != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(title, dest);
      }
    }
    string content = instance.content;
    if (content != null)
    {
      if (content != "")
      {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
        global::ProtoBuf.ProtoWriter.WriteString(content, dest);
      }
    }
    long startTime = instance.startTime;
    if (startTime != 0L)
    {
      // startTime is a zigzag long. Read case 3 must Hint SignedVariant to decode it; for example
      // -1 is sent as 1.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.SignedVariant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt64(startTime, dest);
    }
    // The default here is 1, not 0. A lineCount of 1 is omitted while 0 is written (header plus
    // one byte). Read assigns lineCount only when field 4 is present, so a value of 1 round-trips
    // only through the new object's own initial value.
    int lineCount = instance.lineCount;
    if (lineCount == 1)
      return;
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt32(lineCount, dest);
  }
  /// <summary>
  /// Reads Announcement with the field numbers and wire types of the Write above. It fills a given
  /// instance in place or creates one, and never returns null.
  /// </summary>
  private static global::com.weldanix.corgi.protocol.Announcement Read(global::com.weldanix.corgi.protocol.Announcement instance, global::ProtoBuf.ProtoReader source)
  {
    int num;
    while ((num = source.ReadFieldHeader()) > 0)
    {
      switch (num)
      {
        case 1:
          if (instance == null)
          {
            instance = new global::com.weldanix.corgi.protocol.Announcement();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          global::com.weldanix.corgi.protocol.Announcement announcement1 = instance;
          string str1 = source.ReadString();
          // The string is assigned only when ReadString returns non-null. Otherwise the previous
          // title is kept.
          if (str1 != null)
          {
            announcement1.title = str1;
            continue;
          }
          continue;
        case 2:
          if (instance == null)
          {
            instance = new global::com.weldanix.corgi.protocol.Announcement();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          global::com.weldanix.corgi.protocol.Announcement announcement2 = instance;
          string str2 = source.ReadString();
          // Same guard for content: a null read leaves the existing value alone.
          if (str2 != null)
          {
            announcement2.content = str2;
            continue;
          }
          continue;
        case 3:
          if (instance == null)
          {
            instance = new global::com.weldanix.corgi.protocol.Announcement();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          // The Hint matches the SignedVariant header used by the writer for field 3.
          source.Hint(global::ProtoBuf.WireType.SignedVariant);
          instance.startTime = source.ReadInt64();
          continue;
        case 4:
          if (instance == null)
          {
            instance = new global::com.weldanix.corgi.protocol.Announcement();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          // Plain Variant read with no Hint, matching the writer's field 4. Negative counts arrive
          // as ten-byte varints.
          instance.lineCount = source.ReadInt32();
          continue;
        default:
          if (instance == null)
          {
            instance = new global::com.weldanix.corgi.protocol.Announcement();
            global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
          }
          source.SkipField();
          continue;
      }
    }
    if (instance == null)
    {
      instance = new global::com.weldanix.corgi.protocol.Announcement();
      global::ProtoBuf.ProtoReader.NoteObject((object) instance, source);
    }
    return instance;
  }
  /// <summary>
  /// Writes ServerControlParameters as 34 numbered fields in ascending order. Floats use Fixed32
  /// (four bytes each), int32 values use Variant, longs use SignedVariant, and bools are sent only
  /// when true. Fields 11 and 32 are repeated, one header per element.
  /// </summary>
  private static void Write(global::com.weldanix.corgi.protocol.ServerControlParameters instance, global::ProtoBuf.ProtoWriter dest)
  {
    if (instance.GetType() != typeof (global::com.weldanix.corgi.protocol.ServerControlParameters))
      global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::com.weldanix.corgi.protocol.ServerControlParameters), instance.GetType());
    float combatRewardEXPFactor = instance.CombatRewardEXPFactor;
    // The float is widened to double for the test. Both +0.0 and -0.0 equal 0.0 and are omitted,
    // while NaN is unequal and is written. Example: 1.5f becomes a one-byte header followed by
    // four bytes.
    if ((double) combatRewardEXPFactor != 0.0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, dest);
      global::ProtoBuf.ProtoWriter.WriteSingle(combatRewardEXPFactor, dest);
    }
    float combatRewardMoneyFactor = instance.CombatRewardMoneyFactor;
    if ((double) combatRewardMoneyFactor != 0.0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Fixed32, dest);
      global::ProtoBuf.ProtoWriter.WriteSingle(combatRewardMoneyFactor, dest);
    }
    float dropMoneyFactor = instance.CombatRewardDropMoneyFactor;
    if ((double) dropMoneyFactor != 0.0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed32, dest);
      // Same zero test as the fields above. A factor of exactly 0 is never sent, so the reader
      // keeps its own value for it.
      global::ProtoBuf.ProtoWriter.WriteSingle(dropMoneyFactor, dest);
    }
    float questRewardExpFactor = instance.QuestRewardEXPFactor;
    if ((double) questRewardExpFactor != 0.0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Fixed32, dest);
      global::ProtoBuf.ProtoWriter.WriteSingle(questRewardExpFactor, dest);
    }
    float questRewardGoldFactor = instance.QuestRewardGoldFactor;
    if ((double) questRewardGoldFactor != 0.0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Fixed32, dest);
      global::ProtoBuf.ProtoWriter.WriteSingle(questRewardGoldFactor, dest);
    }
    float questRewardCoinFactor = instance.QuestRewardCoinFactor;
    if ((double) questRewardCoinFactor != 0.0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Fixed32, dest);
      global::ProtoBuf.ProtoWriter.WriteSingle(questRewardCoinFactor, dest);
    }
    float workRewardGoldFactor = instance.FollowerWorkRewardGoldFactor;
    if ((double) workRewardGoldFactor != 0.0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Fixed32, dest);
      global::ProtoBuf.ProtoWriter.WriteSingle(workRewardGoldFactor, dest);
    }
    float skillUpgradeCostGoldFactor = instance.SkillUpgradeCostGoldFactor;
    if ((double) skillUpgradeCostGoldFactor != 0.0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Fixed32, dest);
      global::ProtoBuf.ProtoWriter.WriteSingle(skillUpgradeCostGoldFactor, dest);
    }
    float skillsByGoldFactor = instance.ResetSkillsByGoldFactor;
    if ((double) skillsByGoldFactor != 0.0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Fixed32, dest);
      global::ProtoBuf.ProtoWriter.WriteSingle(skillsByGoldFactor, dest);
    }
    float skillsByCoinFactor = instance.ResetSkillsByCoinFactor;
    if ((double) skillsByCoinFactor != 0.0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Fixed32, dest);
      global::ProtoBuf.ProtoWriter.WriteSingle(skillsByCoinFactor, dest);
    }
    // Each factor gets its own field-11 header and a Fixed32 body; the list is not packed. The
    // list [1.0, 2.0] writes two five-byte entries (header byte plus four). No zero check applies
    // per element, so zeros inside the list are written and the count and order are kept.
    System.Collections.Generic.List<float> weaponCostFactors = instance.RaffleWeaponCostFactors;
    if (weaponCostFactors != null)
    {
      System.Collections.Generic.List<float>.Enumerator enumerator = weaponCostFactors.GetEnumerator();
      try
      {
        while (enumerator.MoveNext())
        {
          float single = enumerator.Current;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Fixed32, dest);
          global::ProtoBuf.ProtoWriter.WriteSingle(single, dest);
        }
      }
      finally
      {
        // The enumerator is disposed in finally, as with the other lists.
        enumerator.Dispose();
      }
    }
    long stealableProtectTime = instance.FollowerWorkIncomeProtectTime;
    if (stealableProtectTime != 0L)
    {
      // SignedVariant uses zigzag, so a reader must Hint the same wire type for field 12.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.SignedVariant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt64(stealableProtectTime, dest);
    }
    // This block and the five level-bracket costs that follow (fields 13 to 18) are int32
    // Variants, omitted when 0.
    int workRewardWillCostCount = instance.StealWorkRewardCostCount;
    if (workRewardWillCostCount != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(workRewardWillCostCount, dest);
    }
    int cost = instance.ResetSkillCostLevel20;
    if (cost != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(cost, dest);
    }
    int num1 = instance.ResetSkillCostLevel21To30;
    if (num1 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
    }
    int num2 = instance.ResetSkillCostLevel31To40;
    if (num2 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
    }
    int num3 = instance.ResetSkillCostLevel41To50;
    if (num3 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
    }
    int num4 = instance.ResetSkillCostLevel51To60;
    if (num4 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(18, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
    }
    // Fields 19 to 30 are flags written only when true. A false flag leaves no bytes, so the
    // reader keeps whatever value it already has.
    bool raffleWeaponNotificationIsOpen = instance.NotificationSharpenWeaponIsOpen;
    if (raffleWeaponNotificationIsOpen)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(19, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteBoolean(raffleWeaponNotificationIsOpen, dest);
    }
    bool worldNotificationIsOpen1 = instance.NotificationFollowerWorkIsOpen;
    if (worldNotificationIsOpen1)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(20, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteBoolean(worldNotificationIsOpen1, dest);
    }
    bool notificationLoginType0IsOpen = instance.NotificationLogin_Type0IsOpen;
    if (notificationLoginType0IsOpen)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(21, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteBoolean(notificationLoginType0IsOpen, dest);
    }
    bool loginNotificationIsOpen1 = instance.NotificationLogin_Type1IsOpen;
    if (loginNotificationIsOpen1)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(22, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteBoolean(loginNotificationIsOpen1, dest);
    }
    bool loginNotificationIsOpen2 = instance.NotificationLogin_Type2IsOpen;
    if (loginNotificationIsOpen2)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(23, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteBoolean(loginNotificationIsOpen2, dest);
    }
    bool loginNotificationIsOpen3 = instance.NotificationLogin_Type3IsOpen;
    if (loginNotificationIsOpen3)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(24, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteBoolean(loginNotificationIsOpen3, dest);
    }
    bool loginNotificationIsOpen4 = instance.NotificationLogin_Type4IsOpen;
    if (loginNotificationIsOpen4)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(25, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteBoolean(loginNotificationIsOpen4, dest);
    }
    bool staminaNotificationIsOpen = instance.NotificationBattlePointRecoveredIsOpen;
    if (staminaNotificationIsOpen)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(26, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteBoolean(staminaNotificationIsOpen, dest);
    }
    bool worldStaminaNotificationIsOpen = instance.NotificationQuestPointRecoveredIsOpen;
    if (worldStaminaNotificationIsOpen)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(27, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteBoolean(worldStaminaNotificationIsOpen, dest);
    }
    bool notificationLostBattleIsOpen = instance.NotificationLostBattleIsOpen;
    if (notificationLostBattleIsOpen)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(28, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteBoolean(notificationLostBattleIsOpen, dest);
    }
    bool worldNotificationIsOpen2 = instance.NotificationFollowerEscapeIsOpen;
    if (worldNotificationIsOpen2)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(29, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteBoolean(worldNotificationIsOpen2, dest);
    }
    bool broadcastNotificationIsOpen = instance.NotificationBroadcastIsOpen;
    if (broadcastNotificationIsOpen)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(30, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteBoolean(broadcastNotificationIsOpen, dest);
    }
    // Field 31 is an int32 omitted when 0.
    int num5 = instance.MaxFighterListCapability;
    if (num5 != 0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(31, global::ProtoBuf.WireType.Variant, dest);
      global::ProtoBuf.ProtoWriter.WriteInt32(num5, dest);
    }
    // Field 32 repeats as length-prefixed sub-messages. Its header (32 << 3 | 2 = 258) takes two
    // varint bytes, unlike the one-byte headers of fields below 16. Null and empty lists both
    // write nothing.
    System.Collections.Generic.List<global::com.weldanix.corgi.protocol.SkillUpgradeConfig> skillUpgradeConfigs = instance.SkillUpgradeConfigs;
    if (skillUpgradeConfigs != null)
    {
      System.Collections.Generic.List<global::com.weldanix.corgi.protocol.SkillUpgradeConfig>.Enumerator enumerator = skillUpgradeConfigs.GetEnumerator();
      try
      {
        while (enumerator.MoveNext())
        {
          global::com.weldanix.corgi.protocol.SkillUpgradeConfig instance1 = enumerator.Current;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(32, global::ProtoBuf.WireType.String, dest);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem((object) instance1, dest);
          // This is the SkillUpgradeConfig overload in this class; it is bracketed by a
          // StartSubItem token and its EndSubItem pair.
          global::MyProtobufSerializer.Write(instance1, dest);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
      }
      finally
      {
        enumerator.Dispose();
      }
    }
    // Field 33 is a Fixed32 float under the same zero rule as fields 1 to 10.
    float worldDropMoneyFactor = instance.FollowerWorkStealableIncomeFactor;
    if ((double) worldDropMoneyFactor != 0.0)
    {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(33, global::ProtoBuf.WireType.Fixed32, dest);
      global::ProtoBuf.ProtoWriter.WriteSingle(worldDropMoneyFactor, dest);
    }
    // The final field again uses an early return. New fields must be placed above it, or they
    // would be skipped whenever GuildBossResumeHPTime is 0.
    long num6 = instance.GuildBossResumeHPTime;
    if (num6 == 0L)
      return;
    // Field 34 is a zigzag long, matching the SignedVariant used for field 12.
    global::ProtoBuf.ProtoWriter.WriteFieldHeader(34, global::ProtoBuf.WireType.SignedVariant, dest);
    global::ProtoBuf.ProtoWriter.WriteInt64(num6, dest);
  }
}
