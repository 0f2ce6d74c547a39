/*
 * Converts several game settings and message types to and from the protocol-buffer wire format,
 * using the protobuf-net reader and writer. Each Read method loops over field headers, picks a
 * branch by field number, and assigns the decoded value to the matching member. It creates the
 * target object on the first field it sees, or at the end if no field arrived, so callers can pass
 * null or an existing instance to fill. Each Write method emits only members that differ from
 * their default value, using the field numbers its Read counterpart expects.
 * ServerControlParameters decodes each nested SkillUpgradeConfig entry through the
 * SkillUpgradeConfig overload of Read in the same class.
 */
using System;
using System.Collections.Generic;

public sealed partial class MyProtobufSerializer: global::ProtoBuf.Meta.TypeModel {
     /// <summary>
     /// Fills a from the current message, or builds a new ServerControlParameters when a is null,
     /// and returns the instance that was filled; fields absent from the input keep whatever value
     /// a already had.
     /// </summary>
     static com.weldanix.corgi.protocol.ServerControlParameters Read(com.weldanix.corgi.protocol.ServerControlParameters a,global::ProtoBuf.ProtoReader b)
    {
          {
             int c;
            // ReadFieldHeader yields the field number of the next field, and returns zero at the
            // end of the message or of the enclosing sub-item, which ends the loop.
            while ((c = b.ReadFieldHeader()) > 0)
             {   int d;
                // d holds the field number of a repeated field, so the inner loops can tell
                // whether the next header still belongs to the same list.
                switch(c)
                {
        case 1:
// The instance is created on first use rather than up front, and NoteObject registers it with the
// reader before any member is assigned; every branch repeats this so the first field, whichever it
// is, triggers it.
if (a == null) {com.weldanix.corgi.protocol.ServerControlParameters f = new com.weldanix.corgi.protocol.ServerControlParameters(); global::ProtoBuf.ProtoReader.NoteObject(f, b); a = f;}
                    // Fields 1 to 10 and 33 are 32-bit floats read by ReadSingle; a later
                    // occurrence of the same field number overwrites the earlier value.
                    a.CombatRewardEXPFactor = b.ReadSingle();
                    continue;
        case 2:
if (a == null) {com.weldanix.corgi.protocol.ServerControlParameters g = new com.weldanix.corgi.protocol.ServerControlParameters(); global::ProtoBuf.ProtoReader.NoteObject(g, b); a = g;}
                    a.CombatRewardMoneyFactor = b.ReadSingle();
                    continue;
        case 3:
if (a == null) {com.weldanix.corgi.protocol.ServerControlParameters h = new com.weldanix.corgi.protocol.ServerControlParameters(); global::ProtoBuf.ProtoReader.NoteObject(h, b); a = h;}
                    a.CombatRewardDropMoneyFactor = b.ReadSingle();
                    continue;
        case 4:
if (a == null) {com.weldanix.corgi.protocol.ServerControlParameters i = new com.weldanix.corgi.protocol.ServerControlParameters(); global::ProtoBuf.ProtoReader.NoteObject(i, b); a = i;}
                    a.QuestRewardEXPFactor = b.ReadSingle();
                    continue;
        case 5:
if (a == null) {com.weldanix.corgi.protocol.ServerControlParameters j = new com.weldanix.corgi.protocol.ServerControlParameters(); global::ProtoBuf.ProtoReader.NoteObject(j, b); a = j;}
                    a.QuestRewardGoldFactor = b.ReadSingle();
                    continue;
        case 6:
if (a == null) {com.weldanix.corgi.protocol.ServerControlParameters k = new com.weldanix.corgi.protocol.ServerControlParameters(); global::ProtoBuf.ProtoReader.NoteObject(k, b); a = k;}
                    a.QuestRewardCoinFactor = b.ReadSingle();
                    continue;
        case 7:
if (a == null) {com.weldanix.corgi.protocol.ServerControlParameters l = new com.weldanix.corgi.protocol.ServerControlParameters(); global::ProtoBuf.ProtoReader.NoteObject(l, b); a = l;}
                    a.FollowerWorkRewardGoldFactor = b.ReadSingle();
                    continue;
        case 8:
if (a == null) {com.weldanix.corgi.protocol.ServerControlParameters m = new com.weldanix.corgi.protocol.ServerControlParameters(); global::ProtoBuf.ProtoReader.NoteObject(m, b); a = m;}
                    a.SkillUpgradeCostGoldFactor = b.ReadSingle();
                    continue;
        case 9:
if (a == null) {com.weldanix.corgi.protocol.ServerControlParameters n = new com.weldanix.corgi.protocol.ServerControlParameters(); global::ProtoBuf.ProtoReader.NoteObject(n, b); a = n;}
                    a.ResetSkillsByGoldFactor = b.ReadSingle();
                    continue;
        case 10:
if (a == null) {com.weldanix.corgi.protocol.ServerControlParameters o = new com.weldanix.corgi.protocol.ServerControlParameters(); global::ProtoBuf.ProtoReader.NoteObject(o, b); a = o;}
                    a.ResetSkillsByCoinFactor = b.ReadSingle();
                    continue;
        case 11:
if (a == null) {com.weldanix.corgi.protocol.ServerControlParameters p = new com.weldanix.corgi.protocol.ServerControlParameters(); global::ProtoBuf.ProtoReader.NoteObject(p, b); a = p;}
                    // When the property already holds a list, decoded values are appended to it,
                    // so elements from earlier occurrences of field 11, or values already in the
                    // list, are kept rather than replaced.
                    System.Collections.Generic.List<float> q = a.RaffleWeaponCostFactors;
                    if (q == null) {q = new System.Collections.Generic.List<float>();}
                     // A non-length-delimited wire type means the elements arrive unpacked, one
                     // field each: the first value is read under the header already consumed, then
                     // TryReadFieldHeader keeps taking headers only while they carry the same
                     // field number.
                     if (b.WireType != global::ProtoBuf.WireType.String)
                    {   d = b.FieldNumber;
                        do
                        {
                            // The do-while reads the current value before checking the next
                            // header, because the outer loop has already consumed this element's
                            // header.
                            q.Add(b.ReadSingle());
                        }
                        while (b.TryReadFieldHeader(d));
                    }
                    else
                    {   global::ProtoBuf.SubItemToken r = global::ProtoBuf.ProtoReader.StartSubItem(b);
                        // The packed form is one length-delimited block of Fixed32 values;
                        // HasSubValue stays true while bytes remain in the block, so a 12-byte
                        // payload yields three Add calls.
                        while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Fixed32, b))
                        {
                            q.Add(b.ReadSingle());
                        }
                        // EndSubItem must receive the token from the matching StartSubItem; it
                        // checks that the block was fully consumed and restores the outer
                        // message's reading limit.
                        global::ProtoBuf.ProtoReader.EndSubItem(r, b);
                    }
                    // Both the packed and unpacked branches feed the same list, so a stream mixing
                    // the two forms for field 11 still collects every value.
                    continue;
        case 12:
if (a == null) {com.weldanix.corgi.protocol.ServerControlParameters s = new com.weldanix.corgi.protocol.ServerControlParameters(); global::ProtoBuf.ProtoReader.NoteObject(s, b); a = s;}
                    com.weldanix.corgi.protocol.ServerControlParameters t = a;
                    // The hint makes the reader decode the next varint as zigzag, matching the
                    // SignedVariant form used for 64-bit fields; for example, an encoded 3 reads
                    // back as -2 rather than 3.
                    b.Hint(global::ProtoBuf.WireType.SignedVariant);
                    t.FollowerWorkIncomeProtectTime = b.ReadInt64();
                    continue;
        case 13:
if (a == null) {com.weldanix.corgi.protocol.ServerControlParameters u = new com.weldanix.corgi.protocol.ServerControlParameters(); global::ProtoBuf.ProtoReader.NoteObject(u, b); a = u;}
                    // Fields 13 to 18 and 31 are plain 32-bit integers encoded as ordinary
                    // varints, with no zigzag hint.
                    a.StealWorkRewardCostCount = b.ReadInt32();
                    continue;
        case 14:
if (a == null) {com.weldanix.corgi.protocol.ServerControlParameters v = new com.weldanix.corgi.protocol.ServerControlParameters(); global::ProtoBuf.ProtoReader.NoteObject(v, b); a = v;}
                    a.ResetSkillCostLevel20 = b.ReadInt32();
                    continue;
        case 15:
if (a == null) {com.weldanix.corgi.protocol.ServerControlParameters w = new com.weldanix.corgi.protocol.ServerControlParameters(); global::ProtoBuf.ProtoReader.NoteObject(w, b); a = w;}
                    a.ResetSkillCostLevel21To30 = b.ReadInt32();
                    continue;
        case 16:
if (a == null) {com.weldanix.corgi.protocol.ServerControlParameters x = new com.weldanix.corgi.protocol.ServerControlParameters(); global::ProtoBuf.ProtoReader.NoteObject(x, b); a = x;}
                    a.ResetSkillCostLevel31To40 = b.ReadInt32();
                    continue;
        case 17:
if (a == null) {com.weldanix.corgi.protocol.ServerControlParameters y = new com.weldanix.corgi.protocol.ServerControlParameters(); global::ProtoBuf.ProtoReader.NoteObject(y, b); a = y;}
                    a.ResetSkillCostLevel41To50 = b.ReadInt32();
                    continue;
        case 18:
if (a == null) {com.weldanix.corgi.protocol.ServerControlParameters z = new com.weldanix.corgi.protocol.ServerControlParameters(); global::ProtoBuf.ProtoReader.NoteObject(z, b); a = z;}
                    a.ResetSkillCostLevel51To60 = b.ReadInt32();
                    continue;
        case 19:
if (a == null) {com.weldanix.corgi.protocol.ServerControlParameters aa = new com.weldanix.corgi.protocol.ServerControlParameters(); global::ProtoBuf.ProtoReader.NoteObject(aa, b); a = aa;}
                    // Fields 19 to 30 are booleans; ReadBoolean reads a varint and treats any
                    // non-zero value as true.
                    a.NotificationSharpenWeaponIsOpen = b.ReadBoolean();
                    continue;
        case 20:
if (a == null) {com.weldanix.corgi.protocol.ServerControlParameters ab = new com.weldanix.corgi.protocol.ServerControlParameters(); global::ProtoBuf.ProtoReader.NoteObject(ab, b); a = ab;}
                    a.NotificationFollowerWorkIsOpen = b.ReadBoolean();
                    continue;
        case 21:
if (a == null) {com.weldanix.corgi.protocol.ServerControlParameters ac = new com.weldanix.corgi.protocol.ServerControlParameters(); global::ProtoBuf.ProtoReader.NoteObject(ac, b); a = ac;}
                    a.NotificationLogin_Type0IsOpen = b.ReadBoolean();
                    continue;
        case 22:
if (a == null) {com.weldanix.corgi.protocol.ServerControlParameters ad = new com.weldanix.corgi.protocol.ServerControlParameters(); global::ProtoBuf.ProtoReader.NoteObject(ad, b); a = ad;}
                    a.NotificationLogin_Type1IsOpen = b.ReadBoolean();
                    continue;
        case 23:
if (a == null) {com.weldanix.corgi.protocol.ServerControlParameters ae = new com.weldanix.corgi.protocol.ServerControlParameters(); global::ProtoBuf.ProtoReader.NoteObject(ae, b); a = ae;}
                    a.NotificationLogin_Type2IsOpen = b.ReadBoolean();
                    continue;
        case 24:
if (a == null) {com.weldanix.corgi.protocol.ServerControlParameters af = new com.weldanix.corgi.protocol.ServerControlParameters(); global::ProtoBuf.ProtoReader.NoteObject(af, b); a = af;}
                    a.NotificationLogin_Type3IsOpen = b.ReadBoolean();
                    continue;
        case 25:
if (a == null) {com.weldanix.corgi.protocol.ServerControlParameters ag = new com.weldanix.corgi.protocol.ServerControlParameters(); global::ProtoBuf.ProtoReader.NoteObject(ag, b); a = ag;}
                    a.NotificationLogin_Type4IsOpen = b.ReadBoolean();
                    continue;
        case 26:
if (a == null) {com.weldanix.corgi.protocol.ServerControlParameters ah = new com.weldanix.corgi.protocol.ServerControlParameters(); global::ProtoBuf.ProtoReader.NoteObject(ah, b); a = ah;}
                    a.NotificationBattlePointRecoveredIsOpen = b.ReadBoolean();
                    continue;
        case 27:
if (a == null) {com.weldanix.corgi.protocol.ServerControlParameters ai = new com.weldanix.corgi.protocol.ServerControlParameters(); global::ProtoBuf.ProtoReader.NoteObject(ai, b); a = ai;}
                    a.NotificationQuestPointRecoveredIsOpen = b.ReadBoolean();
                    continue;
        case 28:
if (a == null) {com.weldanix.corgi.protocol.ServerControlParameters aj = new com.weldanix.corgi.protocol.ServerControlParameters(); global::ProtoBuf.ProtoReader.NoteObject(aj, b); a = aj;}
                    a.NotificationLostBattleIsOpen = b.ReadBoolean();
                    continue;
        case 29:
if (a == null) {com.weldanix.corgi.protocol.ServerControlParameters ak = new com.weldanix.corgi.protocol.ServerControlParameters(); global::ProtoBuf.ProtoReader.NoteObject(ak, b); a = ak;}
                    a.NotificationFollowerEscapeIsOpen = b.ReadBoolean();
                    continue;
        case 30:
if (a == null) {com.weldanix.corgi.protocol.ServerControlParameters al = new com.weldanix.corgi.protocol.ServerControlParameters(); global::ProtoBuf.ProtoReader.NoteObject(al, b); a = al;}
                    a.NotificationBroadcastIsOpen = b.ReadBoolean();
                    continue;
        case 31:
if (a == null) {com.weldanix.corgi.protocol.ServerControlParameters am = new com.weldanix.corgi.protocol.ServerControlParameters(); global::ProtoBuf.ProtoReader.NoteObject(am, b); a = am;}
                    a.MaxFighterListCapability = b.ReadInt32();
                    continue;
        case 32:
if (a == null) {com.weldanix.corgi.protocol.ServerControlParameters an = new com.weldanix.corgi.protocol.ServerControlParameters(); global::ProtoBuf.ProtoReader.NoteObject(an, b); a = an;}
                    // Elements are appended to the list the property already holds, when it holds
                    // one.
                    System.Collections.Generic.List<com.weldanix.corgi.protocol.SkillUpgradeConfig> ao = a.SkillUpgradeConfigs;
                    if (ao == null) {ao = new System.Collections.Generic.List<com.weldanix.corgi.protocol.SkillUpgradeConfig>();}
                     // The field number is captured so the do-while consumes every consecutive
                     // field 32 entry; a header with any other number stops the loop, and the
                     // outer loop then handles that field.
                     d = b.FieldNumber;
                    // Each element is a length-delimited sub-message: StartSubItem limits reading
                    // to its bytes, and passing null to Read makes it create a fresh
                    // SkillUpgradeConfig per element, even for an empty one.
                    do
                    {   System.Collections.Generic.List<com.weldanix.corgi.protocol.SkillUpgradeConfig> ap = ao; global::ProtoBuf.SubItemToken aq = global::ProtoBuf.ProtoReader.StartSubItem(b); com.weldanix.corgi.protocol.SkillUpgradeConfig ar = Read((com.weldanix.corgi.protocol.SkillUpgradeConfig)null,b); global::ProtoBuf.ProtoReader.EndSubItem(aq, b); ap.Add(ar);
                    }
                    while (b.TryReadFieldHeader(d));
                    continue;
        case 33:
if (a == null) {com.weldanix.corgi.protocol.ServerControlParameters @as = new com.weldanix.corgi.protocol.ServerControlParameters(); global::ProtoBuf.ProtoReader.NoteObject(@as, b); a = @as;}
                    a.FollowerWorkStealableIncomeFactor = b.ReadSingle();
                    continue;
        case 34:
if (a == null) {com.weldanix.corgi.protocol.ServerControlParameters at = new com.weldanix.corgi.protocol.ServerControlParameters(); global::ProtoBuf.ProtoReader.NoteObject(at, b); a = at;}
                    com.weldanix.corgi.protocol.ServerControlParameters au = a;
                    // Field 34 is read with the same zigzag hint as field 12, so both 64-bit
                    // values must be written in signed varint form to decode correctly.
                    b.Hint(global::ProtoBuf.WireType.SignedVariant);
                    au.GuildBossResumeHPTime = b.ReadInt64();
                    continue;
                    // Unknown field numbers are skipped without error, so input carrying extra
                    // fields still decodes; the instance is still created first.
                    default:
if (a == null) {com.weldanix.corgi.protocol.ServerControlParameters av = new com.weldanix.corgi.protocol.ServerControlParameters(); global::ProtoBuf.ProtoReader.NoteObject(av, b); a = av;}
                    b.SkipField();
                    continue;}             
        }
        // An input with no fields never enters the loop body, so this creates the instance; a
        // zero-length payload therefore yields a new object with every member at its default, not
        // null.
        if (a == null) {com.weldanix.corgi.protocol.ServerControlParameters aw = new com.weldanix.corgi.protocol.ServerControlParameters(); global::ProtoBuf.ProtoReader.NoteObject(aw, b); a = aw;}
        return a;}    
    }

     /// <summary>
     /// The exact-type check throws for any subclass of Dungeon, because this writer only knows
     /// Dungeon's own five fields and would lose the subclass's data.
     /// </summary>
     static void Write(com.weldanix.corgi.protocol.Dungeon a,global::ProtoBuf.ProtoWriter b)
    {if (a.GetType() != typeof(com.weldanix.corgi.protocol.Dungeon)) {global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.Dungeon), a.GetType());}
        // Zero-valued integers are left out, so a reader filling an existing instance keeps that
        // instance's prior value for them rather than resetting it to zero.
        int c;
        c = a.avatarID;
        // WriteInt32 in Variant form takes up to five bytes for non-negative values, while a
        // negative value is sign-extended to a ten-byte varint.
        if (c != default(int))
        {global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b); global::ProtoBuf.ProtoWriter.WriteInt32(c, b);}
        int d;
        d = a.dungeonID;
        if (d != default(int))
        {global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b); global::ProtoBuf.ProtoWriter.WriteInt32(d, b);}
        int e;
        e = a.currLevelIndex;
        if (e != default(int))
        {global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b); global::ProtoBuf.ProtoWriter.WriteInt32(e, b);}
        bool f;
        f = a.isFinish;
        // Only true is written; false is the default and is left out, so a reader sees field 4
        // only when the dungeon is finished.
        if (f == true)
        {global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, b); global::ProtoBuf.ProtoWriter.WriteBoolean(f, b);}
        int g;
        g = a.openTimes;
        if (g != default(int))
        {global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, b); global::ProtoBuf.ProtoWriter.WriteInt32(g, b);}
    }

     /// <summary>
     /// Mirrors the Dungeon writer: fields 1 to 5 map back to the same members, and a null a yields
     /// a new Dungeon.
     /// </summary>
     static com.weldanix.corgi.protocol.Dungeon Read(com.weldanix.corgi.protocol.Dungeon a,global::ProtoBuf.ProtoReader b)
    {
          {
             int c;
            // Fields arrive in whatever order the writer chose; each branch handles its field
            // independently, so order does not matter.
            while ((c = b.ReadFieldHeader()) > 0)
             { switch (c)
                {
        case 1:
if (a == null) {com.weldanix.corgi.protocol.Dungeon d = new com.weldanix.corgi.protocol.Dungeon(); global::ProtoBuf.ProtoReader.NoteObject(d, b); a = d;}
                    a.avatarID = b.ReadInt32();
                    continue;
        case 2:
if (a == null) {com.weldanix.corgi.protocol.Dungeon e = new com.weldanix.corgi.protocol.Dungeon(); global::ProtoBuf.ProtoReader.NoteObject(e, b); a = e;}
                    a.dungeonID = b.ReadInt32();
                    continue;
        case 3:
if (a == null) {com.weldanix.corgi.protocol.Dungeon f = new com.weldanix.corgi.protocol.Dungeon(); global::ProtoBuf.ProtoReader.NoteObject(f, b); a = f;}
                    a.currLevelIndex = b.ReadInt32();
                    continue;
        case 4:
if (a == null) {com.weldanix.corgi.protocol.Dungeon g = new com.weldanix.corgi.protocol.Dungeon(); global::ProtoBuf.ProtoReader.NoteObject(g, b); a = g;}
                    a.isFinish = b.ReadBoolean();
                    continue;
        case 5:
if (a == null) {com.weldanix.corgi.protocol.Dungeon h = new com.weldanix.corgi.protocol.Dungeon(); global::ProtoBuf.ProtoReader.NoteObject(h, b); a = h;}
                    a.openTimes = b.ReadInt32();
                    continue;
                    // Unrecognised field numbers are skipped, so Dungeon data with extra fields
                    // can still be read.
                    default:
if (a == null) {com.weldanix.corgi.protocol.Dungeon i = new com.weldanix.corgi.protocol.Dungeon(); global::ProtoBuf.ProtoReader.NoteObject(i, b); a = i;}
                    b.SkipField();
                    continue;}             
        }
        // A Dungeon message with no fields decodes to a new instance with all five members at
        // their defaults.
        if (a == null) {com.weldanix.corgi.protocol.Dungeon j = new com.weldanix.corgi.protocol.Dungeon(); global::ProtoBuf.ProtoReader.NoteObject(j, b); a = j;}
        return a;}    
    }

     /// <summary>
     /// Writes the three integer members as fields 1 to 3, leaving out any that are zero;
     /// subclasses are rejected by the exact-type check.
     /// </summary>
     static void Write(com.weldanix.corgi.protocol.ExchangeSetting a,global::ProtoBuf.ProtoWriter b)
    {if (a.GetType() != typeof(com.weldanix.corgi.protocol.ExchangeSetting)) {global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.ExchangeSetting), a.GetType());}
        int c;
        c = a.currencyType;
        // With every member zero, nothing is written, and the Read counterpart returns an
        // all-default instance.
        if (c != default(int))
        {global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b); global::ProtoBuf.ProtoWriter.WriteInt32(c, b);}
        int d;
        d = a.fromCurrencyType;
        if (d != default(int))
        {global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b); global::ProtoBuf.ProtoWriter.WriteInt32(d, b);}
        int e;
        e = a.rate;
        if (e != default(int))
        {global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b); global::ProtoBuf.ProtoWriter.WriteInt32(e, b);}
    }

     /// <summary>
     /// Decodes fields 1 to 3 back into currencyType, fromCurrencyType and rate, skipping any other
     /// field number.
     /// </summary>
     static com.weldanix.corgi.protocol.ExchangeSetting Read(com.weldanix.corgi.protocol.ExchangeSetting a,global::ProtoBuf.ProtoReader b)
    {
          {
             int c;
            while ((c = b.ReadFieldHeader()) > 0)
             { switch (c)
                {
        case 1:
if (a == null) {com.weldanix.corgi.protocol.ExchangeSetting d = new com.weldanix.corgi.protocol.ExchangeSetting(); global::ProtoBuf.ProtoReader.NoteObject(d, b); a = d;}
                    a.currencyType = b.ReadInt32();
                    continue;
        case 2:
if (a == null) {com.weldanix.corgi.protocol.ExchangeSetting e = new com.weldanix.corgi.protocol.ExchangeSetting(); global::ProtoBuf.ProtoReader.NoteObject(e, b); a = e;}
                    a.fromCurrencyType = b.ReadInt32();
                    continue;
        case 3:
if (a == null) {com.weldanix.corgi.protocol.ExchangeSetting f = new com.weldanix.corgi.protocol.ExchangeSetting(); global::ProtoBuf.ProtoReader.NoteObject(f, b); a = f;}
                    a.rate = b.ReadInt32();
                    continue;
                    default:
if (a == null) {com.weldanix.corgi.protocol.ExchangeSetting g = new com.weldanix.corgi.protocol.ExchangeSetting(); global::ProtoBuf.ProtoReader.NoteObject(g, b); a = g;}
                    b.SkipField();
                    continue;}             
        }
        // Guarantees a non-null result when the message body was empty.
        if (a == null) {com.weldanix.corgi.protocol.ExchangeSetting h = new com.weldanix.corgi.protocol.ExchangeSetting(); global::ProtoBuf.ProtoReader.NoteObject(h, b); a = h;}
        return a;}    
    }

     /// <summary>
     /// Writes the three integer members as fields 1 to 3, omitting zero values; the layout and
     /// checks match the ExchangeSetting writer.
     /// </summary>
     static void Write(com.weldanix.corgi.protocol.BonusSetting a,global::ProtoBuf.ProtoWriter b)
    {if (a.GetType() != typeof(com.weldanix.corgi.protocol.BonusSetting)) {global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.BonusSetting), a.GetType());}
        int c;
        c = a.currencyType;
        if (c != default(int))
        {global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b); global::ProtoBuf.ProtoWriter.WriteInt32(c, b);}
        int d;
        d = a.thresholdCount;
        if (d != default(int))
        {global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b); global::ProtoBuf.ProtoWriter.WriteInt32(d, b);}
        int e;
        e = a.bonus;
        if (e != default(int))
        {global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b); global::ProtoBuf.ProtoWriter.WriteInt32(e, b);}
    }

     /// <summary>
     /// Fills or creates a BonusSetting from fields 1 to 3, skipping any other field; a repeated
     /// field overwrites the earlier value.
     /// </summary>
     static com.weldanix.corgi.protocol.BonusSetting Read(com.weldanix.corgi.protocol.BonusSetting a,global::ProtoBuf.ProtoReader b)
    {
          {
             int c;
            while ((c = b.ReadFieldHeader()) > 0)
             { switch (c)
                {
        case 1:
if (a == null) {com.weldanix.corgi.protocol.BonusSetting d = new com.weldanix.corgi.protocol.BonusSetting(); global::ProtoBuf.ProtoReader.NoteObject(d, b); a = d;}
                    a.currencyType = b.ReadInt32();
                    continue;
        case 2:
if (a == null) {com.weldanix.corgi.protocol.BonusSetting e = new com.weldanix.corgi.protocol.BonusSetting(); global::ProtoBuf.ProtoReader.NoteObject(e, b); a = e;}
                    a.thresholdCount = b.ReadInt32();
                    continue;
        case 3:
if (a == null) {com.weldanix.corgi.protocol.BonusSetting f = new com.weldanix.corgi.protocol.BonusSetting(); global::ProtoBuf.ProtoReader.NoteObject(f, b); a = f;}
                    a.bonus = b.ReadInt32();
                    continue;
                    default:
if (a == null) {com.weldanix.corgi.protocol.BonusSetting g = new com.weldanix.corgi.protocol.BonusSetting(); global::ProtoBuf.ProtoReader.NoteObject(g, b); a = g;}
                    b.SkipField();
                    continue;}             
        }
        // Guarantees a non-null result when the message body was empty.
        if (a == null) {com.weldanix.corgi.protocol.BonusSetting h = new com.weldanix.corgi.protocol.BonusSetting(); global::ProtoBuf.ProtoReader.NoteObject(h, b); a = h;}
        return a;}    
    }

     /// <summary>
     /// Writes fields 1 to 8 of DefaultMessage, again rejecting subclasses and omitting members
     /// still at their default value.
     /// </summary>
     static void Write(com.weldanix.corgi.protocol.DefaultMessage a,global::ProtoBuf.ProtoWriter b)
    {if (a.GetType() != typeof(com.weldanix.corgi.protocol.DefaultMessage)) {global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.DefaultMessage), a.GetType());}
        long c;
        c = a.messageID;
        // The 64-bit fields use SignedVariant, so the reader must apply the matching zigzag hint;
        // for example, -1 is written as the one-byte varint 1 instead of ten bytes.
        if (c != default(long))
        {global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.SignedVariant, b); global::ProtoBuf.ProtoWriter.WriteInt64(c, b);}
        int d;
        d = a.receiverID;
        // The 32-bit integer fields use plain Variant encoding, unlike the 64-bit ones.
        if (d != default(int))
        {global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b); global::ProtoBuf.ProtoWriter.WriteInt32(d, b);}
        int e;
        e = a.avatarID;
        if (e != default(int))
        {global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b); global::ProtoBuf.ProtoWriter.WriteInt32(e, b);}
        int f;
        f = a.type;
        if (f != default(int))
        {global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, b); global::ProtoBuf.ProtoWriter.WriteInt32(f, b);}
        string g;
        g = a.message;
        // Both null and the empty string are omitted, so once encoded the two cannot be told
        // apart, and a reader keeps its prior or default value for field 5.
        if (g != null)

        {if (g != "")
        {global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, b); global::ProtoBuf.ProtoWriter.WriteString(g, b);}
        }
        int h;
        h = a.status;
        if (h != default(int))
        {global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, b); global::ProtoBuf.ProtoWriter.WriteInt32(h, b);}
        long i;
        i = a.time;
        // Field 7 follows the same zigzag rule as field 1, and zero is left out.
        if (i != default(long))
        {global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.SignedVariant, b); global::ProtoBuf.ProtoWriter.WriteInt64(i, b);}
        byte[] j;
        j = a.buffer;
        // Only null is skipped for the byte array; an empty array is still written as field 8 with
        // a zero length, so a reader can distinguish it from a missing buffer.
        if (j != null)

        {global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, b); global::ProtoBuf.ProtoWriter.WriteBytes(j, b);}
    }
}
