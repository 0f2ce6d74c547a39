    /*
     * Encodes and decodes several protocol message types with protobuf-net's ProtoWriter and
     * ProtoReader, using one static Write and/or Read overload per type, chosen by overload
     * resolution on the instance's static type. Each Write first rejects subtypes, then emits
     * fields in ascending field-number order, and skips most fields that hold their type's default
     * so they cost no bytes. Each Read loops over field headers until the reader reports 0,
     * creates its instance on the first field, skips unknown field numbers, and returns an empty
     * instance if the message had no fields. Nested messages are framed with
     * StartSubItem/EndSubItem tokens and handed to the element type's own Write or Read overload.
     */
    using System;
    using System.Collections.Generic;

    public sealed partial class MyProtobufSerializer : ProtoBuf.Meta.TypeModel { private static com.weldanix.corgi.protocol.SellEquipmentReq Read(com.weldanix.corgi.protocol.SellEquipmentReq instance, ProtoBuf.ProtoReader source)
            {
                // Reads SellEquipmentReq: field 1 is callback as a varint int32 and field 2 is
                // guid as length-delimited bytes. The instance argument may be null, which builds
                // a fresh object, or an existing object, which values are merged into field by
                // field.
                int num;
                // ReadFieldHeader returns the next field number, or 0 at the end of the message or
                // of the current sub-item, and 0 ends the loop.
                while ((num = source.ReadFieldHeader()) > 0) {
                    switch (num) {
                        case 1:
                            // The instance is created only when a field arrives and is registered
                            // with the reader through NoteObject. Every case repeats this because
                            // any field number may come first on the wire.
                            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.SellEquipmentReq(), source); }
                            instance.callback = source.ReadInt32();
                            break;
                        case 2:
                            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.SellEquipmentReq(), source); }
                            {
                                // AppendBytes appends the payload to any existing guid array, so a
                                // second occurrence of field 2 extends guid instead of replacing
                                // it. For example, a 4-byte guid followed by a 12-byte payload
                                // ends as 16 bytes.
                                byte[] bytes = ProtoBuf.ProtoReader.AppendBytes(instance.guid, source);
                                if (bytes != null) { instance.guid = bytes; }
                            }
                            break;
                        default:
                            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.SellEquipmentReq(), source); }
                            // Unknown field numbers are discarded according to their wire type, so
                            // a message carrying extra fields still decodes its known ones.
                            source.SkipField();
                            break;
                    }
                }
                // A message with no fields at all still yields a non-null object that holds only
                // default values.
                if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.SellEquipmentReq(), source); }
                return instance;
            }
        /// <summary>
        /// Writes SellEquipmentRes as two plain varints: callback as field 1 and result as field 2.
        /// </summary>
        private static void Write(com.weldanix.corgi.protocol.SellEquipmentRes instance, ProtoBuf.ProtoWriter dest)
            {
                // The exact-type check throws for any derived type, so a subclass is never written
                // as if it were this type with its extra state dropped.
                if(((object)instance).GetType()!=(typeof(com.weldanix.corgi.protocol.SellEquipmentRes))){ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.SellEquipmentRes),(((object)instance).GetType()));};
                int num = instance.callback;
                // A zero callback produces no bytes, and Read then leaves the field at 0, so the
                // value still round-trips. A callback of 5 becomes header 0x08 ((1<<3)|0) followed
                // by 0x05.
                if (num != default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(num, dest); }
                num = instance.result;
                // Field 2 uses header 0x10 ((2<<3)|0). A result of 0 is omitted like callback.
                if (num != default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(num, dest); }
            }
        /// <summary>
        /// Decodes the layout that the Write above produces: fields 1 and 2 as int32, with any
        /// other field number skipped.
        /// </summary>
        private static com.weldanix.corgi.protocol.SellEquipmentRes Read(com.weldanix.corgi.protocol.SellEquipmentRes instance, ProtoBuf.ProtoReader source)
            {
                int num;
                while ((num = source.ReadFieldHeader()) > 0) {
                    switch (num) {
                        case 1:
                            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.SellEquipmentRes(), source); }
                            // A repeated field 1 overwrites the earlier value, so the last
                            // occurrence wins.
                            instance.callback = source.ReadInt32();
                            break;
                        case 2:
                            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.SellEquipmentRes(), source); }
                            instance.result = source.ReadInt32();
                            break;
                        default:
                            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.SellEquipmentRes(), source); }
                            source.SkipField();
                            break;
                    }
                }
                // An empty payload decodes to callback 0 and result 0, the same as a response that
                // was written with both values zero.
                if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.SellEquipmentRes(), source); }
                return instance;
            }
        /// <summary>
        /// Writes FillUpgradeEquipmentQualityMaterialReq: callback as field 1, guid as field 2 and
        /// each entry of materials as field 3.
        /// </summary>
        private static void Write(com.weldanix.corgi.protocol.FillUpgradeEquipmentQualityMaterialReq instance, ProtoBuf.ProtoWriter dest)
            {
                if(((object)instance).GetType()!=(typeof(com.weldanix.corgi.protocol.FillUpgradeEquipmentQualityMaterialReq))){ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.FillUpgradeEquipmentQualityMaterialReq),(((object)instance).GetType()));};
                int optValue = instance.callback;
                if (optValue != default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(optValue, dest); }
                byte[] optValue2 = instance.guid;
                // Only a null guid is omitted. An empty but non-null array is still written, as
                // header 0x12 ((2<<3)|2) followed by length 0.
                if(optValue2!=(null)){ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteBytes(optValue2,dest);}
                // Each list element gets its own field-3 header and is then written as a
                // length-prefixed nested message: StartSubItem opens it, Write(item, dest) writes
                // the body and EndSubItem closes it with the body length. A null list and an empty
                // list both write nothing.
                global::System.Collections.Generic.List<com.weldanix.corgi.protocol.DeltaValue> val=(instance.materials);if(((val))!=(null)){global::System.Collections.Generic.List<com.weldanix.corgi.protocol.DeltaValue> speedVal=(val);for (int i=0;
                    i<speedVal.Count;i++) {com.weldanix.corgi.protocol.DeltaValue item=(com.weldanix.corgi.protocol.DeltaValue)speedVal[i];ProtoBuf.ProtoWriter.WriteFieldHeader(3,ProtoBuf.WireType.String,dest);ProtoBuf.SubItemToken token=ProtoBuf.ProtoWriter.StartSubItem(item,dest);Write(item,dest);ProtoBuf.ProtoWriter.EndSubItem(token,dest);}}
            }
        /// <summary>
        /// Reads FillUpgradeEquipmentQualityMaterialReq: callback and guid as in SellEquipmentReq,
        /// plus repeated nested materials entries under field 3.
        /// </summary>
        private static com.weldanix.corgi.protocol.FillUpgradeEquipmentQualityMaterialReq Read(com.weldanix.corgi.protocol.FillUpgradeEquipmentQualityMaterialReq instance, ProtoBuf.ProtoReader source)
            {
                int num;
                while ((num = source.ReadFieldHeader()) > 0) {
                    switch (num) {
                        case 1:
                            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.FillUpgradeEquipmentQualityMaterialReq(), source); }
                            instance.callback = source.ReadInt32();
                            break;
                        case 2:
                            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.FillUpgradeEquipmentQualityMaterialReq(), source); }
                            {
                                byte[] bytes = ProtoBuf.ProtoReader.AppendBytes(instance.guid, source);
                                if (bytes != null) { instance.guid = bytes; }
                            }
                            break;
                        case 3:
                            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.FillUpgradeEquipmentQualityMaterialReq(), source); }
                            {
                                global::System.Collections.Generic.List<com.weldanix.corgi.protocol.DeltaValue> materials = instance.materials;
                                if (materials == null) { materials = new global::System.Collections.Generic.List<com.weldanix.corgi.protocol.DeltaValue>(); }
                                // Saving the field number lets the do/while consume a run of
                                // consecutive field-3 entries in one pass. TryReadFieldHeader
                                // returns false once a different field follows and leaves that
                                // header for the outer loop.
                                int fieldNumber = source.FieldNumber;
                                do {
                                    // StartSubItem limits the reader to the element's length
                                    // prefix, so the nested Read sees 0 at the element's end, and
                                    // EndSubItem restores the outer limit. The nested Read must
                                    // run between these two calls.
                                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                                    // Passing null makes the DeltaValue Read build a new object
                                    // for every element instead of merging into an earlier one.
                                    com.weldanix.corgi.protocol.DeltaValue material = Read((com.weldanix.corgi.protocol.DeltaValue)null, source);
                                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                                    // Elements are appended in wire order, so their order after
                                    // reading matches the order they were written in.
                                    materials.Add(material);
                                } while (source.TryReadFieldHeader(fieldNumber));
                            }
                            break;
                        default:
                            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.FillUpgradeEquipmentQualityMaterialReq(), source); }
                            source.SkipField();
                            break;
                    }
                }
                if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.FillUpgradeEquipmentQualityMaterialReq(), source); }
                return instance;
            }
        /// <summary>
        /// Writes FillUpgradeEquipmentQualityMaterialRes with the same two-varint layout as
        /// SellEquipmentRes: callback as field 1 and result as field 2, each skipped when zero.
        /// </summary>
        private static void Write(com.weldanix.corgi.protocol.FillUpgradeEquipmentQualityMaterialRes instance, ProtoBuf.ProtoWriter dest)
            {
                if(((object)instance).GetType()!=(typeof(com.weldanix.corgi.protocol.FillUpgradeEquipmentQualityMaterialRes))){ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.FillUpgradeEquipmentQualityMaterialRes),(((object)instance).GetType()));};
                int num = instance.callback;
                if (num != default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(num, dest); }
                num = instance.result;
                if (num != default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(num, dest); }
            }
        /// <summary>
        /// Decodes fields 1 and 2 into callback and result. Other field numbers are skipped, and an
        /// empty payload yields a zeroed object.
        /// </summary>
        private static com.weldanix.corgi.protocol.FillUpgradeEquipmentQualityMaterialRes Read(com.weldanix.corgi.protocol.FillUpgradeEquipmentQualityMaterialRes instance, ProtoBuf.ProtoReader source)
            {
                int num;
                while ((num = source.ReadFieldHeader()) > 0) {
                    switch (num) {
                        case 1:
                            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.FillUpgradeEquipmentQualityMaterialRes(), source); }
                            instance.callback = source.ReadInt32();
                            break;
                        case 2:
                            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.FillUpgradeEquipmentQualityMaterialRes(), source); }
                            instance.result = source.ReadInt32();
                            break;
                        default:
                            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.FillUpgradeEquipmentQualityMaterialRes(), source); }
                            source.SkipField();
                            break;
                    }
                }
                if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.FillUpgradeEquipmentQualityMaterialRes(), source); }
                return instance;
            }
        /// <summary>
        /// Writes OpenProtectFollowerReq, whose only field is callback. A request with callback 0
        /// therefore encodes as zero bytes.
        /// </summary>
        private static void Write(com.weldanix.corgi.protocol.OpenProtectFollowerReq instance, ProtoBuf.ProtoWriter dest)
            {
                if(((object)instance).GetType()!=(typeof(com.weldanix.corgi.protocol.OpenProtectFollowerReq))){ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.OpenProtectFollowerReq),(((object)instance).GetType()));};
                int optValue = instance.callback;
                if (optValue != default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(optValue, dest); }
            }
        /// <summary>
        /// Reads OpenProtectFollowerReq. A zero-length payload still returns a new object with
        /// callback 0.
        /// </summary>
        private static com.weldanix.corgi.protocol.OpenProtectFollowerReq Read(com.weldanix.corgi.protocol.OpenProtectFollowerReq instance, ProtoBuf.ProtoReader source)
            {
                int num;
                while ((num = source.ReadFieldHeader()) > 0) {
                    switch (num) {
                        case 1:
                            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.OpenProtectFollowerReq(), source); }
                            instance.callback = source.ReadInt32();
                            break;
                        default:
                            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.OpenProtectFollowerReq(), source); }
                            source.SkipField();
                            break;
                    }
                }
                if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.OpenProtectFollowerReq(), source); }
                return instance;
            }
        /// <summary>
        /// Writes OpenProtectFollowerRes with the same callback/result layout as the other
        /// responses here.
        /// </summary>
        private static void Write(com.weldanix.corgi.protocol.OpenProtectFollowerRes instance, ProtoBuf.ProtoWriter dest)
            {
                if(((object)instance).GetType()!=(typeof(com.weldanix.corgi.protocol.OpenProtectFollowerRes))){ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.OpenProtectFollowerRes),(((object)instance).GetType()));};
                int num = instance.callback;
                if (num != default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(num, dest); }
                num = instance.result;
                if (num != default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(num, dest); }
            }
        /// <summary>
        /// Decodes fields 1 and 2 of OpenProtectFollowerRes and skips every other field number.
        /// </summary>
        private static com.weldanix.corgi.protocol.OpenProtectFollowerRes Read(com.weldanix.corgi.protocol.OpenProtectFollowerRes instance, ProtoBuf.ProtoReader source)
            {
                int num;
                while ((num = source.ReadFieldHeader()) > 0) {
                    switch (num) {
                        case 1:
                            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.OpenProtectFollowerRes(), source); }
                            instance.callback = source.ReadInt32();
                            break;
                        case 2:
                            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.OpenProtectFollowerRes(), source); }
                            instance.result = source.ReadInt32();
                            break;
                        default:
                            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.OpenProtectFollowerRes(), source); }
                            source.SkipField();
                            break;
                    }
                }
                if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.OpenProtectFollowerRes(), source); }
                return instance;
            }
        /// <summary>
        /// Writes Facade: facadeID as field 1, isEquipped and isDefault as boolean fields 2 and 3,
        /// and RemainTime and timeDuration as int64 fields 4 and 5. Each field is omitted when it
        /// holds its default value.
        /// </summary>
        private static void Write(com.weldanix.corgi.protocol.Facade instance, ProtoBuf.ProtoWriter dest)
            {
                if(((object)instance).GetType()!=(typeof(com.weldanix.corgi.protocol.Facade))){ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.Facade),(((object)instance).GetType()));};
                int num = instance.facadeID;
                if (num != default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(num, dest); }
                bool optValue = instance.isEquipped;
                // A true flag goes out as a one-byte varint 1. False is omitted, so a false flag
                // and an absent flag decode the same way.
                if (optValue != default(bool)) { ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteBoolean(optValue, dest); }
                optValue = instance.isDefault;
                if (optValue != default(bool)) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteBoolean(optValue, dest); }
                long optValue2 = instance.RemainTime;
                // RemainTime uses a plain varint, not zigzag. A value of 300 takes two bytes (0xAC
                // 0x02), while any negative value is sign-extended to ten bytes.
                if (optValue2 != default(long)) { ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt64(optValue2, dest); }
                optValue2 = instance.timeDuration;
                // timeDuration follows the same plain-varint rule as RemainTime, under field
                // number 5.
                if (optValue2 != default(long)) { ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt64(optValue2, dest); }
            }
        /// <summary>
        /// Reads Facade fields 1 to 5 into the matching members. A missing boolean stays false and
        /// a missing long stays 0.
        /// </summary>
        private static com.weldanix.corgi.protocol.Facade Read(com.weldanix.corgi.protocol.Facade instance, ProtoBuf.ProtoReader source)
            {
                int num;
                while ((num = source.ReadFieldHeader()) > 0) {
                    switch (num) {
                        case 1:
                            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.Facade(), source); }
                            instance.facadeID = source.ReadInt32();
                            break;
                        case 2:
                            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.Facade(), source); }
                            instance.isEquipped = source.ReadBoolean();
                            break;
                        case 3:
                            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.Facade(), source); }
                            instance.isDefault = source.ReadBoolean();
                            break;
                        case 4:
                            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.Facade(), source); }
                            // No wire-type hint is given here, which matches the plain Variant
                            // encoding that Write uses for fields 4 and 5.
                            instance.RemainTime = source.ReadInt64();
                            break;
                        case 5:
                            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.Facade(), source); }
                            instance.timeDuration = source.ReadInt64();
                            break;
                        default:
                            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.Facade(), source); }
                            source.SkipField();
                            break;
                    }
                }
                if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.Facade(), source); }
                return instance;
            }
        /// <summary>
        /// Writes Equipment fields 1 to 12 in order. Most of them are skipped when they hold their
        /// default, but equipmentID and qualityLevel are always written.
        /// </summary>
        private static void Write(com.weldanix.corgi.protocol.Equipment instance, ProtoBuf.ProtoWriter dest)
            {
                if(((object)instance).GetType()!=(typeof(com.weldanix.corgi.protocol.Equipment))){ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.Equipment),(((object)instance).GetType()));};
                byte[] optValue = instance.guid;
                // As with the request guid, only null is omitted, and an empty array still writes
                // a zero-length field 1.
                if(optValue!=(null)){ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest); ProtoBuf.ProtoWriter.WriteBytes(optValue,dest);}
                int num = instance.equipmentID;
                // equipmentID is written without a default check, so a value of 0 still emits
                // header 0x10 followed by 0x00.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(num, dest);
                num = instance.element;
                if (num != default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(num, dest); }
                num = instance.level;
                if (num != default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(num, dest); }
                num = instance.experience;
                if (num != default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(num, dest); }
                num = instance.additionalBattlePower;
                if (num != default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(num, dest); }
                // skillID is written unpacked, with one field-7 header per value. The list [3, 7]
                // becomes 0x38 0x03 0x38 0x07, where 0x38 is (7<<3)|0.
                global::System.Collections.Generic.List<int> val=(instance.skillID);if(((val))!=(null)){global::System.Collections.Generic.List<int> speedVal=(val);for (int i=0;
                    i<speedVal.Count;i++) {int item=(int)speedVal[i];ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(item, dest);}}
                // Each weaponAttribute entry becomes a length-prefixed nested message under field
                // 8, written by the WeaponAttribute Write between the sub-item tokens.
                global::System.Collections.Generic.List<com.weldanix.corgi.protocol.WeaponAttribute> val2=(instance.weaponAttribute);if(((val2))!=(null)){global::System.Collections.Generic.List<com.weldanix.corgi.protocol.WeaponAttribute> speedVal2=(val2);for (int i=0;
                    i<speedVal2.Count;i++) {com.weldanix.corgi.protocol.WeaponAttribute item=(com.weldanix.corgi.protocol.WeaponAttribute)speedVal2[i];ProtoBuf.ProtoWriter.WriteFieldHeader(8,ProtoBuf.WireType.String,dest);ProtoBuf.SubItemToken token=ProtoBuf.ProtoWriter.StartSubItem(item,dest);Write(item,dest);ProtoBuf.ProtoWriter.EndSubItem(token,dest);}}
                num = instance.battlePower;
                if (num != default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(num, dest); }
                num = instance.polishLevel;
                if (num != default(int)) { ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(num, dest); }
                long optValue2 = instance.polishTime;
                // polishTime uses SignedVariant (zigzag), which maps -1 to 1, 1 to 2 and -2 to 3,
                // so small negative values stay short. Read has to give the same hint to decode
                // the value correctly.
                if (optValue2 != default(long)) { ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.SignedVariant, dest); ProtoBuf.ProtoWriter.WriteInt64(optValue2, dest); }
                num = instance.qualityLevel;
                // qualityLevel, like equipmentID, is written even when it is 0. Every Equipment
                // written here therefore carries fields 2 and 12.
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest); ProtoBuf.ProtoWriter.WriteInt32(num, dest);
            }
        /// <summary>
        /// Reads Equipment, merging into instance when one is passed. Scalars overwrite, guid bytes
        /// append, and list fields read runs of entries in one pass.
        /// </summary>
        private static com.weldanix.corgi.protocol.Equipment Read(com.weldanix.corgi.protocol.Equipment instance, ProtoBuf.ProtoReader source)
            {
                int num;
                while ((num = source.ReadFieldHeader()) > 0) {
                    switch (num) {
                        case 1:
                            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.Equipment(), source); }
                            {
                                // A repeated field 1 appends to guid, just as in the request
                                // readers.
                                byte[] bytes = ProtoBuf.ProtoReader.AppendBytes(instance.guid, source);
                                if (bytes != null) { instance.guid = bytes; }
                            }
                            break;
                        case 2:
                            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.Equipment(), source); }
                            instance.equipmentID = source.ReadInt32();
                            break;
                        case 3:
                            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.Equipment(), source); }
                            instance.element = source.ReadInt32();
                            break;
                        case 4:
                            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.Equipment(), source); }
                            instance.level = source.ReadInt32();
                            break;
                        case 5:
                            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.Equipment(), source); }
                            instance.experience = source.ReadInt32();
                            break;
                        case 6:
                            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.Equipment(), source); }
                            instance.additionalBattlePower = source.ReadInt32();
                            break;
                        case 7:
                            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.Equipment(), source); }
                            {
                                global::System.Collections.Generic.List<int> skillIDs = instance.skillID;
                                if (skillIDs == null) { skillIDs = new global::System.Collections.Generic.List<int>(); }
                                // Accepts both list encodings. The unpacked form has wire type
                                // Variant and one header per value, as Write produces. The packed
                                // form has wire type String, one header and a length, followed by
                                // back-to-back varints; packed [3, 7] is 0x3A 0x02 0x03 0x07.
                                if (source.WireType != ProtoBuf.WireType.String) {
                                    int fieldNumber = source.FieldNumber;
                                    // The loop reads consecutive unpacked field-7 values until a
                                    // header with a different field number appears.
                                    do { skillIDs.Add(source.ReadInt32()); } while (source.TryReadFieldHeader(fieldNumber));
                                } else {
                                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                                    // HasSubValue stays true while bytes remain inside the packed
                                    // block, and EndSubItem then returns the reader to the outer
                                    // message.
                                    while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) { skillIDs.Add(source.ReadInt32()); }
                                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                                }
                            }
                            break;
                        case 8:
                            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.Equipment(), source); }
                            {
                                global::System.Collections.Generic.List<com.weldanix.corgi.protocol.WeaponAttribute> attributes = instance.weaponAttribute;
                                if (attributes == null) { attributes = new global::System.Collections.Generic.List<com.weldanix.corgi.protocol.WeaponAttribute>(); }
                                // Consecutive field-8 entries are read in one pass, each bounded
                                // by its own sub-item token and built from null by the
                                // WeaponAttribute Read.
                                int fieldNumber = source.FieldNumber;
                                do {
                                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                                    com.weldanix.corgi.protocol.WeaponAttribute attribute = Read((com.weldanix.corgi.protocol.WeaponAttribute)null, source);
                                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                                    attributes.Add(attribute);
                                } while (source.TryReadFieldHeader(fieldNumber));
                            }
                            break;
                        case 9:
                            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.Equipment(), source); }
                            instance.battlePower = source.ReadInt32();
                            break;
                        case 10:
                            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.Equipment(), source); }
                            instance.polishLevel = source.ReadInt32();
                            break;
                        case 11:
                            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.Equipment(), source); }
                            // The hint tells the reader that field 11 is zigzag-encoded, so a raw
                            // varint of 3 decodes as -2. Without the hint, the same bytes would
                            // read as +3.
                            source.Hint(ProtoBuf.WireType.SignedVariant);
                            instance.polishTime = source.ReadInt64();
                            break;
                        case 12:
                            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.Equipment(), source); }
                            // qualityLevel is read like the other int32 fields. A payload without
                            // field 12 leaves it at 0, which matches what Write emits for 0.
                            instance.qualityLevel = source.ReadInt32();
                            break;
                        default:
                            if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.Equipment(), source); }
                            source.SkipField();
                            break;
                    }
                }
                // An empty payload yields a default Equipment in which equipmentID and
                // qualityLevel are 0, guid is null and both list fields keep the defaults of a new
                // object.
                if (instance == null) { ProtoBuf.ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.Equipment(), source); }
                return instance;
            }
    }
