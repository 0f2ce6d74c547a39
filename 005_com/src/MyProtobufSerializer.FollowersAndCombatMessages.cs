/*
 * Converts the follower, referrer and combat-message request and response objects to and from the
 * protobuf wire format, using protobuf-net's ProtoReader and ProtoWriter. Each Write first rejects
 * any object whose runtime type is not exactly the declared type. It then emits every field that
 * holds a nonzero or non-null value under its field number. Nested objects and list elements are
 * written as length-delimited sub-items that are passed to the Write overload matching their
 * static type. Each Read loops over field headers until the reader reports the end. It creates its
 * target only when needed, registers it with NoteObject, skips unknown numbers and returns an
 * empty instance when no field arrived. A writer and the reader for the same type must agree on
 * every field number and wire type, or values decode wrongly.
 */
using System.Collections.Generic;

public sealed partial class MyProtobufSerializer : ProtoBuf.Meta.TypeModel

    {

        /// <summary>
        /// Fills a SetReferrerCodeRes from the current message or sub-item, merging into a when the
        /// caller passes an existing object. Field 1 goes to callback, 2 to result and 3 to the
        /// nested friend; any other number is skipped. The result is never null, because the end of
        /// the method supplies an empty instance when no field was present.
        /// </summary>
        private static com.weldanix.corgi.protocol.SetReferrerCodeRes Read(com.weldanix.corgi.protocol.SetReferrerCodeRes a, ProtoBuf.ProtoReader b)

        {

            int num;

            // ReadFieldHeader returns the next field number, or 0 at the end of the stream or the
            // current sub-item, which ends the loop. The wire type from that header stays with the
            // reader and steers the following ReadInt32, SkipField or StartSubItem call.
            while ((num = b.ReadFieldHeader()) > 0)

            {

                if (num == 1)

                {

                    // The object is created only when a field is actually present, so a
                    // caller-supplied a is filled in place. NoteObject registers the new object
                    // with the reader before its fields are read, which lets the reader's object
                    // tracking see it.
                    if (a == null)

                    {

                        com.weldanix.corgi.protocol.SetReferrerCodeRes setReferrerCodeRes = new com.weldanix.corgi.protocol.SetReferrerCodeRes();

                        ProtoBuf.ProtoReader.NoteObject(setReferrerCodeRes, b);

                        a = setReferrerCodeRes;

                    }

                    // If field 1 appears twice, the later value overwrites the earlier one, so the
                    // last occurrence wins.
                    a.callback = b.ReadInt32();

                }

                else if (num == 2)

                {

                    if (a == null)

                    {

                        com.weldanix.corgi.protocol.SetReferrerCodeRes setReferrerCodeRes2 = new com.weldanix.corgi.protocol.SetReferrerCodeRes();

                        ProtoBuf.ProtoReader.NoteObject(setReferrerCodeRes2, b);

                        a = setReferrerCodeRes2;

                    }

                    a.result = b.ReadInt32();

                }

                else if (num == 3)

                {

                    if (a == null)

                    {

                        com.weldanix.corgi.protocol.SetReferrerCodeRes setReferrerCodeRes3 = new com.weldanix.corgi.protocol.SetReferrerCodeRes();

                        ProtoBuf.ProtoReader.NoteObject(setReferrerCodeRes3, b);

                        a = setReferrerCodeRes3;

                    }

                    com.weldanix.corgi.protocol.SetReferrerCodeRes setReferrerCodeRes4 = a;

                    // The current friend is handed to the nested Read, so a second field-3 entry
                    // merges into the existing Friend instead of starting over. This matches
                    // protobuf's merge rule for repeated occurrences of a message field.
                    com.weldanix.corgi.protocol.Friend oldFriend = a.friend;

                    // StartSubItem reads the length prefix and limits the reader to that span, so
                    // the nested Read's header loop ends at the sub-item's end rather than
                    // consuming the rest of this message. EndSubItem must receive this token to
                    // restore the outer limit.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);

                    com.weldanix.corgi.protocol.Friend friend = Read(oldFriend, b);

                    ProtoBuf.ProtoReader.EndSubItem(token, b);

                    // Only a non-null result replaces friend, so an existing value is kept
                    // whenever the nested read yields null.
                    if (friend != null)

                    {

                        setReferrerCodeRes4.friend = friend;

                    }

                }

                else

                {

                    if (a == null)

                    {

                        com.weldanix.corgi.protocol.SetReferrerCodeRes setReferrerCodeRes5 = new com.weldanix.corgi.protocol.SetReferrerCodeRes();

                        ProtoBuf.ProtoReader.NoteObject(setReferrerCodeRes5, b);

                        a = setReferrerCodeRes5;

                    }

                    // SkipField uses the wire type from the header to step over the unknown
                    // payload, whether varint, fixed or length-delimited. Messages carrying field
                    // numbers this reader does not know therefore still parse. The object is still
                    // created first, so a message with only unknown fields returns a non-null
                    // result.
                    b.SkipField();

                }

            }

            // Reaching here with a still null means the loop saw no field at all, for example a
            // zero-length sub-item or empty input. An empty instance is built and registered
            // instead of returning null.
            if (a == null)

            {

                com.weldanix.corgi.protocol.SetReferrerCodeRes setReferrerCodeRes6 = new com.weldanix.corgi.protocol.SetReferrerCodeRes();

                ProtoBuf.ProtoReader.NoteObject(setReferrerCodeRes6, b);

                a = setReferrerCodeRes6;

            }

            return a;

        }



        /// <summary>
        /// Writes a QueryFollowerReq, whose only field is callback. A derived type is refused
        /// through ThrowUnexpectedSubtype, since this writer emits only the declared fields. a must
        /// not be null, because GetType is called on it before anything is written.
        /// </summary>
        private static void Write(com.weldanix.corgi.protocol.QueryFollowerReq a, ProtoBuf.ProtoWriter b)

        {

            bool flag = a.GetType() != typeof(com.weldanix.corgi.protocol.QueryFollowerReq);

            if (flag)

            {

                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.QueryFollowerReq), a.GetType());

            }

            int num = a.callback;

            // Zero is the protobuf default, so a callback of 0 writes no bytes at all, and on
            // reading the property keeps whatever the new object starts with. A callback of 5
            // becomes the tag byte 0x08, which is (1 << 3) | 0 for field 1 as a varint, followed
            // by the byte 0x05.
            if (num != 0)

            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);

                ProtoBuf.ProtoWriter.WriteInt32(num, b);

            }

        }



        /// <summary>
        /// Reads a QueryFollowerReq. The branch test is inverted compared with the other readers,
        /// so every number except 1 falls into the skip path, and field 1 sets callback.
        /// </summary>
        private static com.weldanix.corgi.protocol.QueryFollowerReq Read(com.weldanix.corgi.protocol.QueryFollowerReq a, ProtoBuf.ProtoReader b)

        {

            int num;

            while ((num = b.ReadFieldHeader()) > 0)

            {

                if (num != 1)

                {

                    if (a == null)

                    {

                        com.weldanix.corgi.protocol.QueryFollowerReq queryFollowerReq = new com.weldanix.corgi.protocol.QueryFollowerReq();

                        ProtoBuf.ProtoReader.NoteObject(queryFollowerReq, b);

                        a = queryFollowerReq;

                    }

                    b.SkipField();

                }

                else

                {

                    if (a == null)

                    {

                        com.weldanix.corgi.protocol.QueryFollowerReq queryFollowerReq2 = new com.weldanix.corgi.protocol.QueryFollowerReq();

                        ProtoBuf.ProtoReader.NoteObject(queryFollowerReq2, b);

                        a = queryFollowerReq2;

                    }

                    // The wire type recorded from the header decides how ReadInt32 decodes the
                    // value, so a field 1 sent with a different integer encoding is still accepted
                    // where the reader supports it.
                    a.callback = b.ReadInt32();

                }

            }

            if (a == null)

            {

                com.weldanix.corgi.protocol.QueryFollowerReq queryFollowerReq3 = new com.weldanix.corgi.protocol.QueryFollowerReq();

                ProtoBuf.ProtoReader.NoteObject(queryFollowerReq3, b);

                a = queryFollowerReq3;

            }

            return a;

        }



        /// <summary>
        /// Writes a QueryFollowerRes: callback and result as varints when nonzero, then the
        /// follower list as field 3. Only callback, result and follower are written for this type.
        /// </summary>
        private static void Write(com.weldanix.corgi.protocol.QueryFollowerRes a, ProtoBuf.ProtoWriter b)

        {

            bool flag = a.GetType() != typeof(com.weldanix.corgi.protocol.QueryFollowerRes);

            if (flag)

            {

                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.QueryFollowerRes), a.GetType());

            }

            int num = a.callback;

            if (num != 0)

            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);

                ProtoBuf.ProtoWriter.WriteInt32(num, b);

            }

            int num2 = a.result;

            if (num2 != 0)

            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);

                ProtoBuf.ProtoWriter.WriteInt32(num2, b);

            }

            // A null list and an empty list both produce no field-3 bytes, so a reader cannot tell
            // them apart afterwards.
            List<com.weldanix.corgi.protocol.MasterFollowerUnit> list = a.follower;

            if (list != null)

            {

                List<com.weldanix.corgi.protocol.MasterFollowerUnit> list2 = list;

                using (List<com.weldanix.corgi.protocol.MasterFollowerUnit>.Enumerator enumerator = list2.GetEnumerator())

                {

                    while (enumerator.MoveNext())

                    {

                        com.weldanix.corgi.protocol.MasterFollowerUnit i = enumerator.Current;

                        // Each element gets its own field-3 header, with tag byte (3 << 3) | 2 =
                        // 0x1A for a length-delimited field. Two followers therefore appear as two
                        // separate field-3 entries rather than one packed block, which is the
                        // shape the reader's per-entry loop expects.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);

                        // The sub-item's length is known only after the nested Write has finished.
                        // EndSubItem completes the length-delimited frame opened here, so the pair
                        // must stay balanced around each nested Write, including when the list
                        // holds many elements.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(i, b);

                        Write(i, b);

                        ProtoBuf.ProtoWriter.EndSubItem(token, b);

                    }

                }

            }

        }



        /// <summary>
        /// Reads a QueryFollowerRes. Scalar fields 1 and 2 go to callback and result, and each
        /// field-3 entry is decoded as a fresh MasterFollowerUnit and appended to a list.
        /// </summary>
        private static com.weldanix.corgi.protocol.QueryFollowerRes Read(com.weldanix.corgi.protocol.QueryFollowerRes a, ProtoBuf.ProtoReader b)

        {

            int num;

            while ((num = b.ReadFieldHeader()) > 0)

            {

                if (num == 1)

                {

                    if (a == null)

                    {

                        com.weldanix.corgi.protocol.QueryFollowerRes queryFollowerRes = new com.weldanix.corgi.protocol.QueryFollowerRes();

                        ProtoBuf.ProtoReader.NoteObject(queryFollowerRes, b);

                        a = queryFollowerRes;

                    }

                    a.callback = b.ReadInt32();

                }

                else if (num == 2)

                {

                    if (a == null)

                    {

                        com.weldanix.corgi.protocol.QueryFollowerRes queryFollowerRes2 = new com.weldanix.corgi.protocol.QueryFollowerRes();

                        ProtoBuf.ProtoReader.NoteObject(queryFollowerRes2, b);

                        a = queryFollowerRes2;

                    }

                    a.result = b.ReadInt32();

                }

                else if (num == 3)

                {

                    if (a == null)

                    {

                        com.weldanix.corgi.protocol.QueryFollowerRes queryFollowerRes3 = new com.weldanix.corgi.protocol.QueryFollowerRes();

                        ProtoBuf.ProtoReader.NoteObject(queryFollowerRes3, b);

                        a = queryFollowerRes3;

                    }

                    // When follower already holds a list, entries are appended to it, so reading
                    // into an existing object adds to its followers rather than replacing them.
                    List<com.weldanix.corgi.protocol.MasterFollowerUnit> list = a.follower;

                    bool flag = list == null;

                    if (flag)

                    {

                        list = new List<com.weldanix.corgi.protocol.MasterFollowerUnit>();

                    }

                    // The current field number is captured so that the loop below can keep taking
                    // entries with that same number directly, without going back through the outer
                    // branch test.
                    int fieldNumber = b.FieldNumber;

                    // The first entry's header was already consumed by the outer ReadFieldHeader,
                    // which is why this is a do-while. TryReadFieldHeader consumes the next header
                    // only when it matches fieldNumber and otherwise leaves it for the outer loop.
                    // For the field sequence 3, 3, 2, this loop adds two elements, and field 2 is
                    // then handled by the outer loop.
                    do

                    {

                        List<com.weldanix.corgi.protocol.MasterFollowerUnit> list2 = list;

                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);

                        // Each element read starts from null, so the element reader builds a new
                        // object per entry instead of merging consecutive entries into one.
                        com.weldanix.corgi.protocol.MasterFollowerUnit item = Read((com.weldanix.corgi.protocol.MasterFollowerUnit)null, b);

                        ProtoBuf.ProtoReader.EndSubItem(token, b);

                        list2.Add(item);

                    }

                    while (b.TryReadFieldHeader(fieldNumber));

                }

                else

                {

                    if (a == null)

                    {

                        com.weldanix.corgi.protocol.QueryFollowerRes queryFollowerRes4 = new com.weldanix.corgi.protocol.QueryFollowerRes();

                        ProtoBuf.ProtoReader.NoteObject(queryFollowerRes4, b);

                        a = queryFollowerRes4;

                    }

                    b.SkipField();

                }

            }

            if (a == null)

            {

                com.weldanix.corgi.protocol.QueryFollowerRes queryFollowerRes5 = new com.weldanix.corgi.protocol.QueryFollowerRes();

                ProtoBuf.ProtoReader.NoteObject(queryFollowerRes5, b);

                a = queryFollowerRes5;

            }

            return a;

        }



        /// <summary>
        /// Writes a RecruitFollowerReq: callback, opponentAccountID and followerAccountID as int32
        /// varints, the guid bytes as field 4, and timeDuration as field 5. Each numeric field is
        /// left out when it is zero.
        /// </summary>
        private static void Write(com.weldanix.corgi.protocol.RecruitFollowerReq a, ProtoBuf.ProtoWriter b)

        {

            bool flag = a.GetType() != typeof(com.weldanix.corgi.protocol.RecruitFollowerReq);

            if (flag)

            {

                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.RecruitFollowerReq), a.GetType());

            }

            int num = a.callback;

            if (num != 0)

            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);

                ProtoBuf.ProtoWriter.WriteInt32(num, b);

            }

            int num2 = a.opponentAccountID;

            if (num2 != 0)

            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);

                ProtoBuf.ProtoWriter.WriteInt32(num2, b);

            }

            int num3 = a.followerAccountID;

            if (num3 != 0)

            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);

                ProtoBuf.ProtoWriter.WriteInt32(num3, b);

            }

            // Only a null guid is omitted. An empty non-null array is still written as a field-4
            // header followed by a zero length, unlike the numeric fields, which drop zero values
            // entirely.
            byte[] guid = a.guid;

            if (guid != null)

            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);

                ProtoBuf.ProtoWriter.WriteBytes(guid, b);

            }

            long num4 = a.timeDuration;

            if (num4 != 0L)

            {

                // SignedVariant uses zigzag encoding, which maps 0, -1, 1, -2, 2 to 0, 1, 2, 3, 4,
                // so small negative durations stay short. For example, -3 is sent as 5, and the
                // reader must apply the same encoding to get -3 back.
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.SignedVariant, b);

                ProtoBuf.ProtoWriter.WriteInt64(num4, b);

            }

        }



        /// <summary>
        /// Reads a RecruitFollowerReq. Fields 1 to 3 are int32 varints, field 4 is a byte array and
        /// field 5 is a zigzag int64, matching the writer above.
        /// </summary>
        private static com.weldanix.corgi.protocol.RecruitFollowerReq Read(com.weldanix.corgi.protocol.RecruitFollowerReq a, ProtoBuf.ProtoReader b)

        {

            int num;

            while ((num = b.ReadFieldHeader()) > 0)

            {

                if (num == 1)

                {

                    if (a == null)

                    {

                        com.weldanix.corgi.protocol.RecruitFollowerReq recruitFollowerReq = new com.weldanix.corgi.protocol.RecruitFollowerReq();

                        ProtoBuf.ProtoReader.NoteObject(recruitFollowerReq, b);

                        a = recruitFollowerReq;

                    }

                    a.callback = b.ReadInt32();

                }

                else if (num == 2)

                {

                    if (a == null)

                    {

                        com.weldanix.corgi.protocol.RecruitFollowerReq recruitFollowerReq2 = new com.weldanix.corgi.protocol.RecruitFollowerReq();

                        ProtoBuf.ProtoReader.NoteObject(recruitFollowerReq2, b);

                        a = recruitFollowerReq2;

                    }

                    a.opponentAccountID = b.ReadInt32();

                }

                else if (num == 3)

                {

                    if (a == null)

                    {

                        com.weldanix.corgi.protocol.RecruitFollowerReq recruitFollowerReq3 = new com.weldanix.corgi.protocol.RecruitFollowerReq();

                        ProtoBuf.ProtoReader.NoteObject(recruitFollowerReq3, b);

                        a = recruitFollowerReq3;

                    }

                    a.followerAccountID = b.ReadInt32();

                }

                else if (num == 4)

                {

                    if (a == null)

                    {

                        com.weldanix.corgi.protocol.RecruitFollowerReq recruitFollowerReq4 = new com.weldanix.corgi.protocol.RecruitFollowerReq();

                        ProtoBuf.ProtoReader.NoteObject(recruitFollowerReq4, b);

                        a = recruitFollowerReq4;

                    }

                    com.weldanix.corgi.protocol.RecruitFollowerReq recruitFollowerReq5 = a;

                    // AppendBytes adds the incoming bytes onto the existing guid, or starts a new
                    // array when guid is null. If field 4 arrives twice, with 8 bytes each time,
                    // guid ends up 16 bytes long instead of keeping only the last value.
                    byte[] array = ProtoBuf.ProtoReader.AppendBytes(a.guid, b);

                    if (array != null)

                    {

                        recruitFollowerReq5.guid = array;

                    }

                }

                else if (num == 5)

                {

                    if (a == null)

                    {

                        com.weldanix.corgi.protocol.RecruitFollowerReq recruitFollowerReq6 = new com.weldanix.corgi.protocol.RecruitFollowerReq();

                        ProtoBuf.ProtoReader.NoteObject(recruitFollowerReq6, b);

                        a = recruitFollowerReq6;

                    }

                    com.weldanix.corgi.protocol.RecruitFollowerReq recruitFollowerReq7 = a;

                    // Hint tells the reader to decode the next varint as zigzag before ReadInt64
                    // runs. Without it, a duration written as -3, which travels as 5, would come
                    // back as 5.
                    b.Hint(ProtoBuf.WireType.SignedVariant);

                    recruitFollowerReq7.timeDuration = b.ReadInt64();

                }

                else

                {

                    if (a == null)

                    {

                        com.weldanix.corgi.protocol.RecruitFollowerReq recruitFollowerReq8 = new com.weldanix.corgi.protocol.RecruitFollowerReq();

                        ProtoBuf.ProtoReader.NoteObject(recruitFollowerReq8, b);

                        a = recruitFollowerReq8;

                    }

                    b.SkipField();

                }

            }

            if (a == null)

            {

                com.weldanix.corgi.protocol.RecruitFollowerReq recruitFollowerReq9 = new com.weldanix.corgi.protocol.RecruitFollowerReq();

                ProtoBuf.ProtoReader.NoteObject(recruitFollowerReq9, b);

                a = recruitFollowerReq9;

            }

            return a;

        }



        /// <summary>
        /// Writes a RecruitFollowerRes: callback and result as varints, then followerWorkInfo as a
        /// nested message in field 3.
        /// </summary>
        private static void Write(com.weldanix.corgi.protocol.RecruitFollowerRes a, ProtoBuf.ProtoWriter b)

        {

            bool flag = a.GetType() != typeof(com.weldanix.corgi.protocol.RecruitFollowerRes);

            if (flag)

            {

                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.RecruitFollowerRes), a.GetType());

            }

            int num = a.callback;

            if (num != 0)

            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);

                ProtoBuf.ProtoWriter.WriteInt32(num, b);

            }

            int num2 = a.result;

            if (num2 != 0)

            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);

                ProtoBuf.ProtoWriter.WriteInt32(num2, b);

            }

            // A null followerWorkInfo writes nothing. A present one is framed as a
            // length-delimited sub-item, with tag (3 << 3) | 2, around the nested Write for
            // FollowerWorkInfo.
            com.weldanix.corgi.protocol.FollowerWorkInfo followerWorkInfo = a.followerWorkInfo;

            if (followerWorkInfo != null)

            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);

                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(followerWorkInfo, b);

                Write(followerWorkInfo, b);

                ProtoBuf.ProtoWriter.EndSubItem(token, b);

            }

        }



        /// <summary>
        /// Reads a RecruitFollowerRes. The nested field 3 is decoded into followerWorkInfo, and the
        /// other fields follow the same lazy-create-then-assign pattern.
        /// </summary>
        private static com.weldanix.corgi.protocol.RecruitFollowerRes Read(com.weldanix.corgi.protocol.RecruitFollowerRes a, ProtoBuf.ProtoReader b)

        {

            int num;

            while ((num = b.ReadFieldHeader()) > 0)

            {

                if (num == 1)

                {

                    if (a == null)

                    {

                        com.weldanix.corgi.protocol.RecruitFollowerRes recruitFollowerRes = new com.weldanix.corgi.protocol.RecruitFollowerRes();

                        ProtoBuf.ProtoReader.NoteObject(recruitFollowerRes, b);

                        a = recruitFollowerRes;

                    }

                    a.callback = b.ReadInt32();

                }

                else if (num == 2)

                {

                    if (a == null)

                    {

                        com.weldanix.corgi.protocol.RecruitFollowerRes recruitFollowerRes2 = new com.weldanix.corgi.protocol.RecruitFollowerRes();

                        ProtoBuf.ProtoReader.NoteObject(recruitFollowerRes2, b);

                        a = recruitFollowerRes2;

                    }

                    a.result = b.ReadInt32();

                }

                else if (num == 3)

                {

                    if (a == null)

                    {

                        com.weldanix.corgi.protocol.RecruitFollowerRes recruitFollowerRes3 = new com.weldanix.corgi.protocol.RecruitFollowerRes();

                        ProtoBuf.ProtoReader.NoteObject(recruitFollowerRes3, b);

                        a = recruitFollowerRes3;

                    }

                    com.weldanix.corgi.protocol.RecruitFollowerRes recruitFollowerRes4 = a;

                    // Passing the current followerWorkInfo lets a repeated field 3 merge into the
                    // object already read rather than discarding it.
                    com.weldanix.corgi.protocol.FollowerWorkInfo followerWorkInfo = a.followerWorkInfo;

                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);

                    com.weldanix.corgi.protocol.FollowerWorkInfo followerWorkInfo2 = Read(followerWorkInfo, b);

                    // EndSubItem checks the reader against the sub-item opened just above, so the
                    // nested read must not be moved outside this StartSubItem and EndSubItem pair.
                    ProtoBuf.ProtoReader.EndSubItem(token, b);

                    if (followerWorkInfo2 != null)

                    {

                        recruitFollowerRes4.followerWorkInfo = followerWorkInfo2;

                    }

                }

                else

                {

                    if (a == null)

                    {

                        com.weldanix.corgi.protocol.RecruitFollowerRes recruitFollowerRes5 = new com.weldanix.corgi.protocol.RecruitFollowerRes();

                        ProtoBuf.ProtoReader.NoteObject(recruitFollowerRes5, b);

                        a = recruitFollowerRes5;

                    }

                    b.SkipField();

                }

            }

            if (a == null)

            {

                com.weldanix.corgi.protocol.RecruitFollowerRes recruitFollowerRes6 = new com.weldanix.corgi.protocol.RecruitFollowerRes();

                ProtoBuf.ProtoReader.NoteObject(recruitFollowerRes6, b);

                a = recruitFollowerRes6;

            }

            return a;

        }



        /// <summary>
        /// Writes a CollectFollowerCoinBonusReq with callback as field 1 and followerAccountID as
        /// field 2. A request whose both values are zero serializes to zero bytes.
        /// </summary>
        private static void Write(com.weldanix.corgi.protocol.CollectFollowerCoinBonusReq a, ProtoBuf.ProtoWriter b)

        {

            bool flag = a.GetType() != typeof(com.weldanix.corgi.protocol.CollectFollowerCoinBonusReq);

            if (flag)

            {

                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.CollectFollowerCoinBonusReq), a.GetType());

            }

            int num = a.callback;

            if (num != 0)

            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);

                ProtoBuf.ProtoWriter.WriteInt32(num, b);

            }

            int num2 = a.followerAccountID;

            if (num2 != 0)

            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);

                ProtoBuf.ProtoWriter.WriteInt32(num2, b);

            }

        }



        /// <summary>
        /// Reads a CollectFollowerCoinBonusReq. Field 2 fills followerAccountID, and anything
        /// beyond fields 1 and 2 is skipped.
        /// </summary>
        private static com.weldanix.corgi.protocol.CollectFollowerCoinBonusReq Read(com.weldanix.corgi.protocol.CollectFollowerCoinBonusReq a, ProtoBuf.ProtoReader b)

        {

            int num;

            while ((num = b.ReadFieldHeader()) > 0)

            {

                if (num == 1)

                {

                    if (a == null)

                    {

                        com.weldanix.corgi.protocol.CollectFollowerCoinBonusReq collectFollowerCoinBonusReq = new com.weldanix.corgi.protocol.CollectFollowerCoinBonusReq();

                        ProtoBuf.ProtoReader.NoteObject(collectFollowerCoinBonusReq, b);

                        a = collectFollowerCoinBonusReq;

                    }

                    a.callback = b.ReadInt32();

                }

                else if (num == 2)

                {

                    if (a == null)

                    {

                        com.weldanix.corgi.protocol.CollectFollowerCoinBonusReq collectFollowerCoinBonusReq2 = new com.weldanix.corgi.protocol.CollectFollowerCoinBonusReq();

                        ProtoBuf.ProtoReader.NoteObject(collectFollowerCoinBonusReq2, b);

                        a = collectFollowerCoinBonusReq2;

                    }

                    // An absent field 2 leaves followerAccountID at whatever value the new object
                    // starts with, so a zero written by the sender and an omitted field look the
                    // same here.
                    a.followerAccountID = b.ReadInt32();

                }

                else

                {

                    if (a == null)

                    {

                        com.weldanix.corgi.protocol.CollectFollowerCoinBonusReq collectFollowerCoinBonusReq3 = new com.weldanix.corgi.protocol.CollectFollowerCoinBonusReq();

                        ProtoBuf.ProtoReader.NoteObject(collectFollowerCoinBonusReq3, b);

                        a = collectFollowerCoinBonusReq3;

                    }

                    b.SkipField();

                }

            }

            if (a == null)

            {

                com.weldanix.corgi.protocol.CollectFollowerCoinBonusReq collectFollowerCoinBonusReq4 = new com.weldanix.corgi.protocol.CollectFollowerCoinBonusReq();

                ProtoBuf.ProtoReader.NoteObject(collectFollowerCoinBonusReq4, b);

                a = collectFollowerCoinBonusReq4;

            }

            return a;

        }



        /// <summary>
        /// Writes a CollectFollowerCoinBonusRes: callback, result and coinBonus, each as a plain
        /// int32 varint when nonzero.
        /// </summary>
        private static void Write(com.weldanix.corgi.protocol.CollectFollowerCoinBonusRes a, ProtoBuf.ProtoWriter b)

        {

            bool flag = a.GetType() != typeof(com.weldanix.corgi.protocol.CollectFollowerCoinBonusRes);

            if (flag)

            {

                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.CollectFollowerCoinBonusRes), a.GetType());

            }

            int num = a.callback;

            if (num != 0)

            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);

                ProtoBuf.ProtoWriter.WriteInt32(num, b);

            }

            int num2 = a.result;

            if (num2 != 0)

            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);

                ProtoBuf.ProtoWriter.WriteInt32(num2, b);

            }

            int num3 = a.coinBonus;

            if (num3 != 0)

            {

                // coinBonus uses plain Variant rather than SignedVariant, so a negative value is
                // sign-extended to 64 bits and takes ten bytes on the wire, while a value like 300
                // takes two bytes (0xAC 0x02).
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);

                ProtoBuf.ProtoWriter.WriteInt32(num3, b);

            }

        }



        /// <summary>
        /// Reads a CollectFollowerCoinBonusRes, mapping fields 1, 2 and 3 to callback, result and
        /// coinBonus.
        /// </summary>
        private static com.weldanix.corgi.protocol.CollectFollowerCoinBonusRes Read(com.weldanix.corgi.protocol.CollectFollowerCoinBonusRes a, ProtoBuf.ProtoReader b)

        {

            int num;

            while ((num = b.ReadFieldHeader()) > 0)

            {

                if (num == 1)

                {

                    if (a == null)

                    {

                        com.weldanix.corgi.protocol.CollectFollowerCoinBonusRes collectFollowerCoinBonusRes = new com.weldanix.corgi.protocol.CollectFollowerCoinBonusRes();

                        ProtoBuf.ProtoReader.NoteObject(collectFollowerCoinBonusRes, b);

                        a = collectFollowerCoinBonusRes;

                    }

                    a.callback = b.ReadInt32();

                }

                else if (num == 2)

                {

                    if (a == null)

                    {

                        com.weldanix.corgi.protocol.CollectFollowerCoinBonusRes collectFollowerCoinBonusRes2 = new com.weldanix.corgi.protocol.CollectFollowerCoinBonusRes();

                        ProtoBuf.ProtoReader.NoteObject(collectFollowerCoinBonusRes2, b);

                        a = collectFollowerCoinBonusRes2;

                    }

                    a.result = b.ReadInt32();

                }

                else if (num == 3)

                {

                    if (a == null)

                    {

                        com.weldanix.corgi.protocol.CollectFollowerCoinBonusRes collectFollowerCoinBonusRes3 = new com.weldanix.corgi.protocol.CollectFollowerCoinBonusRes();

                        ProtoBuf.ProtoReader.NoteObject(collectFollowerCoinBonusRes3, b);

                        a = collectFollowerCoinBonusRes3;

                    }

                    // coinBonus is read as a plain varint, which matches the Variant wire type its
                    // writer uses.
                    a.coinBonus = b.ReadInt32();

                }

                else

                {

                    if (a == null)

                    {

                        com.weldanix.corgi.protocol.CollectFollowerCoinBonusRes collectFollowerCoinBonusRes4 = new com.weldanix.corgi.protocol.CollectFollowerCoinBonusRes();

                        ProtoBuf.ProtoReader.NoteObject(collectFollowerCoinBonusRes4, b);

                        a = collectFollowerCoinBonusRes4;

                    }

                    b.SkipField();

                }

            }

            if (a == null)

            {

                com.weldanix.corgi.protocol.CollectFollowerCoinBonusRes collectFollowerCoinBonusRes5 = new com.weldanix.corgi.protocol.CollectFollowerCoinBonusRes();

                ProtoBuf.ProtoReader.NoteObject(collectFollowerCoinBonusRes5, b);

                a = collectFollowerCoinBonusRes5;

            }

            return a;

        }



        /// <summary>
        /// Writes a QueryCombatMessageListReq, which carries only callback as field 1.
        /// </summary>
        private static void Write(com.weldanix.corgi.protocol.QueryCombatMessageListReq a, ProtoBuf.ProtoWriter b)

        {

            bool flag = a.GetType() != typeof(com.weldanix.corgi.protocol.QueryCombatMessageListReq);

            if (flag)

            {

                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.QueryCombatMessageListReq), a.GetType());

            }

            int num = a.callback;

            if (num != 0)

            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);

                ProtoBuf.ProtoWriter.WriteInt32(num, b);

            }

        }



        /// <summary>
        /// Reads a QueryCombatMessageListReq. Like the follower query request, it tests for
        /// anything other than field 1 first and skips it.
        /// </summary>
        private static com.weldanix.corgi.protocol.QueryCombatMessageListReq Read(com.weldanix.corgi.protocol.QueryCombatMessageListReq a, ProtoBuf.ProtoReader b)

        {

            int num;

            while ((num = b.ReadFieldHeader()) > 0)

            {

                if (num != 1)

                {

                    if (a == null)

                    {

                        com.weldanix.corgi.protocol.QueryCombatMessageListReq queryCombatMessageListReq = new com.weldanix.corgi.protocol.QueryCombatMessageListReq();

                        ProtoBuf.ProtoReader.NoteObject(queryCombatMessageListReq, b);

                        a = queryCombatMessageListReq;

                    }

                    // Skipping keeps the reader positioned correctly for the next header. Omitting
                    // this call would leave the unknown payload unread, and the next
                    // ReadFieldHeader would start inside that payload.
                    b.SkipField();

                }

                else

                {

                    if (a == null)

                    {

                        com.weldanix.corgi.protocol.QueryCombatMessageListReq queryCombatMessageListReq2 = new com.weldanix.corgi.protocol.QueryCombatMessageListReq();

                        ProtoBuf.ProtoReader.NoteObject(queryCombatMessageListReq2, b);

                        a = queryCombatMessageListReq2;

                    }

                    a.callback = b.ReadInt32();

                }

            }

            if (a == null)

            {

                com.weldanix.corgi.protocol.QueryCombatMessageListReq queryCombatMessageListReq3 = new com.weldanix.corgi.protocol.QueryCombatMessageListReq();

                ProtoBuf.ProtoReader.NoteObject(queryCombatMessageListReq3, b);

                a = queryCombatMessageListReq3;

            }

            return a;

        }



        /// <summary>
        /// Writes a QueryCombatMessageListRes: callback and result as varints, then every
        /// CombatMessage in combatMessage as its own field-3 sub-item, in list order.
        /// </summary>
        private static void Write(com.weldanix.corgi.protocol.QueryCombatMessageListRes a, ProtoBuf.ProtoWriter b)

        {

            bool flag = a.GetType() != typeof(com.weldanix.corgi.protocol.QueryCombatMessageListRes);

            if (flag)

            {

                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.QueryCombatMessageListRes), a.GetType());

            }

            int num = a.callback;

            if (num != 0)

            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);

                ProtoBuf.ProtoWriter.WriteInt32(num, b);

            }

            int num2 = a.result;

            if (num2 != 0)

            {

                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);

                ProtoBuf.ProtoWriter.WriteInt32(num2, b);

            }

            List<com.weldanix.corgi.protocol.CombatMessage> list = a.combatMessage;

            if (list != null)

            {

                List<com.weldanix.corgi.protocol.CombatMessage> list2 = list;

                using (List<com.weldanix.corgi.protocol.CombatMessage>.Enumerator enumerator = list2.GetEnumerator())

                {

                    while (enumerator.MoveNext())

                    {

                        com.weldanix.corgi.protocol.CombatMessage i = enumerator.Current;

                        // Element order in combatMessage is the order on the wire, and the reader
                        // appends in arrival order, so the sequence survives a round trip.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);

                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(i, b);

                        Write(i, b);

                        ProtoBuf.ProtoWriter.EndSubItem(token, b);

                    }

                }

            }

        }



        /// <summary>
        /// Reads a QueryCombatMessageListRes. Consecutive field-3 entries are decoded one by one
        /// into new CombatMessage objects and appended to a list.
        /// </summary>
        private static com.weldanix.corgi.protocol.QueryCombatMessageListRes Read(com.weldanix.corgi.protocol.QueryCombatMessageListRes a, ProtoBuf.ProtoReader b)

        {

            int num;

            while ((num = b.ReadFieldHeader()) > 0)

            {

                if (num == 1)

                {

                    if (a == null)

                    {

                        com.weldanix.corgi.protocol.QueryCombatMessageListRes queryCombatMessageListRes = new com.weldanix.corgi.protocol.QueryCombatMessageListRes();

                        ProtoBuf.ProtoReader.NoteObject(queryCombatMessageListRes, b);

                        a = queryCombatMessageListRes;

                    }

                    a.callback = b.ReadInt32();

                }

                else if (num == 2)

                {

                    if (a == null)

                    {

                        com.weldanix.corgi.protocol.QueryCombatMessageListRes queryCombatMessageListRes2 = new com.weldanix.corgi.protocol.QueryCombatMessageListRes();

                        ProtoBuf.ProtoReader.NoteObject(queryCombatMessageListRes2, b);

                        a = queryCombatMessageListRes2;

                    }

                    a.result = b.ReadInt32();

                }

                else if (num == 3)

                {

                    if (a == null)

                    {

                        com.weldanix.corgi.protocol.QueryCombatMessageListRes queryCombatMessageListRes3 = new com.weldanix.corgi.protocol.QueryCombatMessageListRes();

                        ProtoBuf.ProtoReader.NoteObject(queryCombatMessageListRes3, b);

                        a = queryCombatMessageListRes3;

                    }

                    // Entries are appended to any list already held in combatMessage. Field-3
                    // entries that are separated by other fields re-enter this branch and add to
                    // that same list.
                    List<com.weldanix.corgi.protocol.CombatMessage> list = a.combatMessage;

                    bool flag = list == null;

                    if (flag)

                    {

                        list = new List<com.weldanix.corgi.protocol.CombatMessage>();

                    }

                    int fieldNumber = b.FieldNumber;

                    do

                    {

                        List<com.weldanix.corgi.protocol.CombatMessage> list2 = list;

                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);

                        // The element is read from null, so each entry produces its own
                        // CombatMessage, and the element reader returns the built object for the
                        // Add below.
                        com.weldanix.corgi.protocol.CombatMessage item = Read((com.weldanix.corgi.protocol.CombatMessage)null, b);

                        ProtoBuf.ProtoReader.EndSubItem(token, b);

                        list2.Add(item);

                    }

                    while (b.TryReadFieldHeader(fieldNumber));

                }

                else

                {

                    if (a == null)

                    {

                        com.weldanix.corgi.protocol.QueryCombatMessageListRes queryCombatMessageListRes4 = new com.weldanix.corgi.protocol.QueryCombatMessageListRes();

                        ProtoBuf.ProtoReader.NoteObject(queryCombatMessageListRes4, b);

                        a = queryCombatMessageListRes4;

                    }

                    b.SkipField();

                }

            }

            if (a == null)

            {

                com.weldanix.corgi.protocol.QueryCombatMessageListRes queryCombatMessageListRes5 = new com.weldanix.corgi.protocol.QueryCombatMessageListRes();

                ProtoBuf.ProtoReader.NoteObject(queryCombatMessageListRes5, b);

                a = queryCombatMessageListRes5;

            }

            return a;

        }



        /// <summary>
        /// Writes an AddCombatMessage, whose only field is the combatMessage list. Its entries use
        /// field number 1 rather than 3, so they must not be read by the QueryCombatMessageListRes
        /// reader. With a null or empty list, the message body is empty.
        /// </summary>
        private static void Write(com.weldanix.corgi.protocol.AddCombatMessage a, ProtoBuf.ProtoWriter b)

        {

            bool flag = a.GetType() != typeof(com.weldanix.corgi.protocol.AddCombatMessage);

            if (flag)

            {

                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.AddCombatMessage), a.GetType());

            }

            List<com.weldanix.corgi.protocol.CombatMessage> list = a.combatMessage;

            if (list != null)

            {

                List<com.weldanix.corgi.protocol.CombatMessage> list2 = list;

                using (List<com.weldanix.corgi.protocol.CombatMessage>.Enumerator enumerator = list2.GetEnumerator())

                {

                    while (enumerator.MoveNext())

                    {

                        com.weldanix.corgi.protocol.CombatMessage i = enumerator.Current;

                        // The tag for each entry is (1 << 3) | 2 = 0x0A, a length-delimited field
                        // 1, repeated once per CombatMessage.
                        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);

                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(i, b);

                        Write(i, b);

                        ProtoBuf.ProtoWriter.EndSubItem(token, b);

                    }

                }

            }

        }

    }
