/*
 * Converts the friend-related protocol messages to and from the protobuf wire format by hand,
 * inside a partial TypeModel subclass. Each Write overload first rejects subclasses. It then emits
 * every non-zero int32 as a field header plus a varint, every non-empty string as length-delimited
 * text, and each Friend as a length-delimited sub-message framed by StartSubItem/EndSubItem. Each
 * Read overload walks field headers until the reader reports 0, creates its message lazily, skips
 * unknown field numbers and returns an empty message for empty input. Nested Friend values are
 * handled by the Friend overloads of Read and Write, which the list fields and the single friend
 * field share.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class MyProtobufSerializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Deserializes a QueryFriendListRes. message may be null, or an existing instance whose
    /// scalars are overwritten and whose two lists get entries appended. Field numbers: 1 callback,
    /// 2 result, 3 friend, 4 requestedFriend, 5 type, with each scalar a plain varint int32.
    /// </summary>
    private static com.weldanix.corgi.protocol.QueryFriendListRes Read(com.weldanix.corgi.protocol.QueryFriendListRes message, ProtoBuf.ProtoReader protoReader) {
        {
            int token;
            // ReadFieldHeader returns the next field number, or 0 at the end of the message or
            // enclosing sub-message, which ends the loop. Input with fields 1, 3, 3 in that order
            // takes only two passes, because the second 3 is consumed by the inner do-while of
            // case 3.
            while ((token = protoReader.ReadFieldHeader()) > 0) {
                switch (token) {
                    // Field numbers this method does not know are skipped, so a message carrying
                    // extra fields still parses. break leaves only the switch, and the loop goes
                    // on to the next header.
                    default:
                        // The message is built on first use, so a caller-supplied instance is
                        // filled in place and only a null argument causes allocation. Every case
                        // repeats this guard because any field may arrive first.
                        if (message == null) {
                            message = new com.weldanix.corgi.protocol.QueryFriendListRes();
                            // NoteObject registers the new instance with the reader for reference
                            // tracking before any field is stored into it. Every case keeps the
                            // same order: create, note, assign.
                            ProtoReader.NoteObject(message, protoReader);
                        }
                        protoReader.SkipField();
                        
                        break;
                    case 1:
                        if (message == null) {
                            message = new com.weldanix.corgi.protocol.QueryFriendListRes();
                            ProtoReader.NoteObject(message, protoReader);
                        }
                        // If field 1 occurs more than once, each occurrence overwrites the last,
                        // so the final value read is kept.
                        message.callback = protoReader.ReadInt32();
                        
                        // continue goes straight to the next header. It has the same effect as
                        // break on the default path, since nothing follows the switch inside the
                        // loop.
                        continue;
                    case 2:
                        if (message == null) {
                            message = new com.weldanix.corgi.protocol.QueryFriendListRes();
                            ProtoReader.NoteObject(message, protoReader);
                        }
                        // result is stored as received; this method gives its values no meaning.
                        message.result = protoReader.ReadInt32();
                        
                        continue;
                    case 3:
                        if (message == null) {
                            message = new com.weldanix.corgi.protocol.QueryFriendListRes();
                            ProtoReader.NoteObject(message, protoReader);
                        }
                        // message.friend is the getter-only list created with the message, so
                        // entries land in the message's own list, after any entries a reused
                        // instance already held.
                        List<com.weldanix.corgi.protocol.Friend> friendList = message.friend;
                        if (friendList == null) {
                            friendList = new List<com.weldanix.corgi.protocol.Friend>();
                        }
                        // Keeping the current field number lets the do-while consume directly
                        // following entries of the same repeated field without returning to the
                        // switch.
                        int friendField = protoReader.FieldNumber;
                        do {
                            List<com.weldanix.corgi.protocol.Friend> targetList = friendList;
                            // StartSubItem reads the length prefix and limits the reader to that
                            // many bytes, so the nested Read stops at the end of one Friend.
                            // EndSubItem must follow to restore the outer message's bounds.
                            ProtoBuf.SubItemToken subItemToken = ProtoReader.StartSubItem(protoReader);
                            // Passing null makes the Friend overload allocate a fresh object for
                            // every element, so no two entries share an instance.
                            com.weldanix.corgi.protocol.Friend item = Read((com.weldanix.corgi.protocol.Friend)null, protoReader);
                            ProtoReader.EndSubItem(subItemToken, protoReader);
                            targetList.Add(item);
                        } while (protoReader.TryReadFieldHeader(friendField));
                        continue;
                    case 4:
                        if (message == null) {
                            message = new com.weldanix.corgi.protocol.QueryFriendListRes();
                            ProtoReader.NoteObject(message, protoReader);
                        }
                        // Field 4 fills requestedFriend the same way field 3 fills friend. The two
                        // lists stay separate even though both hold Friend entries.
                        List<com.weldanix.corgi.protocol.Friend> requestedList = message.requestedFriend;
                        if (requestedList == null) {
                            requestedList = new List<com.weldanix.corgi.protocol.Friend>();
                        }
                        int requestedField = protoReader.FieldNumber;
                        do {
                            List<com.weldanix.corgi.protocol.Friend> targetList = requestedList;
                            ProtoBuf.SubItemToken subItemToken = ProtoReader.StartSubItem(protoReader);
                            com.weldanix.corgi.protocol.Friend item = Read((com.weldanix.corgi.protocol.Friend)null, protoReader);
                            ProtoReader.EndSubItem(subItemToken, protoReader);
                            targetList.Add(item);
                        } while (protoReader.TryReadFieldHeader(requestedField));
                        continue;
                    case 5:
                        if (message == null) {
                            message = new com.weldanix.corgi.protocol.QueryFriendListRes();
                            ProtoReader.NoteObject(message, protoReader);
                        }
                        // type, field 5, is overwritten by each occurrence like the other scalars.
                        message.type = protoReader.ReadInt32();
                        
                        continue;
                }
            }
        }
        // Reached when no header was read and no instance was supplied, for example a zero-length
        // sub-message. The caller still gets a non-null message with callback 0, result 0, type 0
        // and empty lists.
        if (message == null) {
            message = new com.weldanix.corgi.protocol.QueryFriendListRes();
            ProtoReader.NoteObject(message, protoReader);
        }
        return message;
    }
    /// <summary>
    /// Serializes QueryRequestedFriendListReq, whose only field is callback at number 1. message
    /// must be non-null, because GetType is called on it first.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.QueryRequestedFriendListReq message, ProtoBuf.ProtoWriter protoWriter) {
        // The type must match exactly. A subclass instance makes ThrowUnexpectedSubtype throw
        // rather than being written with only the base fields.
        if (message.GetType() != typeof (com.weldanix.corgi.protocol.QueryRequestedFriendListReq)) TypeModel.ThrowUnexpectedSubtype(typeof (com.weldanix.corgi.protocol.QueryRequestedFriendListReq), message.GetType());
        {
            int number;
            // Zero is the declared default and is not written at all, so callback 0 gives an empty
            // body. Callback 5 gives the two bytes 0x08 0x05: the header for field 1 with wire
            // type 0, then the varint.
            if ((number = message.callback) != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, protoWriter);
                ProtoBuf.ProtoWriter.WriteInt32(number, protoWriter);
            }
        }
    }
    /// <summary>
    /// Reads QueryRequestedFriendListReq. Only field 1 is recognised, so input that is empty or
    /// holds only unknown fields yields callback 0.
    /// </summary>
    private static com.weldanix.corgi.protocol.QueryRequestedFriendListReq Read(com.weldanix.corgi.protocol.QueryRequestedFriendListReq message, ProtoBuf.ProtoReader protoReader) {
        {
            int token;
            while ((token = protoReader.ReadFieldHeader()) > 0) {
                switch (token) {
                    default:
                        if (message == null) {
                            message = new com.weldanix.corgi.protocol.QueryRequestedFriendListReq();
                            ProtoReader.NoteObject(message, protoReader);
                        }
                        protoReader.SkipField();
                        
                        break;
                    case 1:
                        if (message == null) {
                            message = new com.weldanix.corgi.protocol.QueryRequestedFriendListReq();
                            ProtoReader.NoteObject(message, protoReader);
                        }
                        message.callback = protoReader.ReadInt32();
                        
                        continue;
                }
            }
        }
        if (message == null) {
            message = new com.weldanix.corgi.protocol.QueryRequestedFriendListReq();
            ProtoReader.NoteObject(message, protoReader);
        }
        return message;
    }
    /// <summary>
    /// Writes QueryRequestedFriendListRes in field order: callback as 1, result as 2, then every
    /// requestedFriend entry as 3. Zero scalars are omitted.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.QueryRequestedFriendListRes message, ProtoBuf.ProtoWriter protoWriter) {
        if (message.GetType() != typeof (com.weldanix.corgi.protocol.QueryRequestedFriendListRes)) TypeModel.ThrowUnexpectedSubtype(typeof (com.weldanix.corgi.protocol.QueryRequestedFriendListRes), message.GetType());
        {
            int number;
            if ((number = message.callback) != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, protoWriter);
                ProtoBuf.ProtoWriter.WriteInt32(number, protoWriter);
            }
        }
        {
            int number;
            // A result of 0 is omitted like callback, so on the wire an explicit 0 looks the same
            // as an absent field.
            if ((number = message.result) != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, protoWriter);
                ProtoBuf.ProtoWriter.WriteInt32(number, protoWriter);
            }
        }
        {
            // The list is created by the class and is never null for its own instances. An empty
            // list writes nothing, and a reader then ends up with an empty list too.
            List<com.weldanix.corgi.protocol.Friend> list = message.requestedFriend;
            if (list != null) {
                List<com.weldanix.corgi.protocol.Friend> items = list;
                foreach (com.weldanix.corgi.protocol.Friend item in items) {
                    // Each entry gets its own field-3 header with the length-delimited wire type,
                    // the single byte 0x1A. Two friends therefore produce two separate headers.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, protoWriter);
                    // StartSubItem reserves room for the length prefix, and EndSubItem fills it in
                    // once the Friend overload has written the body. The two calls must bracket
                    // exactly one Write.
                    ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(item, protoWriter);
                    Write(item, protoWriter);
                    ProtoBuf.ProtoWriter.EndSubItem(subItemToken, protoWriter);
                }
            }
        }
    }
    /// <summary>
    /// Mirrors the writer above: fields 1 and 2 are int32 scalars and field 3 appends Friend
    /// entries. In this message requestedFriend is field 3, whereas QueryFriendListRes uses 4 for
    /// its list of the same name.
    /// </summary>
    private static com.weldanix.corgi.protocol.QueryRequestedFriendListRes Read(com.weldanix.corgi.protocol.QueryRequestedFriendListRes message, ProtoBuf.ProtoReader protoReader) {
        {
            int token;
            while ((token = protoReader.ReadFieldHeader()) > 0) {
                switch (token) {
                    default:
                        if (message == null) {
                            message = new com.weldanix.corgi.protocol.QueryRequestedFriendListRes();
                            ProtoReader.NoteObject(message, protoReader);
                        }
                        protoReader.SkipField();
                        
                        break;
                    case 1:
                        if (message == null) {
                            message = new com.weldanix.corgi.protocol.QueryRequestedFriendListRes();
                            ProtoReader.NoteObject(message, protoReader);
                        }
                        message.callback = protoReader.ReadInt32();
                        
                        continue;
                    case 2:
                        if (message == null) {
                            message = new com.weldanix.corgi.protocol.QueryRequestedFriendListRes();
                            ProtoReader.NoteObject(message, protoReader);
                        }
                        message.result = protoReader.ReadInt32();
                        
                        continue;
                    case 3:
                        if (message == null) {
                            message = new com.weldanix.corgi.protocol.QueryRequestedFriendListRes();
                            ProtoReader.NoteObject(message, protoReader);
                        }
                        // Appends to the message's own requestedFriend list, so reading into an
                        // existing instance adds to whatever it already held.
                        List<com.weldanix.corgi.protocol.Friend> requestedList = message.requestedFriend;
                        if (requestedList == null) {
                            requestedList = new List<com.weldanix.corgi.protocol.Friend>();
                        }
                        // Entries of field 3 that follow each other are read by the do-while
                        // below; ones separated by other fields come back through this case.
                        int requestedField = protoReader.FieldNumber;
                        do {
                            List<com.weldanix.corgi.protocol.Friend> targetList = requestedList;
                            ProtoBuf.SubItemToken subItemToken = ProtoReader.StartSubItem(protoReader);
                            com.weldanix.corgi.protocol.Friend item = Read((com.weldanix.corgi.protocol.Friend)null, protoReader);
                            ProtoReader.EndSubItem(subItemToken, protoReader);
                            targetList.Add(item);
                        } while (protoReader.TryReadFieldHeader(requestedField));
                        continue;
                }
            }
        }
        if (message == null) {
            message = new com.weldanix.corgi.protocol.QueryRequestedFriendListRes();
            ProtoReader.NoteObject(message, protoReader);
        }
        return message;
    }
    /// <summary>
    /// Writes AcceptFriendReq with callback at field 1 and friendAccountID at field 2. Each is
    /// skipped when 0, so an account ID of 0 is never sent as a present field.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.AcceptFriendReq message, ProtoBuf.ProtoWriter protoWriter) {
        if (message.GetType() != typeof (com.weldanix.corgi.protocol.AcceptFriendReq)) TypeModel.ThrowUnexpectedSubtype(typeof (com.weldanix.corgi.protocol.AcceptFriendReq), message.GetType());
        {
            int number;
            if ((number = message.callback) != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, protoWriter);
                ProtoBuf.ProtoWriter.WriteInt32(number, protoWriter);
            }
        }
        {
            int number;
            if ((number = message.friendAccountID) != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, protoWriter);
                ProtoBuf.ProtoWriter.WriteInt32(number, protoWriter);
            }
        }
    }
    /// <summary>
    /// Reads AcceptFriendReq, mapping field 1 to callback and field 2 to friendAccountID and
    /// skipping everything else.
    /// </summary>
    private static com.weldanix.corgi.protocol.AcceptFriendReq Read(com.weldanix.corgi.protocol.AcceptFriendReq message, ProtoBuf.ProtoReader protoReader) {
        {
            int token;
            while ((token = protoReader.ReadFieldHeader()) > 0) {
                switch (token) {
                    default:
                        if (message == null) {
                            message = new com.weldanix.corgi.protocol.AcceptFriendReq();
                            ProtoReader.NoteObject(message, protoReader);
                        }
                        protoReader.SkipField();
                        
                        break;
                    case 1:
                        if (message == null) {
                            message = new com.weldanix.corgi.protocol.AcceptFriendReq();
                            ProtoReader.NoteObject(message, protoReader);
                        }
                        message.callback = protoReader.ReadInt32();
                        
                        continue;
                    case 2:
                        if (message == null) {
                            message = new com.weldanix.corgi.protocol.AcceptFriendReq();
                            ProtoReader.NoteObject(message, protoReader);
                        }
                        message.friendAccountID = protoReader.ReadInt32();
                        
                        continue;
                }
            }
        }
        if (message == null) {
            message = new com.weldanix.corgi.protocol.AcceptFriendReq();
            ProtoReader.NoteObject(message, protoReader);
        }
        return message;
    }
    /// <summary>
    /// Writes AcceptFriendRes. friendAccountID moves to field 3 here because result takes field 2,
    /// so request and response numbering differ.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.AcceptFriendRes message, ProtoBuf.ProtoWriter protoWriter) {
        if (message.GetType() != typeof (com.weldanix.corgi.protocol.AcceptFriendRes)) TypeModel.ThrowUnexpectedSubtype(typeof (com.weldanix.corgi.protocol.AcceptFriendRes), message.GetType());
        {
            int number;
            if ((number = message.callback) != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, protoWriter);
                ProtoBuf.ProtoWriter.WriteInt32(number, protoWriter);
            }
        }
        {
            int number;
            if ((number = message.result) != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, protoWriter);
                ProtoBuf.ProtoWriter.WriteInt32(number, protoWriter);
            }
        }
        {
            int number;
            if ((number = message.friendAccountID) != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, protoWriter);
                ProtoBuf.ProtoWriter.WriteInt32(number, protoWriter);
            }
        }
    }
    /// <summary>
    /// Reads AcceptFriendRes. Its numbering (1 callback, 2 result, 3 friendAccountID) must stay in
    /// step with the writer above.
    /// </summary>
    private static com.weldanix.corgi.protocol.AcceptFriendRes Read(com.weldanix.corgi.protocol.AcceptFriendRes message, ProtoBuf.ProtoReader protoReader) {
        {
            int token;
            while ((token = protoReader.ReadFieldHeader()) > 0) {
                switch (token) {
                    default:
                        if (message == null) {
                            message = new com.weldanix.corgi.protocol.AcceptFriendRes();
                            ProtoReader.NoteObject(message, protoReader);
                        }
                        protoReader.SkipField();
                        
                        break;
                    case 1:
                        if (message == null) {
                            message = new com.weldanix.corgi.protocol.AcceptFriendRes();
                            ProtoReader.NoteObject(message, protoReader);
                        }
                        message.callback = protoReader.ReadInt32();
                        
                        continue;
                    case 2:
                        if (message == null) {
                            message = new com.weldanix.corgi.protocol.AcceptFriendRes();
                            ProtoReader.NoteObject(message, protoReader);
                        }
                        message.result = protoReader.ReadInt32();
                        
                        continue;
                    case 3:
                        if (message == null) {
                            message = new com.weldanix.corgi.protocol.AcceptFriendRes();
                            ProtoReader.NoteObject(message, protoReader);
                        }
                        message.friendAccountID = protoReader.ReadInt32();
                        
                        continue;
                }
            }
        }
        if (message == null) {
            message = new com.weldanix.corgi.protocol.AcceptFriendRes();
            ProtoReader.NoteObject(message, protoReader);
        }
        return message;
    }
    /// <summary>
    /// DenyFriendReq has the same layout as AcceptFriendReq: callback at 1, friendAccountID at 2,
    /// zeros omitted.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.DenyFriendReq message, ProtoBuf.ProtoWriter protoWriter) {
        if (message.GetType() != typeof (com.weldanix.corgi.protocol.DenyFriendReq)) TypeModel.ThrowUnexpectedSubtype(typeof (com.weldanix.corgi.protocol.DenyFriendReq), message.GetType());
        {
            int number;
            if ((number = message.callback) != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, protoWriter);
                ProtoBuf.ProtoWriter.WriteInt32(number, protoWriter);
            }
        }
        {
            int number;
            if ((number = message.friendAccountID) != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, protoWriter);
                ProtoBuf.ProtoWriter.WriteInt32(number, protoWriter);
            }
        }
    }
    /// <summary>
    /// Reads DenyFriendReq. A missing friendAccountID leaves the property at 0, or at its earlier
    /// value on a supplied instance.
    /// </summary>
    private static com.weldanix.corgi.protocol.DenyFriendReq Read(com.weldanix.corgi.protocol.DenyFriendReq message, ProtoBuf.ProtoReader protoReader) {
        {
            int token;
            while ((token = protoReader.ReadFieldHeader()) > 0) {
                switch (token) {
                    default:
                        if (message == null) {
                            message = new com.weldanix.corgi.protocol.DenyFriendReq();
                            ProtoReader.NoteObject(message, protoReader);
                        }
                        protoReader.SkipField();
                        
                        break;
                    case 1:
                        if (message == null) {
                            message = new com.weldanix.corgi.protocol.DenyFriendReq();
                            ProtoReader.NoteObject(message, protoReader);
                        }
                        message.callback = protoReader.ReadInt32();
                        
                        continue;
                    case 2:
                        if (message == null) {
                            message = new com.weldanix.corgi.protocol.DenyFriendReq();
                            ProtoReader.NoteObject(message, protoReader);
                        }
                        message.friendAccountID = protoReader.ReadInt32();
                        
                        continue;
                }
            }
        }
        if (message == null) {
            message = new com.weldanix.corgi.protocol.DenyFriendReq();
            ProtoReader.NoteObject(message, protoReader);
        }
        return message;
    }
    /// <summary>
    /// Writes DenyFriendRes as callback 1, result 2, friendAccountID 3. With callback 0, result 1
    /// and friendAccountID 7, the body is 0x10 0x01 0x18 0x07.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.DenyFriendRes message, ProtoBuf.ProtoWriter protoWriter) {
        if (message.GetType() != typeof (com.weldanix.corgi.protocol.DenyFriendRes)) TypeModel.ThrowUnexpectedSubtype(typeof (com.weldanix.corgi.protocol.DenyFriendRes), message.GetType());
        {
            int number;
            if ((number = message.callback) != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, protoWriter);
                ProtoBuf.ProtoWriter.WriteInt32(number, protoWriter);
            }
        }
        {
            int number;
            if ((number = message.result) != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, protoWriter);
                ProtoBuf.ProtoWriter.WriteInt32(number, protoWriter);
            }
        }
        {
            int number;
            if ((number = message.friendAccountID) != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, protoWriter);
                ProtoBuf.ProtoWriter.WriteInt32(number, protoWriter);
            }
        }
    }
    /// <summary>
    /// Reads DenyFriendRes. When a field repeats, the last occurrence of each scalar wins.
    /// </summary>
    private static com.weldanix.corgi.protocol.DenyFriendRes Read(com.weldanix.corgi.protocol.DenyFriendRes message, ProtoBuf.ProtoReader protoReader) {
        {
            int token;
            while ((token = protoReader.ReadFieldHeader()) > 0) {
                switch (token) {
                    default:
                        if (message == null) {
                            message = new com.weldanix.corgi.protocol.DenyFriendRes();
                            ProtoReader.NoteObject(message, protoReader);
                        }
                        protoReader.SkipField();
                        
                        break;
                    case 1:
                        if (message == null) {
                            message = new com.weldanix.corgi.protocol.DenyFriendRes();
                            ProtoReader.NoteObject(message, protoReader);
                        }
                        message.callback = protoReader.ReadInt32();
                        
                        continue;
                    case 2:
                        if (message == null) {
                            message = new com.weldanix.corgi.protocol.DenyFriendRes();
                            ProtoReader.NoteObject(message, protoReader);
                        }
                        message.result = protoReader.ReadInt32();
                        
                        continue;
                    case 3:
                        if (message == null) {
                            message = new com.weldanix.corgi.protocol.DenyFriendRes();
                            ProtoReader.NoteObject(message, protoReader);
                        }
                        message.friendAccountID = protoReader.ReadInt32();
                        
                        continue;
                }
            }
        }
        if (message == null) {
            message = new com.weldanix.corgi.protocol.DenyFriendRes();
            ProtoReader.NoteObject(message, protoReader);
        }
        return message;
    }
    /// <summary>
    /// Writes RemoveFriendReq with callback at field 1 and friendAccountID at field 2, omitting
    /// either when it is 0.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.RemoveFriendReq message, ProtoBuf.ProtoWriter protoWriter) {
        if (message.GetType() != typeof (com.weldanix.corgi.protocol.RemoveFriendReq)) TypeModel.ThrowUnexpectedSubtype(typeof (com.weldanix.corgi.protocol.RemoveFriendReq), message.GetType());
        {
            int number;
            if ((number = message.callback) != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, protoWriter);
                ProtoBuf.ProtoWriter.WriteInt32(number, protoWriter);
            }
        }
        {
            int number;
            if ((number = message.friendAccountID) != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, protoWriter);
                ProtoBuf.ProtoWriter.WriteInt32(number, protoWriter);
            }
        }
    }
    /// <summary>
    /// Reads RemoveFriendReq. Unknown field numbers go through SkipField and set nothing on the
    /// message.
    /// </summary>
    private static com.weldanix.corgi.protocol.RemoveFriendReq Read(com.weldanix.corgi.protocol.RemoveFriendReq message, ProtoBuf.ProtoReader protoReader) {
        {
            int token;
            while ((token = protoReader.ReadFieldHeader()) > 0) {
                switch (token) {
                    default:
                        if (message == null) {
                            message = new com.weldanix.corgi.protocol.RemoveFriendReq();
                            ProtoReader.NoteObject(message, protoReader);
                        }
                        protoReader.SkipField();
                        
                        break;
                    case 1:
                        if (message == null) {
                            message = new com.weldanix.corgi.protocol.RemoveFriendReq();
                            ProtoReader.NoteObject(message, protoReader);
                        }
                        message.callback = protoReader.ReadInt32();
                        
                        continue;
                    case 2:
                        if (message == null) {
                            message = new com.weldanix.corgi.protocol.RemoveFriendReq();
                            ProtoReader.NoteObject(message, protoReader);
                        }
                        message.friendAccountID = protoReader.ReadInt32();
                        
                        continue;
                }
            }
        }
        if (message == null) {
            message = new com.weldanix.corgi.protocol.RemoveFriendReq();
            ProtoReader.NoteObject(message, protoReader);
        }
        return message;
    }
    /// <summary>
    /// Writes RemoveFriendRes as 1 callback, 2 result, 3 friendAccountID. The body is empty when
    /// all three are 0.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.RemoveFriendRes message, ProtoBuf.ProtoWriter protoWriter) {
        if (message.GetType() != typeof (com.weldanix.corgi.protocol.RemoveFriendRes)) TypeModel.ThrowUnexpectedSubtype(typeof (com.weldanix.corgi.protocol.RemoveFriendRes), message.GetType());
        {
            int number;
            if ((number = message.callback) != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, protoWriter);
                ProtoBuf.ProtoWriter.WriteInt32(number, protoWriter);
            }
        }
        {
            int number;
            if ((number = message.result) != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, protoWriter);
                ProtoBuf.ProtoWriter.WriteInt32(number, protoWriter);
            }
        }
        {
            int number;
            if ((number = message.friendAccountID) != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, protoWriter);
                ProtoBuf.ProtoWriter.WriteInt32(number, protoWriter);
            }
        }
    }
    /// <summary>
    /// Reads RemoveFriendRes with the same numbering as the writer above.
    /// </summary>
    private static com.weldanix.corgi.protocol.RemoveFriendRes Read(com.weldanix.corgi.protocol.RemoveFriendRes message, ProtoBuf.ProtoReader protoReader) {
        {
            int token;
            while ((token = protoReader.ReadFieldHeader()) > 0) {
                switch (token) {
                    default:
                        if (message == null) {
                            message = new com.weldanix.corgi.protocol.RemoveFriendRes();
                            ProtoReader.NoteObject(message, protoReader);
                        }
                        protoReader.SkipField();
                        
                        break;
                    case 1:
                        if (message == null) {
                            message = new com.weldanix.corgi.protocol.RemoveFriendRes();
                            ProtoReader.NoteObject(message, protoReader);
                        }
                        message.callback = protoReader.ReadInt32();
                        
                        continue;
                    case 2:
                        if (message == null) {
                            message = new com.weldanix.corgi.protocol.RemoveFriendRes();
                            ProtoReader.NoteObject(message, protoReader);
                        }
                        message.result = protoReader.ReadInt32();
                        
                        continue;
                    case 3:
                        if (message == null) {
                            message = new com.weldanix.corgi.protocol.RemoveFriendRes();
                            ProtoReader.NoteObject(message, protoReader);
                        }
                        message.friendAccountID = protoReader.ReadInt32();
                        
                        continue;
                }
            }
        }
        if (message == null) {
            message = new com.weldanix.corgi.protocol.RemoveFriendRes();
            ProtoReader.NoteObject(message, protoReader);
        }
        return message;
    }
    /// <summary>
    /// Writes SetReferrerCodeReq: callback as a varint at field 1 and referralCode as
    /// length-delimited UTF-8 text at field 2.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.SetReferrerCodeReq message, ProtoBuf.ProtoWriter protoWriter) {
        if (message.GetType() != typeof (com.weldanix.corgi.protocol.SetReferrerCodeReq)) TypeModel.ThrowUnexpectedSubtype(typeof (com.weldanix.corgi.protocol.SetReferrerCodeReq), message.GetType());
        {
            int number;
            if ((number = message.callback) != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, protoWriter);
                ProtoBuf.ProtoWriter.WriteInt32(number, protoWriter);
            }
        }
        {
            string text = message.referralCode;
            // Null and empty strings are both left out. "AB" would be written as 0x12 0x02
            // followed by its two UTF-8 bytes.
            if (text != null && text != "") {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, protoWriter);
                ProtoBuf.ProtoWriter.WriteString(text, protoWriter);
            }
        }
    }
    /// <summary>
    /// Reads SetReferrerCodeReq. Field 2 is decoded as a string, and any other unknown field number
    /// is skipped.
    /// </summary>
    private static com.weldanix.corgi.protocol.SetReferrerCodeReq Read(com.weldanix.corgi.protocol.SetReferrerCodeReq message, ProtoBuf.ProtoReader protoReader) {
        {
            int token;
            while ((token = protoReader.ReadFieldHeader()) > 0) {
                switch (token) {
                    default:
                        if (message == null) {
                            message = new com.weldanix.corgi.protocol.SetReferrerCodeReq();
                            ProtoReader.NoteObject(message, protoReader);
                        }
                        protoReader.SkipField();
                        
                        break;
                    case 1:
                        if (message == null) {
                            message = new com.weldanix.corgi.protocol.SetReferrerCodeReq();
                            ProtoReader.NoteObject(message, protoReader);
                        }
                        message.callback = protoReader.ReadInt32();
                        
                        continue;
                    case 2:
                        if (message == null) {
                            message = new com.weldanix.corgi.protocol.SetReferrerCodeReq();
                            ProtoReader.NoteObject(message, protoReader);
                        }
                        com.weldanix.corgi.protocol.SetReferrerCodeReq target = message;
                        // ReadString consumes the length prefix and the text that follows it.
                        string text = protoReader.ReadString();
                        // The property is assigned only for a non-null string, so otherwise a
                        // reused instance keeps its earlier referralCode.
                        if (text != null) {
                            target.referralCode = text;
                        }
                        
                        continue;
                }
            }
        }
        if (message == null) {
            message = new com.weldanix.corgi.protocol.SetReferrerCodeReq();
            ProtoReader.NoteObject(message, protoReader);
        }
        return message;
    }
    /// <summary>
    /// Writes SetReferrerCodeRes: callback at field 1, result at field 2 and, only when present,
    /// one Friend as a length-delimited sub-message at field 3.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.SetReferrerCodeRes message, ProtoBuf.ProtoWriter protoWriter) {
        if (message.GetType() != typeof (com.weldanix.corgi.protocol.SetReferrerCodeRes)) TypeModel.ThrowUnexpectedSubtype(typeof (com.weldanix.corgi.protocol.SetReferrerCodeRes), message.GetType());
        {
            int number;
            if ((number = message.callback) != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, protoWriter);
                ProtoBuf.ProtoWriter.WriteInt32(number, protoWriter);
            }
        }
        {
            int number;
            if ((number = message.result) != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, protoWriter);
                ProtoBuf.ProtoWriter.WriteInt32(number, protoWriter);
            }
        }
        {
            com.weldanix.corgi.protocol.Friend friend = message.friend;
            // A null friend writes nothing, which matches the null default declared on
            // SetReferrerCodeRes.friend.
            if (friend != null) {
                // This is a single optional entry rather than a list, so there is one header and
                // one StartSubItem/EndSubItem pair.
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, protoWriter);
                ProtoBuf.SubItemToken subItemToken = ProtoBuf.ProtoWriter.StartSubItem(friend, protoWriter);
                Write(friend, protoWriter);
                ProtoBuf.ProtoWriter.EndSubItem(subItemToken, protoWriter);
            }
        }
    }
}
