/*
 * Converts a set of message classes to and from protobuf wire format using protobuf-net's
 * ProtoWriter and ProtoReader. Goods, GoodsItem, MiniSocialUnit, QueryPlayerInfoReq,
 * QueryPlayerInfoRes and QueryAvatarInfoReq each get a Write/Read pair, and QueryAvatarInfoRes
 * gets a Write. Each Write emits its fields in ascending field-number order and leaves out zero
 * numbers and null or empty strings. Each Read assigns fields in whatever order they arrive and
 * builds its object lazily. Nested messages such as Goods items and PlayerData pass the same
 * writer or reader down to their own overload inside a StartSubItem/EndSubItem bracket. The only
 * state the calls share is the position and nesting depth of that writer or reader.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006
public sealed partial class MyProtobufSerializer : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Emits Goods fields 1 to 10 in ascending order. An int that is 0 and a string that is null or
    /// empty are left out, so a Goods holding only defaults writes an empty body. On reading, any
    /// absent field keeps whatever value the freshly created or supplied object already holds.
    /// </summary>
    private static void Write(global::com.weldanix.corgi.protocol.Goods obj, ProtoBuf.ProtoWriter dest)
    {
        // Requires an exact type match. A subclass instance throws through ThrowUnexpectedSubtype
        // rather than being written with only the Goods layout, which would leave out any members
        // the subclass adds.
        if(obj.GetType() != typeof(global::com.weldanix.corgi.protocol.Goods)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.Goods), obj.GetType());
        // A single int local is reused for every Variant field below. Each if statement assigns it
        // and tests it for zero in the same expression.
        int intValue;
        if((intValue = obj.goodsID) != 0) {
            // Variant plus WriteInt32 is plain protobuf int32 encoding. A value of 300 takes two
            // bytes (0xAC 0x02), while a negative value is sign-extended and takes ten bytes on
            // the wire.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
        }
        string text;
        if((text = obj.name) != null) {
            // Null and "" are both dropped, so the two look the same once serialized. A reader
            // cannot tell which one the sender held.
            if(!(text == "")) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(text, dest);
            }
        }
        if((intValue = obj.icon) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
        }
        if((intValue = obj.currencyType) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
        }
        if((intValue = obj.price) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
        }
        if((intValue = obj.discount) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
        }
        if((intValue = obj.promotionType) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
        }
        if((text = obj.description) != null) {
            if(!(text == "")) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(text, dest);
            }
        }
        System.Collections.Generic.List<global::com.weldanix.corgi.protocol.GoodsItem> items;
        // Each element gets its own field-9 header followed by a length-prefixed body, one record
        // per item rather than one packed block. A null list and an empty list both write nothing
        // for field 9.
        if((items = obj.goodsItem) != null) {
            foreach (global::com.weldanix.corgi.protocol.GoodsItem item in items) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, dest);
                // StartSubItem reserves room for the length prefix, and EndSubItem fills it in
                // after the nested body is written. The token has to go back to EndSubItem before
                // the next field of Goods is written, so the nesting stays balanced.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                // Resolves to the GoodsItem overload below. The nested body therefore uses
                // GoodsItem's own field numbers 1 to 4, which do not clash with the numbers Goods
                // uses.
                Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        if((text = obj.productIdentifier) != null) {
            if(!(text == "")) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(text, dest);
            }
        }
    }
    /// <summary>
    /// Reads Goods fields into obj, or into a new Goods when obj is null. With an existing
    /// instance, only the fields present in the stream are overwritten. The loop ends when
    /// ReadFieldHeader returns 0, which happens at the end of the current sub-item or of the whole
    /// stream, so the same method serves both top-level and nested reads.
    /// </summary>
    private static global::com.weldanix.corgi.protocol.Goods Read(global::com.weldanix.corgi.protocol.Goods obj, ProtoBuf.ProtoReader source)
    {
        int field;
        // Fields may arrive in any order and may repeat. Each scalar case simply assigns, so the
        // last occurrence wins; for example, two field-5 records of 10 and then 20 leave price at
        // 20.
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1:
                // The object is created only when the first field arrives, so a caller-supplied
                // obj is filled in place. NoteObject registers the new instance with the reader
                // before any member is set, as protobuf-net expects for objects created during a
                // read.
                if(obj == null) {
                    global::com.weldanix.corgi.protocol.Goods goodsForId = new global::com.weldanix.corgi.protocol.Goods();
                    ProtoBuf.ProtoReader.NoteObject(goodsForId, source);
                    obj = goodsForId;
                }
                obj.goodsID = source.ReadInt32();
                continue;
            case 2: {
                if(obj == null) {
                    global::com.weldanix.corgi.protocol.Goods created = new global::com.weldanix.corgi.protocol.Goods();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                global::com.weldanix.corgi.protocol.Goods target = obj;
                // The string is assigned only when ReadString returns non-null, so a null result
                // never clears an existing name.
                string text = source.ReadString();
                if(text != null) {
                    target.name = text;
                }
                continue;
            }
            case 3:
                if(obj == null) {
                    global::com.weldanix.corgi.protocol.Goods goodsForIcon = new global::com.weldanix.corgi.protocol.Goods();
                    ProtoBuf.ProtoReader.NoteObject(goodsForIcon, source);
                    obj = goodsForIcon;
                }
                obj.icon = source.ReadInt32();
                continue;
            case 4:
                if(obj == null) {
                    global::com.weldanix.corgi.protocol.Goods goodsForCurrency = new global::com.weldanix.corgi.protocol.Goods();
                    ProtoBuf.ProtoReader.NoteObject(goodsForCurrency, source);
                    obj = goodsForCurrency;
                }
                obj.currencyType = source.ReadInt32();
                continue;
            case 5:
                if(obj == null) {
                    global::com.weldanix.corgi.protocol.Goods goodsForPrice = new global::com.weldanix.corgi.protocol.Goods();
                    ProtoBuf.ProtoReader.NoteObject(goodsForPrice, source);
                    obj = goodsForPrice;
                }
                obj.price = source.ReadInt32();
                continue;
            case 6:
                if(obj == null) {
                    global::com.weldanix.corgi.protocol.Goods goodsForDiscount = new global::com.weldanix.corgi.protocol.Goods();
                    ProtoBuf.ProtoReader.NoteObject(goodsForDiscount, source);
                    obj = goodsForDiscount;
                }
                obj.discount = source.ReadInt32();
                continue;
            case 7:
                if(obj == null) {
                    global::com.weldanix.corgi.protocol.Goods goodsForPromotion = new global::com.weldanix.corgi.protocol.Goods();
                    ProtoBuf.ProtoReader.NoteObject(goodsForPromotion, source);
                    obj = goodsForPromotion;
                }
                obj.promotionType = source.ReadInt32();
                continue;
            case 8: {
                if(obj == null) {
                    global::com.weldanix.corgi.protocol.Goods created = new global::com.weldanix.corgi.protocol.Goods();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                global::com.weldanix.corgi.protocol.Goods target = obj;
                string text = source.ReadString();
                if(text != null) {
                    target.description = text;
                }
                continue;
            }
            case 9: {
                if(obj == null) {
                    global::com.weldanix.corgi.protocol.Goods created = new global::com.weldanix.corgi.protocol.Goods();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                // The list starts from obj.goodsItem when that is non-null. Reading into a Goods
                // that already has items therefore appends the incoming items after the existing
                // ones instead of replacing them.
                System.Collections.Generic.List<global::com.weldanix.corgi.protocol.GoodsItem> list = obj.goodsItem;
                if(list == null) {
                    list = new System.Collections.Generic.List<global::com.weldanix.corgi.protocol.GoodsItem>();
                }
                // The current field number (9) is captured so that TryReadFieldHeader can test the
                // next header against it. That call consumes the next header only when it carries
                // the same number; otherwise it leaves the header for the outer while loop.
                int fieldNumber = source.FieldNumber;
                // A do-while is used because the outer ReadFieldHeader has already consumed the
                // first element's header. For example, three consecutive field-9 records are all
                // read here, and a following field 10 ends the loop and is handled by the next
                // pass of the outer loop.
                do {
                    System.Collections.Generic.List<global::com.weldanix.corgi.protocol.GoodsItem> target = list;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    // default(GoodsItem) is null, so each element becomes a fresh GoodsItem built
                    // by its own Read. The StartSubItem/EndSubItem pair limits that Read to the
                    // element's length prefix, so its inner ReadFieldHeader returns 0 exactly at
                    // the element's end.
                    global::com.weldanix.corgi.protocol.GoodsItem item = Read(default(global::com.weldanix.corgi.protocol.GoodsItem), source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    target.Add(item);
                }
                while(source.TryReadFieldHeader(fieldNumber));
                continue;
            }
            case 10: {
                if(obj == null) {
                    global::com.weldanix.corgi.protocol.Goods created = new global::com.weldanix.corgi.protocol.Goods();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                global::com.weldanix.corgi.protocol.Goods target = obj;
                string text = source.ReadString();
                if(text != null) {
                    target.productIdentifier = text;
                }
                continue;
            }
            }
            // Only field numbers with no matching case reach this point, because every handled
            // case continues the loop. The object is still created, so a message made only of
            // unknown fields yields an instance. SkipField then discards the value according to
            // its wire type.
            if(obj == null) {
                global::com.weldanix.corgi.protocol.Goods created = new global::com.weldanix.corgi.protocol.Goods();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                obj = created;
            }
            source.SkipField();
        }
        // Covers a zero-length body, where the loop never runs. Read therefore returns a non-null
        // Goods on every path that completes.
        if(obj == null) {
            global::com.weldanix.corgi.protocol.Goods created = new global::com.weldanix.corgi.protocol.Goods();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes GoodsItem as fields 1 to 4, leaving out zero values. The Goods writer calls it once
    /// per list element, and it can also be called on its own.
    /// </summary>
    private static void Write(global::com.weldanix.corgi.protocol.GoodsItem obj, ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(global::com.weldanix.corgi.protocol.GoodsItem)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.GoodsItem), obj.GetType());
        int intValue;
        if((intValue = obj.itemID) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
        }
        if((intValue = obj.count) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
        }
        long longValue;
        if((longValue = obj.durationTime) != 0) {
            // durationTime uses SignedVariant, which is zigzag encoding: 0 becomes 0, -1 becomes
            // 1, 1 becomes 2 and -2 becomes 3, so small negative numbers stay short. The reader
            // must use the matching Hint, or it receives the raw zigzag number.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.SignedVariant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(longValue, dest);
        }
        if((intValue = obj.durationType) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
        }
    }
    /// <summary>
    /// Applies the same lazy-create, last-value-wins and skip-unknown pattern as the Goods reader
    /// to GoodsItem fields 1 to 4. When called for a list element, it stops at that element's
    /// length boundary.
    /// </summary>
    private static global::com.weldanix.corgi.protocol.GoodsItem Read(global::com.weldanix.corgi.protocol.GoodsItem obj, ProtoBuf.ProtoReader source)
    {
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1:
                if(obj == null) {
                    global::com.weldanix.corgi.protocol.GoodsItem itemForId = new global::com.weldanix.corgi.protocol.GoodsItem();
                    ProtoBuf.ProtoReader.NoteObject(itemForId, source);
                    obj = itemForId;
                }
                obj.itemID = source.ReadInt32();
                continue;
            case 2:
                if(obj == null) {
                    global::com.weldanix.corgi.protocol.GoodsItem itemForCount = new global::com.weldanix.corgi.protocol.GoodsItem();
                    ProtoBuf.ProtoReader.NoteObject(itemForCount, source);
                    obj = itemForCount;
                }
                obj.count = source.ReadInt32();
                continue;
            case 3: {
                if(obj == null) {
                    global::com.weldanix.corgi.protocol.GoodsItem created = new global::com.weldanix.corgi.protocol.GoodsItem();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                global::com.weldanix.corgi.protocol.GoodsItem target = obj;
                // Hint changes the pending wire type from Variant to SignedVariant so that
                // ReadInt64 undoes the zigzag step. Without it, a stored 3 would come back as 3
                // instead of -2.
                source.Hint(ProtoBuf.WireType.SignedVariant);
                target.durationTime = source.ReadInt64();
                continue;
            }
            case 4:
                if(obj == null) {
                    global::com.weldanix.corgi.protocol.GoodsItem itemForDurationType = new global::com.weldanix.corgi.protocol.GoodsItem();
                    ProtoBuf.ProtoReader.NoteObject(itemForDurationType, source);
                    obj = itemForDurationType;
                }
                obj.durationType = source.ReadInt32();
                continue;
            }
            // Unrecognised field numbers are skipped rather than rejected, so a stream carrying
            // extra fields still parses into the known members.
            if(obj == null) {
                global::com.weldanix.corgi.protocol.GoodsItem created = new global::com.weldanix.corgi.protocol.GoodsItem();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                obj = created;
            }
            source.SkipField();
        }
        if(obj == null) {
            global::com.weldanix.corgi.protocol.GoodsItem created = new global::com.weldanix.corgi.protocol.GoodsItem();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// Writes MiniSocialUnit fields 1 to 7. Ints and the long are left out when 0, and the strings
    /// at fields 2, 4 and 5 are left out when null or empty.
    /// </summary>
    private static void Write(global::com.weldanix.corgi.protocol.MiniSocialUnit obj, ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(global::com.weldanix.corgi.protocol.MiniSocialUnit)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.MiniSocialUnit), obj.GetType());
        int intValue;
        if((intValue = obj.gameAccountID) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
        }
        string text;
        if((text = obj.ralrelinName) != null) {
            if(!(text == "")) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(text, dest);
            }
        }
        if((intValue = obj.ralrelinIconID) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
        }
        if((text = obj.thirdPartyName) != null) {
            if(!(text == "")) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(text, dest);
            }
        }
        if((text = obj.thirdPartyIcon) != null) {
            if(!(text == "")) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(text, dest);
            }
        }
        if((intValue = obj.level) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
        }
        long longValue;
        // battlePower is a long written with zigzag, so values beyond int range still round-trip.
        // For example, 3000000000 zigzags to 6000000000, which needs 33 bits and so takes five
        // varint bytes.
        if((longValue = obj.battlePower) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.SignedVariant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(longValue, dest);
        }
    }
    /// <summary>
    /// Reads MiniSocialUnit using the same per-field pattern as the other readers. The three string
    /// fields are assigned only when non-null, and field 7 needs the SignedVariant hint to match
    /// the writer.
    /// </summary>
    private static global::com.weldanix.corgi.protocol.MiniSocialUnit Read(global::com.weldanix.corgi.protocol.MiniSocialUnit obj, ProtoBuf.ProtoReader source)
    {
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1:
                if(obj == null) {
                    global::com.weldanix.corgi.protocol.MiniSocialUnit unitForAccount = new global::com.weldanix.corgi.protocol.MiniSocialUnit();
                    ProtoBuf.ProtoReader.NoteObject(unitForAccount, source);
                    obj = unitForAccount;
                }
                obj.gameAccountID = source.ReadInt32();
                continue;
            case 2: {
                if(obj == null) {
                    global::com.weldanix.corgi.protocol.MiniSocialUnit created = new global::com.weldanix.corgi.protocol.MiniSocialUnit();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                global::com.weldanix.corgi.protocol.MiniSocialUnit target = obj;
                string text = source.ReadString();
                if(text != null) {
                    target.ralrelinName = text;
                }
                continue;
            }
            case 3:
                if(obj == null) {
                    global::com.weldanix.corgi.protocol.MiniSocialUnit unitForIcon = new global::com.weldanix.corgi.protocol.MiniSocialUnit();
                    ProtoBuf.ProtoReader.NoteObject(unitForIcon, source);
                    obj = unitForIcon;
                }
                obj.ralrelinIconID = source.ReadInt32();
                continue;
            case 4: {
                if(obj == null) {
                    global::com.weldanix.corgi.protocol.MiniSocialUnit created = new global::com.weldanix.corgi.protocol.MiniSocialUnit();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                global::com.weldanix.corgi.protocol.MiniSocialUnit target = obj;
                string text = source.ReadString();
                if(text != null) {
                    target.thirdPartyName = text;
                }
                continue;
            }
            case 5: {
                if(obj == null) {
                    global::com.weldanix.corgi.protocol.MiniSocialUnit created = new global::com.weldanix.corgi.protocol.MiniSocialUnit();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                global::com.weldanix.corgi.protocol.MiniSocialUnit target = obj;
                string text = source.ReadString();
                if(text != null) {
                    target.thirdPartyIcon = text;
                }
                continue;
            }
            case 6:
                if(obj == null) {
                    global::com.weldanix.corgi.protocol.MiniSocialUnit unitForLevel = new global::com.weldanix.corgi.protocol.MiniSocialUnit();
                    ProtoBuf.ProtoReader.NoteObject(unitForLevel, source);
                    obj = unitForLevel;
                }
                obj.level = source.ReadInt32();
                continue;
            case 7: {
                if(obj == null) {
                    global::com.weldanix.corgi.protocol.MiniSocialUnit created = new global::com.weldanix.corgi.protocol.MiniSocialUnit();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                global::com.weldanix.corgi.protocol.MiniSocialUnit target = obj;
                // Must mirror the SignedVariant used by the writer for field 7. Dropping either
                // side makes negative battlePower values decode to large positive numbers.
                source.Hint(ProtoBuf.WireType.SignedVariant);
                target.battlePower = source.ReadInt64();
                continue;
            }
            }
            if(obj == null) {
                global::com.weldanix.corgi.protocol.MiniSocialUnit created = new global::com.weldanix.corgi.protocol.MiniSocialUnit();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                obj = created;
            }
            source.SkipField();
        }
        if(obj == null) {
            global::com.weldanix.corgi.protocol.MiniSocialUnit created = new global::com.weldanix.corgi.protocol.MiniSocialUnit();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// accountID is written without a zero check, so field 1 appears even when its value is 0.
    /// callback, by contrast, is dropped when it is 0.
    /// </summary>
    private static void Write(global::com.weldanix.corgi.protocol.QueryPlayerInfoReq obj, ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(global::com.weldanix.corgi.protocol.QueryPlayerInfoReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.QueryPlayerInfoReq), obj.GetType());
        // With accountID set to 0, the output still begins with the bytes 0x08 0x00: a field-1
        // varint header followed by a zero value.
        int intValue = obj.accountID;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
        if((intValue = obj.callback) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
        }
    }
    /// <summary>
    /// Reads QueryPlayerInfoReq fields 1 and 2. Nothing here checks that field 1 was present; if it
    /// is absent, accountID keeps the value the instance already had.
    /// </summary>
    private static global::com.weldanix.corgi.protocol.QueryPlayerInfoReq Read(global::com.weldanix.corgi.protocol.QueryPlayerInfoReq obj, ProtoBuf.ProtoReader source)
    {
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1:
                if(obj == null) {
                    global::com.weldanix.corgi.protocol.QueryPlayerInfoReq reqForAccount = new global::com.weldanix.corgi.protocol.QueryPlayerInfoReq();
                    ProtoBuf.ProtoReader.NoteObject(reqForAccount, source);
                    obj = reqForAccount;
                }
                obj.accountID = source.ReadInt32();
                continue;
            case 2:
                if(obj == null) {
                    global::com.weldanix.corgi.protocol.QueryPlayerInfoReq reqForCallback = new global::com.weldanix.corgi.protocol.QueryPlayerInfoReq();
                    ProtoBuf.ProtoReader.NoteObject(reqForCallback, source);
                    obj = reqForCallback;
                }
                obj.callback = source.ReadInt32();
                continue;
            }
            if(obj == null) {
                global::com.weldanix.corgi.protocol.QueryPlayerInfoReq created = new global::com.weldanix.corgi.protocol.QueryPlayerInfoReq();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                obj = created;
            }
            source.SkipField();
        }
        if(obj == null) {
            global::com.weldanix.corgi.protocol.QueryPlayerInfoReq created = new global::com.weldanix.corgi.protocol.QueryPlayerInfoReq();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// result is always written as field 1. playerData goes to field 2 as a nested message when it
    /// is non-null, callback to field 4 and thirdPartyName to field 5. This writer uses no field
    /// number 3.
    /// </summary>
    private static void Write(global::com.weldanix.corgi.protocol.QueryPlayerInfoRes obj, ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(global::com.weldanix.corgi.protocol.QueryPlayerInfoRes)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.QueryPlayerInfoRes), obj.GetType());
        int intValue = obj.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
        global::com.weldanix.corgi.protocol.PlayerData playerData;
        // A null playerData writes nothing for field 2, so the reader leaves its playerData as it
        // was.
        if((playerData = obj.playerData) != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            // The same length-prefix bracket as for Goods items. PlayerData is written by its own
            // Write overload within the bounds of this sub-item.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(playerData, dest);
            Write(playerData, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if((intValue = obj.callback) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
        }
        string text;
        if((text = obj.thirdPartyName) != null) {
            if(!(text == "")) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(text, dest);
            }
        }
    }
    /// <summary>
    /// Reads QueryPlayerInfoRes fields 1, 2, 4 and 5. Any other number, including 3, goes to
    /// SkipField.
    /// </summary>
    private static global::com.weldanix.corgi.protocol.QueryPlayerInfoRes Read(global::com.weldanix.corgi.protocol.QueryPlayerInfoRes obj, ProtoBuf.ProtoReader source)
    {
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1:
                if(obj == null) {
                    global::com.weldanix.corgi.protocol.QueryPlayerInfoRes resForResult = new global::com.weldanix.corgi.protocol.QueryPlayerInfoRes();
                    ProtoBuf.ProtoReader.NoteObject(resForResult, source);
                    obj = resForResult;
                }
                obj.result = source.ReadInt32();
                continue;
            case 2: {
                if(obj == null) {
                    global::com.weldanix.corgi.protocol.QueryPlayerInfoRes created = new global::com.weldanix.corgi.protocol.QueryPlayerInfoRes();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                global::com.weldanix.corgi.protocol.QueryPlayerInfoRes target = obj;
                // The current playerData is handed to Read, so a read into an existing response,
                // or a second field-2 record, merges into the PlayerData already present instead
                // of discarding it.
                global::com.weldanix.corgi.protocol.PlayerData existing = obj.playerData;
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                global::com.weldanix.corgi.protocol.PlayerData playerData = Read(existing, source);
                // EndSubItem must run before the next ReadFieldHeader. It moves the reader past
                // the nested message's bounds, back to the outer message.
                ProtoBuf.ProtoReader.EndSubItem(token, source);
                // Assigning the returned object back stores any PlayerData that Read created. The
                // null check keeps an existing value when nothing is returned.
                if(playerData != null) {
                    target.playerData = playerData;
                }
                continue;
            }
            case 4:
                if(obj == null) {
                    global::com.weldanix.corgi.protocol.QueryPlayerInfoRes resForCallback = new global::com.weldanix.corgi.protocol.QueryPlayerInfoRes();
                    ProtoBuf.ProtoReader.NoteObject(resForCallback, source);
                    obj = resForCallback;
                }
                obj.callback = source.ReadInt32();
                continue;
            case 5: {
                if(obj == null) {
                    global::com.weldanix.corgi.protocol.QueryPlayerInfoRes created = new global::com.weldanix.corgi.protocol.QueryPlayerInfoRes();
                    ProtoBuf.ProtoReader.NoteObject(created, source);
                    obj = created;
                }
                global::com.weldanix.corgi.protocol.QueryPlayerInfoRes target = obj;
                string text = source.ReadString();
                if(text != null) {
                    target.thirdPartyName = text;
                }
                continue;
            }
            }
            if(obj == null) {
                global::com.weldanix.corgi.protocol.QueryPlayerInfoRes created = new global::com.weldanix.corgi.protocol.QueryPlayerInfoRes();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                obj = created;
            }
            source.SkipField();
        }
        if(obj == null) {
            global::com.weldanix.corgi.protocol.QueryPlayerInfoRes created = new global::com.weldanix.corgi.protocol.QueryPlayerInfoRes();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// avatarID is always written as field 1, even when it is 0. callback (field 2) and combatType
    /// (field 3) are written only when non-zero.
    /// </summary>
    private static void Write(global::com.weldanix.corgi.protocol.QueryAvatarInfoReq obj, ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(global::com.weldanix.corgi.protocol.QueryAvatarInfoReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.QueryAvatarInfoReq), obj.GetType());
        int intValue = obj.avatarID;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
        if((intValue = obj.callback) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
        }
        if((intValue = obj.combatType) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
        }
    }
    /// <summary>
    /// Reads QueryAvatarInfoReq fields 1 to 3. Each field is a plain Variant int32, so no Hint is
    /// needed, and a missing field leaves its member unchanged.
    /// </summary>
    private static global::com.weldanix.corgi.protocol.QueryAvatarInfoReq Read(global::com.weldanix.corgi.protocol.QueryAvatarInfoReq obj, ProtoBuf.ProtoReader source)
    {
        int field;
        while((field = source.ReadFieldHeader()) > 0) {
            switch(field) {
            case 1:
                if(obj == null) {
                    global::com.weldanix.corgi.protocol.QueryAvatarInfoReq reqForAvatar = new global::com.weldanix.corgi.protocol.QueryAvatarInfoReq();
                    ProtoBuf.ProtoReader.NoteObject(reqForAvatar, source);
                    obj = reqForAvatar;
                }
                obj.avatarID = source.ReadInt32();
                continue;
            case 2:
                if(obj == null) {
                    global::com.weldanix.corgi.protocol.QueryAvatarInfoReq reqForCallback = new global::com.weldanix.corgi.protocol.QueryAvatarInfoReq();
                    ProtoBuf.ProtoReader.NoteObject(reqForCallback, source);
                    obj = reqForCallback;
                }
                obj.callback = source.ReadInt32();
                continue;
            case 3:
                if(obj == null) {
                    global::com.weldanix.corgi.protocol.QueryAvatarInfoReq reqForCombatType = new global::com.weldanix.corgi.protocol.QueryAvatarInfoReq();
                    ProtoBuf.ProtoReader.NoteObject(reqForCombatType, source);
                    obj = reqForCombatType;
                }
                obj.combatType = source.ReadInt32();
                continue;
            }
            if(obj == null) {
                global::com.weldanix.corgi.protocol.QueryAvatarInfoReq created = new global::com.weldanix.corgi.protocol.QueryAvatarInfoReq();
                ProtoBuf.ProtoReader.NoteObject(created, source);
                obj = created;
            }
            source.SkipField();
        }
        if(obj == null) {
            global::com.weldanix.corgi.protocol.QueryAvatarInfoReq created = new global::com.weldanix.corgi.protocol.QueryAvatarInfoReq();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            obj = created;
        }
        return obj;
    }
    /// <summary>
    /// result is always written as field 1, and playerData is nested as field 2 when non-null.
    /// callback uses field 3 here, whereas QueryPlayerInfoRes puts callback at 4, so the two
    /// responses do not share a layout beyond fields 1 and 2.
    /// </summary>
    private static void Write(global::com.weldanix.corgi.protocol.QueryAvatarInfoRes obj, ProtoBuf.ProtoWriter dest)
    {
        if(obj.GetType() != typeof(global::com.weldanix.corgi.protocol.QueryAvatarInfoRes)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.QueryAvatarInfoRes), obj.GetType());
        int intValue = obj.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
        global::com.weldanix.corgi.protocol.PlayerData playerData;
        if((playerData = obj.playerData) != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            // The same StartSubItem/EndSubItem bracket and PlayerData Write overload as in
            // QueryPlayerInfoRes, so both responses encode PlayerData identically.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(playerData, dest);
            Write(playerData, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        if((intValue = obj.callback) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
        }
        // exp and money are plain int32 varints that are left out when 0. A negative value of
        // either is sign-extended to ten bytes, because they are not zigzag-encoded like the long
        // fields.
        if((intValue = obj.exp) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
        }
        if((intValue = obj.money) != 0) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(intValue, dest);
        }
    }
}
#pragma warning restore CS1591, CS0612, CS3021, IDE1006
