/*
 * Converts follower-management and quest-flag protocol messages to and from the protobuf wire
 * format, using protobuf-net's ProtoWriter and ProtoReader; C# overload resolution on the message
 * type picks the right Write or Read. Every Write first requires the exact runtime type. It then
 * emits fields in ascending field-number order and skips integers equal to zero and lists that are
 * null. Every Read loops over field headers until the reader signals the end of the current
 * message or sub-item. It assigns known fields, skips unknown ones and accepts fields in any
 * order. Repeated values are read by looping while the next header repeats the same field number,
 * and nested messages depend on StartSubItem and EndSubItem being called in matching pairs around
 * the inner Read or Write.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class MyProtobufSerializer : TypeModel
{
    /// <summary>
    /// Merges wire fields into the given instance, or into a new one when instance is null. A
    /// caller passing an existing object keeps any field values that the payload does not carry.
    /// </summary>
    private static com.weldanix.corgi.protocol.UpdateQuestNewFlagRes Read(com.weldanix.corgi.protocol.UpdateQuestNewFlagRes instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        // ReadFieldHeader returns 0 at the end of the message, or at the end of the enclosing
        // sub-item when this is nested, and that ends the loop. For an empty payload the body
        // never runs.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        // The object is created only on the first field, so a supplied instance is
                        // reused rather than replaced. NoteObject registers a new object with the
                        // reader immediately after construction, before any field value is
                        // assigned.
                        if (instance == null)
                        {
                            instance = new com.weldanix.corgi.protocol.UpdateQuestNewFlagRes();
                            ProtoReader.NoteObject(instance, source);
                        }
                        // If field 1 appears twice, the later value overwrites the earlier one, so
                        // the last occurrence wins. On the wire this field starts with header byte
                        // 0x08, which is field 1 shifted left three bits, OR wire type 0 (varint).
                        instance.result = source.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            instance = new com.weldanix.corgi.protocol.UpdateQuestNewFlagRes();
                            ProtoReader.NoteObject(instance, source);
                        }
                        // Field 2 arrives with header byte 0x10, so a callback of 5 read here
                        // comes from the bytes 0x10 0x05.
                        instance.callback = source.ReadInt32();
                        break;
                    }
                // SkipField consumes an unrecognised field according to its wire type, so payloads
                // with extra fields still parse. The instance is still created, so the method
                // never returns null because of unknown content.
                default:
                    {
                        if (instance == null)
                        {
                            instance = new com.weldanix.corgi.protocol.UpdateQuestNewFlagRes();
                            ProtoReader.NoteObject(instance, source);
                        }
						source.SkipField();
                        break; 
                    }
            }
        }
        // Handles the empty payload, where the loop body never ran, so the caller still gets a
        // non-null object with default field values.
        if (instance == null)
        {
            instance = new com.weldanix.corgi.protocol.UpdateQuestNewFlagRes();
			ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Serializes the single callback field of AddFollowerSlotReq.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.AddFollowerSlotReq obj, ProtoBuf.ProtoWriter dest)
    {
		// An instance of a subclass raises through ThrowUnexpectedSubtype rather than being
		// written as this message. A null obj already fails at the GetType call with a
		// NullReferenceException.
		if(obj.GetType() != typeof(com.weldanix.corgi.protocol.AddFollowerSlotReq))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.AddFollowerSlotReq), obj.GetType());
        // callback,premitive?True
			{
    	int _val = obj.callback;
    	// Zero is treated as the default and produces no bytes, so a message whose callback is 0
    	// serializes to an empty payload. Callback 5 becomes 0x08 0x05. Callback -1 becomes 0x08
    	// followed by ten bytes, because a negative int32 written as a plain varint is
    	// sign-extended to 64 bits.
    	if(_val != default(int))
    	{
    		ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    		ProtoWriter.WriteInt32(_val, dest);
    	}
    }

    }

    /// <summary>
    /// Accepts only field 1 as known; any other field number goes to SkipField.
    /// </summary>
    private static com.weldanix.corgi.protocol.AddFollowerSlotReq Read(com.weldanix.corgi.protocol.AddFollowerSlotReq instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            instance = new com.weldanix.corgi.protocol.AddFollowerSlotReq();
                            ProtoReader.NoteObject(instance, source);
                        }
                        // Values beyond field 1's header are read as a plain varint into an int,
                        // matching the Variant wire type used by the Write above.
                        instance.callback = source.ReadInt32();
                        break;
                    }
                default:
                    {
                        if (instance == null)
                        {
                            instance = new com.weldanix.corgi.protocol.AddFollowerSlotReq();
                            ProtoReader.NoteObject(instance, source);
                        }
						source.SkipField();
                        break; 
                    }
            }
        }
        if (instance == null)
        {
            instance = new com.weldanix.corgi.protocol.AddFollowerSlotReq();
			ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes result as field 1 and then callback as field 2, each only when non-zero. A response
    /// with both values at 0 therefore serializes to zero bytes.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.AddFollowerSlotRes obj, ProtoBuf.ProtoWriter dest)
    {
		if(obj.GetType() != typeof(com.weldanix.corgi.protocol.AddFollowerSlotRes))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.AddFollowerSlotRes), obj.GetType());
        // result,premitive?True
			{
    	int _val = obj.result;
    	// Result 2 with callback 7 encodes as 0x08 0x02 0x10 0x07, which is four bytes in
    	// field-number order.
    	if(_val != default(int))
    	{
    		ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    		ProtoWriter.WriteInt32(_val, dest);
    	}
    }

        // callback,premitive?True
			{
    	int _val = obj.callback;
    	// Each int block is independent, so a zero result followed by a non-zero callback writes
    	// only the field-2 bytes, with no placeholder for field 1.
    	if(_val != default(int))
    	{
    		ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
    		ProtoWriter.WriteInt32(_val, dest);
    	}
    }

    }

    /// <summary>
    /// Reads the two-field response. Because the switch dispatches on field number, a payload
    /// carrying field 2 before field 1 fills the object the same way.
    /// </summary>
    private static com.weldanix.corgi.protocol.AddFollowerSlotRes Read(com.weldanix.corgi.protocol.AddFollowerSlotRes instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            instance = new com.weldanix.corgi.protocol.AddFollowerSlotRes();
                            ProtoReader.NoteObject(instance, source);
                        }
                        instance.result = source.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            instance = new com.weldanix.corgi.protocol.AddFollowerSlotRes();
                            ProtoReader.NoteObject(instance, source);
                        }
                        instance.callback = source.ReadInt32();
                        break;
                    }
                default:
                    {
                        if (instance == null)
                        {
                            instance = new com.weldanix.corgi.protocol.AddFollowerSlotRes();
                            ProtoReader.NoteObject(instance, source);
                        }
						source.SkipField();
                        break; 
                    }
            }
        }
        if (instance == null)
        {
            instance = new com.weldanix.corgi.protocol.AddFollowerSlotRes();
			ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes callback as field 1 and followerAccountID as field 2, omitting either one when it is
    /// 0.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.RemoveFollowerReq obj, ProtoBuf.ProtoWriter dest)
    {
		if(obj.GetType() != typeof(com.weldanix.corgi.protocol.RemoveFollowerReq))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.RemoveFollowerReq), obj.GetType());
        // callback,premitive?True
			{
    	int _val = obj.callback;
    	if(_val != default(int))
    	{
    		ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    		ProtoWriter.WriteInt32(_val, dest);
    	}
    }

        // followerAccountID,premitive?True
			{
    	int _val = obj.followerAccountID;
    	// Worked example: callback 3 with followerAccountID 300 gives 0x08 0x03 0x10 0xAC 0x02.
    	// That is because 300 needs two varint bytes: the low seven bits 0x2C carry the
    	// continuation bit to make 0xAC, then the remaining value 2 follows.
    	if(_val != default(int))
    	{
    		ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
    		ProtoWriter.WriteInt32(_val, dest);
    	}
    }

    }

    /// <summary>
    /// Reverses the Write above; a followerAccountID left out on the wire because it was 0 stays at
    /// whatever value the instance already holds.
    /// </summary>
    private static com.weldanix.corgi.protocol.RemoveFollowerReq Read(com.weldanix.corgi.protocol.RemoveFollowerReq instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            instance = new com.weldanix.corgi.protocol.RemoveFollowerReq();
                            ProtoReader.NoteObject(instance, source);
                        }
                        instance.callback = source.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            instance = new com.weldanix.corgi.protocol.RemoveFollowerReq();
                            ProtoReader.NoteObject(instance, source);
                        }
                        // Field 2 is decoded as a plain varint, so the two bytes 0xAC 0x02 read
                        // back as 300.
                        instance.followerAccountID = source.ReadInt32();
                        break;
                    }
                default:
                    {
                        if (instance == null)
                        {
                            instance = new com.weldanix.corgi.protocol.RemoveFollowerReq();
                            ProtoReader.NoteObject(instance, source);
                        }
						source.SkipField();
                        break; 
                    }
            }
        }
        if (instance == null)
        {
            instance = new com.weldanix.corgi.protocol.RemoveFollowerReq();
			ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Same two-field layout as the other responses: result as field 1, then callback as field 2,
    /// each skipped when zero.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.RemoveFollowerRes obj, ProtoBuf.ProtoWriter dest)
    {
		if(obj.GetType() != typeof(com.weldanix.corgi.protocol.RemoveFollowerRes))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.RemoveFollowerRes), obj.GetType());
        // result,premitive?True
			{
    	int _val = obj.result;
    	if(_val != default(int))
    	{
    		ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    		ProtoWriter.WriteInt32(_val, dest);
    	}
    }

        // callback,premitive?True
			{
    	int _val = obj.callback;
    	if(_val != default(int))
    	{
    		ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
    		ProtoWriter.WriteInt32(_val, dest);
    	}
    }

    }

    /// <summary>
    /// Reads the remove-follower response. Unknown fields are skipped and duplicate scalar fields
    /// keep their last value.
    /// </summary>
    private static com.weldanix.corgi.protocol.RemoveFollowerRes Read(com.weldanix.corgi.protocol.RemoveFollowerRes instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            instance = new com.weldanix.corgi.protocol.RemoveFollowerRes();
                            ProtoReader.NoteObject(instance, source);
                        }
                        instance.result = source.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            instance = new com.weldanix.corgi.protocol.RemoveFollowerRes();
                            ProtoReader.NoteObject(instance, source);
                        }
                        instance.callback = source.ReadInt32();
                        break;
                    }
                default:
                    {
                        if (instance == null)
                        {
                            instance = new com.weldanix.corgi.protocol.RemoveFollowerRes();
                            ProtoReader.NoteObject(instance, source);
                        }
						source.SkipField();
                        break; 
                    }
            }
        }
        if (instance == null)
        {
            instance = new com.weldanix.corgi.protocol.RemoveFollowerRes();
			ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes three int fields in order: callback (1), type (2) and followerAccountID (3). Each is
    /// skipped independently when zero.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.AddFollowerMoodReq obj, ProtoBuf.ProtoWriter dest)
    {
		if(obj.GetType() != typeof(com.weldanix.corgi.protocol.AddFollowerMoodReq))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.AddFollowerMoodReq), obj.GetType());
        // callback,premitive?True
			{
    	int _val = obj.callback;
    	if(_val != default(int))
    	{
    		ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    		ProtoWriter.WriteInt32(_val, dest);
    	}
    }

        // type,premitive?True
			{
    	int _val = obj.type;
    	// A type value of 0 is never written, so on the reading side it cannot be told apart from
    	// a type that was not sent.
    	if(_val != default(int))
    	{
    		ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
    		ProtoWriter.WriteInt32(_val, dest);
    	}
    }

        // followerAccountID,premitive?True
			{
    	int _val = obj.followerAccountID;
    	// Field 3 uses header byte 0x18, so followerAccountID 1 becomes 0x18 0x01.
    	if(_val != default(int))
    	{
    		ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
    		ProtoWriter.WriteInt32(_val, dest);
    	}
    }

    }

    /// <summary>
    /// Decodes the three AddFollowerMoodReq fields in whatever order they arrive. A header for
    /// field 4 or higher falls through to SkipField.
    /// </summary>
    private static com.weldanix.corgi.protocol.AddFollowerMoodReq Read(com.weldanix.corgi.protocol.AddFollowerMoodReq instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            instance = new com.weldanix.corgi.protocol.AddFollowerMoodReq();
                            ProtoReader.NoteObject(instance, source);
                        }
                        instance.callback = source.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            instance = new com.weldanix.corgi.protocol.AddFollowerMoodReq();
                            ProtoReader.NoteObject(instance, source);
                        }
                        instance.type = source.ReadInt32();
                        break;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            instance = new com.weldanix.corgi.protocol.AddFollowerMoodReq();
                            ProtoReader.NoteObject(instance, source);
                        }
                        instance.followerAccountID = source.ReadInt32();
                        break;
                    }
                default:
                    {
                        if (instance == null)
                        {
                            instance = new com.weldanix.corgi.protocol.AddFollowerMoodReq();
                            ProtoReader.NoteObject(instance, source);
                        }
						source.SkipField();
                        break; 
                    }
            }
        }
        if (instance == null)
        {
            instance = new com.weldanix.corgi.protocol.AddFollowerMoodReq();
			ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes the mood response with result as field 1 and callback as field 2.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.AddFollowerMoodRes obj, ProtoBuf.ProtoWriter dest)
    {
		if(obj.GetType() != typeof(com.weldanix.corgi.protocol.AddFollowerMoodRes))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.AddFollowerMoodRes), obj.GetType());
        // result,premitive?True
			{
    	int _val = obj.result;
    	if(_val != default(int))
    	{
    		ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    		ProtoWriter.WriteInt32(_val, dest);
    	}
    }

        // callback,premitive?True
			{
    	int _val = obj.callback;
    	if(_val != default(int))
    	{
    		ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
    		ProtoWriter.WriteInt32(_val, dest);
    	}
    }

    }

    /// <summary>
    /// Reads the mood response; if the payload is empty, the object is created after the loop with
    /// default values.
    /// </summary>
    private static com.weldanix.corgi.protocol.AddFollowerMoodRes Read(com.weldanix.corgi.protocol.AddFollowerMoodRes instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            instance = new com.weldanix.corgi.protocol.AddFollowerMoodRes();
                            ProtoReader.NoteObject(instance, source);
                        }
                        instance.result = source.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            instance = new com.weldanix.corgi.protocol.AddFollowerMoodRes();
                            ProtoReader.NoteObject(instance, source);
                        }
                        instance.callback = source.ReadInt32();
                        break;
                    }
                default:
                    {
                        if (instance == null)
                        {
                            instance = new com.weldanix.corgi.protocol.AddFollowerMoodRes();
                            ProtoReader.NoteObject(instance, source);
                        }
						source.SkipField();
                        break; 
                    }
            }
        }
        if (instance == null)
        {
            instance = new com.weldanix.corgi.protocol.AddFollowerMoodRes();
			ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes only callback. A QueryFollowerWorkListReq with callback 0 therefore produces an empty
    /// payload, which still reads back as a valid object.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.QueryFollowerWorkListReq obj, ProtoBuf.ProtoWriter dest)
    {
		if(obj.GetType() != typeof(com.weldanix.corgi.protocol.QueryFollowerWorkListReq))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.QueryFollowerWorkListReq), obj.GetType());
        // callback,premitive?True
			{
    	int _val = obj.callback;
    	if(_val != default(int))
    	{
    		ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    		ProtoWriter.WriteInt32(_val, dest);
    	}
    }

    }

    /// <summary>
    /// Reads the single callback field and skips everything else.
    /// </summary>
    private static com.weldanix.corgi.protocol.QueryFollowerWorkListReq Read(com.weldanix.corgi.protocol.QueryFollowerWorkListReq instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            instance = new com.weldanix.corgi.protocol.QueryFollowerWorkListReq();
                            ProtoReader.NoteObject(instance, source);
                        }
                        instance.callback = source.ReadInt32();
                        break;
                    }
                default:
                    {
                        if (instance == null)
                        {
                            instance = new com.weldanix.corgi.protocol.QueryFollowerWorkListReq();
                            ProtoReader.NoteObject(instance, source);
                        }
						source.SkipField();
                        break; 
                    }
            }
        }
        if (instance == null)
        {
            instance = new com.weldanix.corgi.protocol.QueryFollowerWorkListReq();
			ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes the scalar result and callback fields, then one length-delimited entry for each
    /// FollowerWorkInfo in the list.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.QueryFollowerWorkListRes obj, ProtoBuf.ProtoWriter dest)
    {
		if(obj.GetType() != typeof(com.weldanix.corgi.protocol.QueryFollowerWorkListRes))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.QueryFollowerWorkListRes), obj.GetType());
        // result,premitive?True
			{
    	int _val = obj.result;
    	if(_val != default(int))
    	{
    		ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    		ProtoWriter.WriteInt32(_val, dest);
    	}
    }

        // callback,premitive?True
			{
    	int _val = obj.callback;
    	if(_val != default(int))
    	{
    		ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
    		ProtoWriter.WriteInt32(_val, dest);
    	}
    }

        // followerWorkInfo,premitive?False
			{
    	System.Collections.Generic.List<com.weldanix.corgi.protocol.FollowerWorkInfo> _val = obj.followerWorkInfo;
    	// A null list and an empty list both write nothing for field 3, so the reader cannot
    	// distinguish them.
    	if(_val != null)
    	{
    		foreach (com.weldanix.corgi.protocol.FollowerWorkInfo i in _val)
    		{
    			// Every element gets its own header byte 0x1A, which is field 3 with wire type 2
    			// (length-delimited); the list is not packed.
    			ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
    			// StartSubItem and EndSubItem bracket the nested Write so the writer can emit the
    			// length prefix that covers the element's bytes. The token from StartSubItem must
    			// be passed to the matching EndSubItem before any other sub-item on this writer is
    			// closed.
    			SubItemToken token = ProtoWriter.StartSubItem(i, dest);
    			// Overload resolution sends the element to the FollowerWorkInfo Write, which
    			// writes that element's own fields inside the sub-item.
    			Write(i, dest);
    			ProtoWriter.EndSubItem(token, dest);
    		}
    	}
    }

    }

    /// <summary>
    /// Reads result, callback and any number of FollowerWorkInfo entries from field 3.
    /// </summary>
    private static com.weldanix.corgi.protocol.QueryFollowerWorkListRes Read(com.weldanix.corgi.protocol.QueryFollowerWorkListRes instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            instance = new com.weldanix.corgi.protocol.QueryFollowerWorkListRes();
                            ProtoReader.NoteObject(instance, source);
                        }
                        instance.result = source.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            instance = new com.weldanix.corgi.protocol.QueryFollowerWorkListRes();
                            ProtoReader.NoteObject(instance, source);
                        }
                        instance.callback = source.ReadInt32();
                        break;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            instance = new com.weldanix.corgi.protocol.QueryFollowerWorkListRes();
                            ProtoReader.NoteObject(instance, source);
                        }
                        System.Collections.Generic.List<com.weldanix.corgi.protocol.FollowerWorkInfo> list = instance.followerWorkInfo;
						if(list == null) list = new System.Collections.Generic.List<com.weldanix.corgi.protocol.FollowerWorkInfo>();
						// The current field number, 3, is saved so the loop below can test whether
						// the next header repeats it.
						int fieldNumber_local = source.FieldNumber;
						// This is a do-while because the outer loop has already consumed the first
						// element's header. TryReadFieldHeader then consumes the next header only
						// if it is field 3 again, and otherwise leaves it for the outer switch.
						// For example, headers 3, 3, 1 give two elements here, and field 1 is then
						// handled by case 1.
						do {
						    System.Collections.Generic.List<com.weldanix.corgi.protocol.FollowerWorkInfo> typed_list = list;
						    // StartSubItem limits the reader to the element's length prefix. The
						    // nested Read's header loop therefore stops at the element's end
						    // instead of running into the parent's fields, and EndSubItem restores
						    // the parent's bounds.
						    SubItemToken token = ProtoReader.StartSubItem(source);
						    // Passing null makes the nested Read construct a fresh
						    // FollowerWorkInfo for every element rather than merging into an
						    // earlier one.
						    com.weldanix.corgi.protocol.FollowerWorkInfo serviceSub = Read((com.weldanix.corgi.protocol.FollowerWorkInfo)null, source);
						    ProtoReader.EndSubItem(token, source);
						    typed_list.Add(serviceSub);
						} while(source.TryReadFieldHeader(fieldNumber_local));
                        break;
                    }
                default:
                    {
                        if (instance == null)
                        {
                            instance = new com.weldanix.corgi.protocol.QueryFollowerWorkListRes();
                            ProtoReader.NoteObject(instance, source);
                        }
						source.SkipField();
                        break; 
                    }
            }
        }
        if (instance == null)
        {
            instance = new com.weldanix.corgi.protocol.QueryFollowerWorkListRes();
			ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes callback, workID, a 64-bit timeDuration and a repeated list of follower IDs as fields
    /// 1 to 4.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.StartFollowerWorkReq obj, ProtoBuf.ProtoWriter dest)
    {
		if(obj.GetType() != typeof(com.weldanix.corgi.protocol.StartFollowerWorkReq))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.StartFollowerWorkReq), obj.GetType());
        // callback,premitive?True
			{
    	int _val = obj.callback;
    	if(_val != default(int))
    	{
    		ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    		ProtoWriter.WriteInt32(_val, dest);
    	}
    }

        // workID,premitive?True
			{
    	int _val = obj.workID;
    	if(_val != default(int))
    	{
    		ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
    		ProtoWriter.WriteInt32(_val, dest);
    	}
    }

        // timeDuration,premitive?True
			{
    	long _val = obj.timeDuration;
    	// timeDuration uses zigzag encoding (SignedVariant), which maps 0 to 0, -1 to 1, 1 to 2
    	// and -2 to 3. A small negative duration therefore takes one byte instead of ten.
    	if(_val != default(long))
    	{
    		// The header still carries wire type 0 on the wire, so field 3 is 0x18. A timeDuration
    		// of -1 is written as 0x18 0x01, and 1 as 0x18 0x02.
    		ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.SignedVariant, dest);
    		ProtoWriter.WriteInt64(_val, dest);
    	}
    }

        // followerAccountID,premitive?True
			{
    	System.Collections.Generic.List<int> _val = obj.followerAccountID;
    	// IDs are written unpacked, with a separate field-4 header 0x20 before each value. The
    	// list [7, 9] becomes 0x20 0x07 0x20 0x09, and a null or empty list writes nothing.
    	if(_val != null)
    	{
    		foreach (int i in _val)
    		{
    		    ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
    		    ProtoWriter.WriteInt32(i, dest);
    		}
    	}
    }

    }

    /// <summary>
    /// Reads the work-start request. It accepts both packed and unpacked forms of the follower ID
    /// list and decodes timeDuration as zigzag.
    /// </summary>
    private static com.weldanix.corgi.protocol.StartFollowerWorkReq Read(com.weldanix.corgi.protocol.StartFollowerWorkReq instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            instance = new com.weldanix.corgi.protocol.StartFollowerWorkReq();
                            ProtoReader.NoteObject(instance, source);
                        }
                        instance.callback = source.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            instance = new com.weldanix.corgi.protocol.StartFollowerWorkReq();
                            ProtoReader.NoteObject(instance, source);
                        }
                        instance.workID = source.ReadInt32();
                        break;
                    }
                case 3:
                    {
                        if (instance == null)
                        {
                            instance = new com.weldanix.corgi.protocol.StartFollowerWorkReq();
                            ProtoReader.NoteObject(instance, source);
                        }
                        // Hint switches decoding from plain varint to zigzag so the value matches
                        // what Write produced. Without it, a sent -1 (wire value 1) would read
                        // back as 1.
                        source.Hint(ProtoBuf.WireType.SignedVariant);
                        instance.timeDuration = source.ReadInt64();
                        break;
                    }
                case 4:
                    {
                        if (instance == null)
                        {
                            instance = new com.weldanix.corgi.protocol.StartFollowerWorkReq();
                            ProtoReader.NoteObject(instance, source);
                        }
                        System.Collections.Generic.List<int> list = instance.followerAccountID;
						if(list == null) list = new System.Collections.Generic.List<int>();
						// A length-delimited field 4 holds a packed run of varints, read until
						// HasSubValue reports no bytes left in the sub-item. For example, 0x22
						// 0x02 0x07 0x09 yields 7 and then 9.
						if(source.WireType == ProtoBuf.WireType.String)
						{
						    SubItemToken token = ProtoReader.StartSubItem(source);
						    while(ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) 
						        list.Add(source.ReadInt32());
						    ProtoReader.EndSubItem(token, source);
						}
						else
						{
						    // In the unpacked form, each ID has its own field-4 header. The loop
						    // keeps adding values while the next header is field 4 again, and
						    // hands any other header back to the outer switch.
						    int fieldNumber_local = source.FieldNumber;
						    do list.Add(source.ReadInt32()); 
						    while(source.TryReadFieldHeader(fieldNumber_local));
						}
                        break;
                    }
                default:
                    {
                        if (instance == null)
                        {
                            instance = new com.weldanix.corgi.protocol.StartFollowerWorkReq();
                            ProtoReader.NoteObject(instance, source);
                        }
						source.SkipField();
                        break; 
                    }
            }
        }
        if (instance == null)
        {
            instance = new com.weldanix.corgi.protocol.StartFollowerWorkReq();
			ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }

    /// <summary>
    /// Writes the work-start response as result then callback, each omitted when it is 0.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.StartFollowerWorkRes obj, ProtoBuf.ProtoWriter dest)
    {
		if(obj.GetType() != typeof(com.weldanix.corgi.protocol.StartFollowerWorkRes))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.StartFollowerWorkRes), obj.GetType());
        // result,premitive?True
			{
    	int _val = obj.result;
    	if(_val != default(int))
    	{
    		ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
    		ProtoWriter.WriteInt32(_val, dest);
    	}
    }

        // callback,premitive?True
			{
    	int _val = obj.callback;
    	if(_val != default(int))
    	{
    		ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
    		ProtoWriter.WriteInt32(_val, dest);
    	}
    }

    }

    /// <summary>
    /// Reads the work-start response. Result and callback may arrive in either order, and unknown
    /// fields are skipped with SkipField.
    /// </summary>
    private static com.weldanix.corgi.protocol.StartFollowerWorkRes Read(com.weldanix.corgi.protocol.StartFollowerWorkRes instance, ProtoBuf.ProtoReader source)
    {
        int fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        if (instance == null)
                        {
                            instance = new com.weldanix.corgi.protocol.StartFollowerWorkRes();
                            ProtoReader.NoteObject(instance, source);
                        }
                        instance.result = source.ReadInt32();
                        break;
                    }
                case 2:
                    {
                        if (instance == null)
                        {
                            instance = new com.weldanix.corgi.protocol.StartFollowerWorkRes();
                            ProtoReader.NoteObject(instance, source);
                        }
                        instance.callback = source.ReadInt32();
                        break;
                    }
                default:
                    {
                        if (instance == null)
                        {
                            instance = new com.weldanix.corgi.protocol.StartFollowerWorkRes();
                            ProtoReader.NoteObject(instance, source);
                        }
						source.SkipField();
                        break; 
                    }
            }
        }
        // Ensures the caller always receives an object, even for a zero-length payload or when a
        // null instance was passed and no field appeared.
        if (instance == null)
        {
            instance = new com.weldanix.corgi.protocol.StartFollowerWorkRes();
			ProtoReader.NoteObject(instance, source);
        }
        return instance;
    }
}
