public sealed partial class MyProtobufSerializer
    : ProtoBuf.Meta.TypeModel
{
#pragma warning disable 1591 // no xml doc
    /// <summary>
    /// Rebuilds a LoginReq from a protobuf stream. It reads field headers until the reader returns
    /// zero and dispatches on each field number. When the caller passes a non-null instance,
    /// decoded fields are written onto it, so fields absent from the stream keep whatever that
    /// instance already held. When null is passed, an instance is created on the first field seen,
    /// or after the loop if there are no fields.
    /// </summary>
    private static com.weldanix.corgi.protocol.LoginReq Read(com.weldanix.corgi.protocol.LoginReq value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader yields the next field number, and a result of zero or less ends the
        // loop; that is how the end of the message, or of the enclosing sub-message, is detected.
        // Fields may arrive in any order. A scalar field that appears twice is simply assigned
        // twice, so the last occurrence wins.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        // Every case repeats this lazy creation so the instance exists before its
                        // first member is assigned. NoteObject is called with the reader right
                        // after construction, before any member of the new object is populated.
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.LoginReq();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        value.callback = source.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.LoginReq();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        value.loginType = source.ReadInt32();
                        break;
                    }
                case 3:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.LoginReq();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        com.weldanix.corgi.protocol.LoginReq obj = value;
                        // A returned string replaces randomSeed, including an empty string that
                        // was explicitly on the wire. The null check means a null result leaves
                        // the member as it was, so a caller-supplied instance keeps its earlier
                        // value.
                        string text = source.ReadString();
                        if (text != null)
                        {
                            obj.randomSeed = text;
                        }
                        break;
                    }
                case 4:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.LoginReq();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        value.version = source.ReadInt32();
                        break;
                    }
                case 5:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.LoginReq();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        com.weldanix.corgi.protocol.LoginReq obj2 = value;
                        // Same pattern as randomSeed: UDID is only overwritten when ReadString
                        // hands back a string, otherwise the existing member stays.
                        string text2 = source.ReadString();
                        if (text2 != null)
                        {
                            obj2.UDID = text2;
                        }
                        break;
                    }
                case 6:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.LoginReq();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        com.weldanix.corgi.protocol.LoginReq obj3 = value;
                        string text3 = source.ReadString();
                        if (text3 != null)
                        {
                            obj3.gameInstanceUDID = text3;
                        }
                        break;
                    }
                case 7:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.LoginReq();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        com.weldanix.corgi.protocol.LoginReq obj4 = value;
                        string text4 = source.ReadString();
                        if (text4 != null)
                        {
                            obj4.deviceType = text4;
                        }
                        break;
                    }
                case 8:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.LoginReq();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        com.weldanix.corgi.protocol.LoginReq obj5 = value;
                        string text5 = source.ReadString();
                        if (text5 != null)
                        {
                            obj5.OSVersion = text5;
                        }
                        break;
                    }
                case 9:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.LoginReq();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        com.weldanix.corgi.protocol.LoginReq obj6 = value;
                        string text6 = source.ReadString();
                        if (text6 != null)
                        {
                            obj6.name = text6;
                        }
                        break;
                    }
                case 10:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.LoginReq();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        com.weldanix.corgi.protocol.LoginReq obj7 = value;
                        string text7 = source.ReadString();
                        if (text7 != null)
                        {
                            obj7.password = text7;
                        }
                        break;
                    }
                case 11:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.LoginReq();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        com.weldanix.corgi.protocol.LoginReq obj8 = value;
                        // Hint tells the reader that, if this field arrived as a plain varint, it
                        // is to be zigzag-decoded as a signed 64-bit value. Under zigzag, wire
                        // value 1 decodes to -1, 2 to 1 and 3 to -2, so a positive id of 100
                        // travels as 200. The writer of this field must use the same signed
                        // encoding, or the decoded number comes out wrong.
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        obj8.qq = source.ReadInt64();
                        break;
                    }
                case 12:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.LoginReq();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        com.weldanix.corgi.protocol.LoginReq obj9 = value;
                        // AppendBytes adds the incoming bytes to whatever sigKey already holds
                        // instead of replacing it. If field 12 appears twice, first with 3 bytes
                        // and then with 2, sigKey ends up 5 bytes long. A caller-supplied instance
                        // whose sigKey is already filled gets the stream's bytes appended after
                        // its own.
                        byte[] array = global::ProtoBuf.ProtoReader.AppendBytes(value.sigKey, source);
                        if (array != null)
                        {
                            obj9.sigKey = array;
                        }
                        break;
                    }
                case 13:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.LoginReq();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        value.sex = source.ReadInt32();
                        break;
                    }
                case 14:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.LoginReq();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        value.age = source.ReadInt32();
                        break;
                    }
                case 15:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.LoginReq();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        value.faceID = source.ReadInt32();
                        break;
                    }
                case 16:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.LoginReq();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        com.weldanix.corgi.protocol.LoginReq obj10 = value;
                        string text8 = source.ReadString();
                        if (text8 != null)
                        {
                            obj10.displayName = text8;
                        }
                        break;
                    }
                case 17:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.LoginReq();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        // Decoded elements are added to the existing qqPriviledge list rather than
                        // replacing it. A list already on the instance keeps its earlier entries
                        // in front of the decoded ones, and repeated occurrences of field 17 keep
                        // extending the same list.
                        global::System.Collections.Generic.List<int> list = value.qqPriviledge;
                        if (list == null)
                        {
                            list = new global::System.Collections.Generic.List<int>();
                        }

                        // Repeated int32 values can arrive one per field header or packed into a
                        // single length-delimited block. The wire type of the header just read
                        // decides which of the two reading paths below is taken.
                        if (source.WireType != global::ProtoBuf.WireType.String)
                        {
                            int fieldNumber = source.FieldNumber;
                            // In unpacked form each element carries its own header. The do loop
                            // first reads the element whose header was already consumed.
                            // TryReadFieldHeader then peeks at the next header and consumes it
                            // only if its number matches. For the sequence 17:5, 17:7, 18:x it
                            // reads 5, then 7, then stops and leaves field 18 for the outer loop.
                            do
                            {
                                list.Add(source.ReadInt32());
                            }
                            while (source.TryReadFieldHeader(fieldNumber));
                        }
                        else
                        {
                            // In packed form the block is entered as a sub-item, and HasSubValue
                            // keeps returning true while bytes remain inside it, each read taking
                            // one varint. A packed payload holding the varints 5 and 7 adds two
                            // entries, 5 then 7.
                            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
                            {
                                list.Add(source.ReadInt32());
                            }
                            // EndSubItem must receive the token returned by StartSubItem so the
                            // reader restores the outer message's bounds before the next field
                            // header is read. Without it, the outer loop would stay confined to
                            // the packed block's length.
                            global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                        }
                        break;
                    }
                case 18:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.LoginReq();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        com.weldanix.corgi.protocol.LoginReq obj11 = value;
                        // The same signed zigzag hint as for qq applies here. Dropping it would
                        // make a stream written with signed encoding decode facebookID as roughly
                        // double its real magnitude, for example 200 instead of 100.
                        source.Hint(global::ProtoBuf.WireType.SignedVariant);
                        obj11.facebookID = source.ReadInt64();
                        break;
                    }
                case 19:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.LoginReq();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        com.weldanix.corgi.protocol.LoginReq obj12 = value;
                        string text9 = source.ReadString();
                        if (text9 != null)
                        {
                            obj12.facebookToken = text9;
                        }
                        break;
                    }
                case 20:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.LoginReq();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        value.device = source.ReadInt32();
                        break;
                    }
                // The default case handles any field number not listed above.
                default:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.LoginReq();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        // SkipField uses the current wire type to step over the unknown field's
                        // payload. Messages carrying extra fields from a newer schema still
                        // decode, but the data of those fields is discarded rather than kept.
                        source.SkipField();
                        break;
                    }
            }
        }
        // This is reached when the stream held no fields at all and no instance was passed in. The
        // method therefore returns a non-null object in every path, with all members left at the
        // type's own defaults when nothing was read.
        if (value == null)
        {
            value = new com.weldanix.corgi.protocol.LoginReq();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// Serializes a LoginRes by writing, for each member, a header (field number plus wire type)
    /// followed by its value, in ascending field order. The numbers and wire types here must match
    /// the cases in the LoginRes Read below. If they differ, a round trip puts values into the
    /// wrong members or skips them as unknown fields.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.LoginRes value, global::ProtoBuf.ProtoWriter dest)
    {
        // This is an exact type check. An instance of any subclass of LoginRes is rejected with an
        // exception instead of being written with only the base members, since this method handles
        // no subtypes.
        if (((object)value).GetType() != typeof(com.weldanix.corgi.protocol.LoginRes))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.LoginRes), ((object)value).GetType());
        }

        // In this method, result is the one field written even when it is zero, so every LoginRes
        // serialized here carries field 1. Every other field is left out when it holds 0, null or
        // an empty string.
        int result = value.result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        // As a varint, a non-negative int32 takes one to five bytes; 300, for example, takes two.
        // A negative int32 is sign-extended to 64 bits and takes ten bytes.
        global::ProtoBuf.ProtoWriter.WriteInt32(result, dest);
        int accountID = value.accountID;
        // Zero is the int32 default in protobuf, so it is not sent. On decoding, the absent field
        // leaves accountID at whatever the new or supplied instance already holds.
        if (accountID != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(accountID, dest);
        }

        string text = value.token;
        // Null and the empty string both count as absent. An empty token and a null token
        // therefore serialize identically and cannot be told apart after a round trip.
        if (text != null && text != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(text, dest);
        }

        string interfaceServerIP = value.interfaceServerIP;
        if (interfaceServerIP != null && interfaceServerIP != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(interfaceServerIP, dest);
        }

        int interfaceServerPort = value.interfaceServerPort;
        if (interfaceServerPort != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(interfaceServerPort, dest);
        }

        // In LoginRes, callback is field 6, while in the request messages in this file it is field
        // 1. Field numbers cannot be carried over from one message type to another.
        int num = value.callback;
        if (num != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }

        string upgradeURL = value.upgradeURL;
        if (upgradeURL != null && upgradeURL != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(upgradeURL, dest);
        }

        // loginType uses field 8 here, unlike LoginReq, where loginType is read from field 2.
        int loginType = value.loginType;
        if (loginType != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(loginType, dest);
        }

        string upgradeMessage = value.upgradeMessage;
        if (upgradeMessage != null && upgradeMessage != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(upgradeMessage, dest);
        }

        string configUpgradeURL = value.configUpgradeURL;
        if (configUpgradeURL != null && configUpgradeURL != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(configUpgradeURL, dest);
        }

        // configVersion is the last and highest field. A zero value writes nothing, so a LoginRes
        // with only result set is just the header and value for field 1.
        int configVersion = value.configVersion;
        if (configVersion != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(configVersion, dest);
        }
    }
    /// <summary>
    /// Decodes a LoginRes with the same field-number-to-member mapping as the LoginRes Write above.
    /// Any field that Write left out because it was zero, null or empty is simply not set here.
    /// Fields of a passed-in instance that do not appear in the stream are kept.
    /// </summary>
    private static com.weldanix.corgi.protocol.LoginRes Read(com.weldanix.corgi.protocol.LoginRes value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // The loop ends when ReadFieldHeader returns zero or less, which marks the end of this
        // message's data.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.LoginRes();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        // Because the LoginRes Write always emits result, this case runs for every
                        // message produced by that method, even when the result value is zero.
                        value.result = source.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.LoginRes();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        value.accountID = source.ReadInt32();
                        break;
                    }
                case 3:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.LoginRes();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        com.weldanix.corgi.protocol.LoginRes obj = value;
                        // The token is only assigned when ReadString returns a string, so an
                        // explicit empty string on the wire does replace an earlier token, while a
                        // null result does not.
                        string text = source.ReadString();
                        if (text != null)
                        {
                            obj.token = text;
                        }
                        break;
                    }
                case 4:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.LoginRes();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        com.weldanix.corgi.protocol.LoginRes obj2 = value;
                        string text2 = source.ReadString();
                        if (text2 != null)
                        {
                            obj2.interfaceServerIP = text2;
                        }
                        break;
                    }
                case 5:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.LoginRes();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        // Field 5 is read as a plain int32 with no signed hint, matching the plain
                        // varint that the LoginRes Write emits for interfaceServerPort.
                        value.interfaceServerPort = source.ReadInt32();
                        break;
                    }
                case 6:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.LoginRes();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        value.callback = source.ReadInt32();
                        break;
                    }
                case 7:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.LoginRes();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        com.weldanix.corgi.protocol.LoginRes obj3 = value;
                        string text3 = source.ReadString();
                        if (text3 != null)
                        {
                            obj3.upgradeURL = text3;
                        }
                        break;
                    }
                case 8:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.LoginRes();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        value.loginType = source.ReadInt32();
                        break;
                    }
                case 9:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.LoginRes();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        com.weldanix.corgi.protocol.LoginRes obj4 = value;
                        string text4 = source.ReadString();
                        if (text4 != null)
                        {
                            obj4.upgradeMessage = text4;
                        }
                        break;
                    }
                case 10:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.LoginRes();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        com.weldanix.corgi.protocol.LoginRes obj5 = value;
                        string text5 = source.ReadString();
                        if (text5 != null)
                        {
                            obj5.configUpgradeURL = text5;
                        }
                        break;
                    }
                case 11:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.LoginRes();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        value.configVersion = source.ReadInt32();
                        break;
                    }
                default:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.LoginRes();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        // Unknown field numbers are stepped over by wire type and their payload
                        // dropped, so adding fields on the writing side does not break this
                        // reader.
                        source.SkipField();
                        break;
                    }
            }
        }
        // A message with no fields, such as one written from an instance whose result was the only
        // member present, still returns an instance. The null check here only fires when no field
        // at all was seen and no instance was supplied.
        if (value == null)
        {
            value = new com.weldanix.corgi.protocol.LoginRes();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// Writes a QueryManifestReq as fields 1 to 9 in ascending order, skipping every int equal to 0
    /// and every string that is null or empty. Unlike LoginRes, no field is forced onto the wire,
    /// so an all-default request serializes to zero bytes.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.QueryManifestReq value, global::ProtoBuf.ProtoWriter dest)
    {
        // An exact runtime type check: subclasses of QueryManifestReq make this throw instead of
        // being written as the base type.
        if (((object)value).GetType() != typeof(com.weldanix.corgi.protocol.QueryManifestReq))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.QueryManifestReq), ((object)value).GetType());
        }

        // callback is field 1 in this request, so a request and its response must each be decoded
        // with their own Read method to land in the right member.
        int num = value.callback;
        if (num != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }

        int resourceVersion = value.resourceVersion;
        if (resourceVersion != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(resourceVersion, dest);
        }

        int version = value.version;
        if (version != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(version, dest);
        }

        // UDID, gameInstanceUDID, deviceType and the OS version string use fields 4 to 7 here,
        // while LoginReq carries its corresponding strings on fields 5 to 8. The two message types
        // do not share a layout.
        string text = value.UDID;
        if (text != null && text != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(text, dest);
        }

        string gameInstanceUDID = value.gameInstanceUDID;
        if (gameInstanceUDID != null && gameInstanceUDID != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(gameInstanceUDID, dest);
        }

        string deviceType = value.deviceType;
        if (deviceType != null && deviceType != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(deviceType, dest);
        }

        string oSVersion = value.OSVersion;
        if (oSVersion != null && oSVersion != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(oSVersion, dest);
        }

        int device = value.device;
        if (device != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(device, dest);
        }

        // channelID as field 9 is the highest number written. Any reader mapping must accept it,
        // or the value is skipped as an unknown field.
        int channelID = value.channelID;
        if (channelID != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(channelID, dest);
        }
    }
    /// <summary>
    /// Decodes a QueryManifestReq with the same number-to-member mapping as its Write above. A
    /// zero-byte payload, which Write produces for an all-default request, ends the loop at once
    /// and falls through to the creation after it.
    /// </summary>
    private static com.weldanix.corgi.protocol.QueryManifestReq Read(com.weldanix.corgi.protocol.QueryManifestReq value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // Each iteration consumes one field header, and its number selects the member to fill.
        // Duplicates overwrite, so the last value for a number wins.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.QueryManifestReq();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        value.callback = source.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.QueryManifestReq();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        value.resourceVersion = source.ReadInt32();
                        break;
                    }
                case 3:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.QueryManifestReq();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        value.version = source.ReadInt32();
                        break;
                    }
                case 4:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.QueryManifestReq();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        com.weldanix.corgi.protocol.QueryManifestReq obj = value;
                        // ReadString's result replaces UDID only when it is non-null, which keeps
                        // a caller-supplied value if no string comes back.
                        string text = source.ReadString();
                        if (text != null)
                        {
                            obj.UDID = text;
                        }
                        break;
                    }
                case 5:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.QueryManifestReq();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        com.weldanix.corgi.protocol.QueryManifestReq obj2 = value;
                        string text2 = source.ReadString();
                        if (text2 != null)
                        {
                            obj2.gameInstanceUDID = text2;
                        }
                        break;
                    }
                case 6:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.QueryManifestReq();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        com.weldanix.corgi.protocol.QueryManifestReq obj3 = value;
                        string text3 = source.ReadString();
                        if (text3 != null)
                        {
                            obj3.deviceType = text3;
                        }
                        break;
                    }
                case 7:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.QueryManifestReq();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        com.weldanix.corgi.protocol.QueryManifestReq obj4 = value;
                        string text4 = source.ReadString();
                        if (text4 != null)
                        {
                            obj4.OSVersion = text4;
                        }
                        break;
                    }
                case 8:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.QueryManifestReq();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        value.device = source.ReadInt32();
                        break;
                    }
                case 9:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.QueryManifestReq();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        value.channelID = source.ReadInt32();
                        break;
                    }
                default:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.QueryManifestReq();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        // Fields outside 1 to 9 are skipped by wire type so the rest of the
                        // message can still be read.
                        source.SkipField();
                        break;
                    }
            }
        }
        // With the zero-byte payload described above and no instance passed in, this creates the
        // default object that is returned.
        if (value == null)
        {
            value = new com.weldanix.corgi.protocol.QueryManifestReq();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
    /// <summary>
    /// Writes the five QueryManifestRes fields in ascending order. Here result is skipped when it
    /// is 0, unlike in LoginRes, so a reader of this message cannot tell a zero result from one
    /// that was never set.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.QueryManifestRes value, global::ProtoBuf.ProtoWriter dest)
    {
        if (((object)value).GetType() != typeof(com.weldanix.corgi.protocol.QueryManifestRes))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.QueryManifestRes), ((object)value).GetType());
        }

        int num = value.callback;
        if (num != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, dest);
        }

        int result = value.result;
        // If 0 is used as a result code, it never reaches the wire for this message. The reader
        // sees the field as absent and leaves result at the instance's existing value.
        if (result != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(result, dest);
        }

        int resourceVersion = value.resourceVersion;
        if (resourceVersion != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(resourceVersion, dest);
        }

        string attachedContent = value.attachedContent;
        // attachedContent is omitted when null or empty. Both cases decode to the same state: the
        // member keeps whatever the receiving instance already held.
        if (attachedContent != null && attachedContent != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(attachedContent, dest);
        }

        string upgradeURL = value.upgradeURL;
        if (upgradeURL != null && upgradeURL != "")
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.ProtoWriter.WriteString(upgradeURL, dest);
        }
    }
    /// <summary>
    /// Decodes a QueryManifestRes with the same mapping as its Write: 1 callback, 2 result, 3
    /// resourceVersion, 4 attachedContent, 5 upgradeURL. Every other number is skipped.
    /// </summary>
    private static com.weldanix.corgi.protocol.QueryManifestRes Read(com.weldanix.corgi.protocol.QueryManifestRes value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // The loop stops on a zero field header; for a sub-message this comes from the reader
        // reaching the end of the enclosing length.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.QueryManifestRes();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        value.callback = source.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.QueryManifestRes();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        value.result = source.ReadInt32();
                        break;
                    }
                case 3:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.QueryManifestRes();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        value.resourceVersion = source.ReadInt32();
                        break;
                    }
                case 4:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.QueryManifestRes();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        com.weldanix.corgi.protocol.QueryManifestRes obj = value;
                        // The string is assigned only when ReadString returns one, so a passed-in
                        // instance keeps its attachedContent when no string comes back.
                        string text = source.ReadString();
                        if (text != null)
                        {
                            obj.attachedContent = text;
                        }
                        break;
                    }
                case 5:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.QueryManifestRes();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        com.weldanix.corgi.protocol.QueryManifestRes obj2 = value;
                        string text2 = source.ReadString();
                        if (text2 != null)
                        {
                            obj2.upgradeURL = text2;
                        }
                        break;
                    }
                default:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.QueryManifestRes();
                            global::ProtoBuf.ProtoReader.NoteObject(value, source);
                        }
                        // Unknown fields are skipped by wire type and their payload is lost, so
                        // re-serializing the decoded object does not reproduce them.
                        source.SkipField();
                        break;
                    }
            }
        }
        // When no fields were read and no instance was supplied, a fresh default instance is
        // created here, so the method never returns null.
        if (value == null)
        {
            value = new com.weldanix.corgi.protocol.QueryManifestRes();
            global::ProtoBuf.ProtoReader.NoteObject(value, source);
        }
        return value;
    }
}
