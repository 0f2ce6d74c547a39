/*
 * Serializes and deserializes the follower-work request and response messages for a protobuf-net
 * TypeModel. It does this through hand-written Write and Read overloads, one per message class.
 * Each Write checks that the object is exactly the declared class, then writes every non-default
 * field as a numbered varint, and writes the one nested message as a length-delimited sub-item.
 * Each Read loops over field headers until the reader returns zero. It creates the target object
 * on the first header, registers it with NoteObject, assigns the field matched by number and skips
 * unknown numbers. Overloads are chosen by static type, so the nested FollowerWorkInfo goes
 * through its own Write and Read overloads, called from the EndFollowerWorkRes pair.
 */
using System;
using System.Reflection.Emit;

using ProtoBuf;
using ProtoBuf.Meta;
		public sealed partial class MyProtobufSerializer : global::ProtoBuf.Meta.TypeModel
	{
		
		/// <summary>
		/// Writes callback, workID, accelerated and income as fields 1 to 4, in that order. These
		/// field numbers must match the Read overload below, or values land in the wrong member
		/// after a round trip.
		/// </summary>
		private static void Write(global::com.weldanix.corgi.protocol.EndFollowerWorkReq obj, ProtoWriter dest)
		{
			// Takes the runtime type by first casting to object, so a null obj throws here instead
			// of being written as an empty message.
			Type type = ((object)obj).GetType();
			// A derived-class instance is rejected through ThrowUnexpectedSubtype, because this
			// method knows only the fields declared on this exact class.
			if (type != typeof(global::com.weldanix.corgi.protocol.EndFollowerWorkReq)) ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.EndFollowerWorkReq), type);
			global::com.weldanix.corgi.protocol.EndFollowerWorkReq typed_a = obj;
    {
    global::System.Int32 val = typed_a.callback;
    // Zero is never written, and a missing field reads back as the member's default, so leaving it
    // out does not change the decoded value. For example, callback = 0 produces no bytes, while
    // callback = 5 produces 0x08 0x05.
    if (val != default(global::System.Int32))
    {
        // The header byte is (field << 3) | wire type, so field 1 with Variant encodes as 0x08.
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        // WriteInt32 uses plain varint encoding. A negative value is sign-extended to ten bytes,
        // so negative values cost more space but still round-trip.
        ProtoWriter.WriteInt32(val, dest);
    }
    }

    {
    global::System.Int32 val = typed_a.workID;
    if (val != default(global::System.Int32))
    {
        // Worked example: workID = 300 becomes header 0x10 followed by the varint 0xAC 0x02, three
        // bytes in all.
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
    }
    }

    {
    global::System.Boolean val = typed_a.accelerated;
    // For a bool the default is false, so only true is written, as header 0x18 followed by 0x01.
    if (val != default(global::System.Boolean))
    {
        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteBoolean(val, dest);
    }
    }

    {
    global::System.Int32 val = typed_a.income;
    if (val != default(global::System.Int32))
    {
        // income is field 4, so its header byte is (4 << 3) | 0 = 0x20.
        ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
    }
    }
		}
		/// <summary>
		/// If an instance is passed in, wire values are merged over its current fields. If it is
		/// null, the object is created on the first field header, so callers can pass null to get a
		/// fresh message.
		/// </summary>
		private static global::com.weldanix.corgi.protocol.EndFollowerWorkReq Read(global::com.weldanix.corgi.protocol.EndFollowerWorkReq instance, ProtoReader source)
		{
			int field;
			// ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item, and
			// that stops the loop. It reads only the header, so each case must consume its value
			// to leave the next call on a header.
			while ((field = source.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					// Every case repeats the same creation guard because any field may arrive
					// first. NoteObject registers the new object with the reader's object
					// bookkeeping before any member is set.
					case 1: {if (instance==null) {global::com.weldanix.corgi.protocol.EndFollowerWorkReq newInstance = new global::com.weldanix.corgi.protocol.EndFollowerWorkReq(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
					// If field 1 occurs more than once, the later assignment wins, which matches
					// protobuf's last-value rule for scalars.
					instance.callback = source.ReadInt32(); break;}
					case 2: {if (instance==null) {global::com.weldanix.corgi.protocol.EndFollowerWorkReq newInstance = new global::com.weldanix.corgi.protocol.EndFollowerWorkReq(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
					instance.workID = source.ReadInt32(); break;}
					case 3: {if (instance==null) {global::com.weldanix.corgi.protocol.EndFollowerWorkReq newInstance = new global::com.weldanix.corgi.protocol.EndFollowerWorkReq(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
					instance.accelerated = source.ReadBoolean(); break;}
					case 4: {if (instance==null) {global::com.weldanix.corgi.protocol.EndFollowerWorkReq newInstance = new global::com.weldanix.corgi.protocol.EndFollowerWorkReq(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
					instance.income = source.ReadInt32(); break;}

					// Unknown field numbers are passed over with SkipField so the reader stays
					// aligned on the next header. The object is still created, so a message made
					// only of unknown fields still returns an instance.
					default:{if (instance==null) {global::com.weldanix.corgi.protocol.EndFollowerWorkReq newInstance = new global::com.weldanix.corgi.protocol.EndFollowerWorkReq(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
					source.SkipField(); break;}
				}
			}
			// An empty message yields no headers at all. This final guard returns a new object
			// with every member at its default instead of null.
			if (instance==null) {global::com.weldanix.corgi.protocol.EndFollowerWorkReq newInstance = new global::com.weldanix.corgi.protocol.EndFollowerWorkReq(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
			return instance;
		}
		
		/// <summary>
		/// Writes result and callback first, then the two income values, then followerWorkInfo as
		/// field 5.
		/// </summary>
		private static void Write(global::com.weldanix.corgi.protocol.EndFollowerWorkRes obj, ProtoWriter dest)
		{
			Type type = ((object)obj).GetType();
			if (type != typeof(global::com.weldanix.corgi.protocol.EndFollowerWorkRes)) ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.EndFollowerWorkRes), type);
			global::com.weldanix.corgi.protocol.EndFollowerWorkRes typed_a = obj;
    {
    // Unlike the requests, responses put result in field 1 and callback in field 2. Keep these
    // numbers distinct from the request layouts when adding fields.
    global::System.Int32 val = typed_a.result;
    if (val != default(global::System.Int32))
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
    }
    }

    {
    global::System.Int32 val = typed_a.callback;
    if (val != default(global::System.Int32))
    {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
    }
    }

    {
    // actualIncome and stolenIncome are fields 3 and 4, written the same way as the ints above;
    // zero values are omitted.
    global::System.Int32 val = typed_a.actualIncome;
    if (val != default(global::System.Int32))
    {
        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
    }
    }

    {
    global::System.Int32 val = typed_a.stolenIncome;
    if (val != default(global::System.Int32))
    {
        ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
    }
    }

    {
        // A null followerWorkInfo writes nothing, and on reading the member keeps whatever value
        // it already had.
        global::com.weldanix.corgi.protocol.FollowerWorkInfo val = typed_a.followerWorkInfo;
        if (val != null)
        {
            // Nested messages use WireType.String, the length-delimited type, so this header byte
            // is (5 << 3) | 2 = 0x2A.
            ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
            // StartSubItem opens the length-prefixed region and EndSubItem completes its length
            // once the nested bytes are written. The two calls must pair up around exactly one
            // nested Write.
            SubItemToken token = ProtoWriter.StartSubItem(val, dest);
			// Resolves to the FollowerWorkInfo overload rather than this method, because C# picks
			// the overload from the static type of val.
			Write(val, dest);
			ProtoWriter.EndSubItem(token, dest);
        }
    }
		}
		/// <summary>
		/// Uses the same header loop as the request readers, plus field 5, which is decoded as a
		/// nested message.
		/// </summary>
		private static global::com.weldanix.corgi.protocol.EndFollowerWorkRes Read(global::com.weldanix.corgi.protocol.EndFollowerWorkRes instance, ProtoReader source)
		{
			int field;
			while ((field = source.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1: {if (instance==null) {global::com.weldanix.corgi.protocol.EndFollowerWorkRes newInstance = new global::com.weldanix.corgi.protocol.EndFollowerWorkRes(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
					instance.result = source.ReadInt32(); break;}
					case 2: {if (instance==null) {global::com.weldanix.corgi.protocol.EndFollowerWorkRes newInstance = new global::com.weldanix.corgi.protocol.EndFollowerWorkRes(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
					instance.callback = source.ReadInt32(); break;}
					case 3: {if (instance==null) {global::com.weldanix.corgi.protocol.EndFollowerWorkRes newInstance = new global::com.weldanix.corgi.protocol.EndFollowerWorkRes(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
					instance.actualIncome = source.ReadInt32(); break;}
					case 4: {if (instance==null) {global::com.weldanix.corgi.protocol.EndFollowerWorkRes newInstance = new global::com.weldanix.corgi.protocol.EndFollowerWorkRes(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
					instance.stolenIncome = source.ReadInt32(); break;}
					case 5: {if (instance==null) {global::com.weldanix.corgi.protocol.EndFollowerWorkRes newInstance = new global::com.weldanix.corgi.protocol.EndFollowerWorkRes(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
					// The current nested object is handed down, so a repeated field 5 merges into
					// it instead of replacing it, following protobuf's rule for embedded messages.
					global::com.weldanix.corgi.protocol.FollowerWorkInfo subValue = instance.followerWorkInfo;
                    // StartSubItem reads the length prefix and limits the reader to it. The inner
                    // Read's loop then sees header 0 at the end of the nested bytes instead of
                    // running on into the outer fields.
                    SubItemToken token = ProtoReader.StartSubItem(source);
                    global::com.weldanix.corgi.protocol.FollowerWorkInfo readValue = Read(subValue, source);
                    // EndSubItem restores the outer limit. Without it, the outer loop would stay
                    // confined to the nested range.
                    ProtoReader.EndSubItem(token, source);
                    // Assigns only a non-null result, so an existing followerWorkInfo is never
                    // cleared to null by this step.
                    if (readValue != null)
                    {
                        instance.followerWorkInfo = readValue;
                    }
                    break;}

					default:{if (instance==null) {global::com.weldanix.corgi.protocol.EndFollowerWorkRes newInstance = new global::com.weldanix.corgi.protocol.EndFollowerWorkRes(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
					source.SkipField(); break;}
				}
			}
			// Same final guard: a response with no fields still comes back as an object with
			// result and callback at 0 and followerWorkInfo unset.
			if (instance==null) {global::com.weldanix.corgi.protocol.EndFollowerWorkRes newInstance = new global::com.weldanix.corgi.protocol.EndFollowerWorkRes(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
			return instance;
		}
		
		/// <summary>
		/// Writes four int fields: callback, workID, followerAccount and slotIndex as fields 1 to
		/// 4. RemoveFollowerAtWorkReq below uses the identical layout, so bytes from either decode
		/// cleanly as the other.
		/// </summary>
		private static void Write(global::com.weldanix.corgi.protocol.ComplementFollowerAtWorkReq obj, ProtoWriter dest)
		{
			Type type = ((object)obj).GetType();
			if (type != typeof(global::com.weldanix.corgi.protocol.ComplementFollowerAtWorkReq)) ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.ComplementFollowerAtWorkReq), type);
			global::com.weldanix.corgi.protocol.ComplementFollowerAtWorkReq typed_a = obj;
    {
    global::System.Int32 val = typed_a.callback;
    if (val != default(global::System.Int32))
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
    }
    }

    {
    global::System.Int32 val = typed_a.workID;
    if (val != default(global::System.Int32))
    {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
    }
    }

    {
    global::System.Int32 val = typed_a.followerAccount;
    if (val != default(global::System.Int32))
    {
        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
    }
    }

    {
    // A slotIndex of 0 is not written, so a slot of 0 and an unset slot look the same on the wire;
    // both read back as 0.
    global::System.Int32 val = typed_a.slotIndex;
    if (val != default(global::System.Int32))
    {
        ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
    }
    }
		}
		/// <summary>
		/// Reads the four fields by number. For instance, bytes 0x08 0x01 0x20 0x02 set callback to
		/// 1 and slotIndex to 2, leaving workID and followerAccount at 0.
		/// </summary>
		private static global::com.weldanix.corgi.protocol.ComplementFollowerAtWorkReq Read(global::com.weldanix.corgi.protocol.ComplementFollowerAtWorkReq instance, ProtoReader source)
		{
			int field;
			while ((field = source.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1: {if (instance==null) {global::com.weldanix.corgi.protocol.ComplementFollowerAtWorkReq newInstance = new global::com.weldanix.corgi.protocol.ComplementFollowerAtWorkReq(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
					instance.callback = source.ReadInt32(); break;}
					case 2: {if (instance==null) {global::com.weldanix.corgi.protocol.ComplementFollowerAtWorkReq newInstance = new global::com.weldanix.corgi.protocol.ComplementFollowerAtWorkReq(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
					instance.workID = source.ReadInt32(); break;}
					case 3: {if (instance==null) {global::com.weldanix.corgi.protocol.ComplementFollowerAtWorkReq newInstance = new global::com.weldanix.corgi.protocol.ComplementFollowerAtWorkReq(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
					instance.followerAccount = source.ReadInt32(); break;}
					case 4: {if (instance==null) {global::com.weldanix.corgi.protocol.ComplementFollowerAtWorkReq newInstance = new global::com.weldanix.corgi.protocol.ComplementFollowerAtWorkReq(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
					instance.slotIndex = source.ReadInt32(); break;}

					default:{if (instance==null) {global::com.weldanix.corgi.protocol.ComplementFollowerAtWorkReq newInstance = new global::com.weldanix.corgi.protocol.ComplementFollowerAtWorkReq(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
					source.SkipField(); break;}
				}
			}
			if (instance==null) {global::com.weldanix.corgi.protocol.ComplementFollowerAtWorkReq newInstance = new global::com.weldanix.corgi.protocol.ComplementFollowerAtWorkReq(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
			return instance;
		}
		
		/// <summary>
		/// This response carries only result and callback; when both are zero, the message is
		/// written as zero bytes.
		/// </summary>
		private static void Write(global::com.weldanix.corgi.protocol.ComplementFollowerAtWorkRes obj, ProtoWriter dest)
		{
			Type type = ((object)obj).GetType();
			if (type != typeof(global::com.weldanix.corgi.protocol.ComplementFollowerAtWorkRes)) ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.ComplementFollowerAtWorkRes), type);
			global::com.weldanix.corgi.protocol.ComplementFollowerAtWorkRes typed_a = obj;
    {
    global::System.Int32 val = typed_a.result;
    if (val != default(global::System.Int32))
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
    }
    }

    {
    global::System.Int32 val = typed_a.callback;
    if (val != default(global::System.Int32))
    {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
    }
    }
		}
		/// <summary>
		/// Zero-length input runs the loop zero times and returns through the final guard with
		/// result and callback both 0.
		/// </summary>
		private static global::com.weldanix.corgi.protocol.ComplementFollowerAtWorkRes Read(global::com.weldanix.corgi.protocol.ComplementFollowerAtWorkRes instance, ProtoReader source)
		{
			int field;
			while ((field = source.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1: {if (instance==null) {global::com.weldanix.corgi.protocol.ComplementFollowerAtWorkRes newInstance = new global::com.weldanix.corgi.protocol.ComplementFollowerAtWorkRes(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
					instance.result = source.ReadInt32(); break;}
					case 2: {if (instance==null) {global::com.weldanix.corgi.protocol.ComplementFollowerAtWorkRes newInstance = new global::com.weldanix.corgi.protocol.ComplementFollowerAtWorkRes(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
					instance.callback = source.ReadInt32(); break;}

					default:{if (instance==null) {global::com.weldanix.corgi.protocol.ComplementFollowerAtWorkRes newInstance = new global::com.weldanix.corgi.protocol.ComplementFollowerAtWorkRes(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
					source.SkipField(); break;}
				}
			}
			if (instance==null) {global::com.weldanix.corgi.protocol.ComplementFollowerAtWorkRes newInstance = new global::com.weldanix.corgi.protocol.ComplementFollowerAtWorkRes(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
			return instance;
		}
		
		/// <summary>
		/// Uses the same field numbers and types as ComplementFollowerAtWorkReq; only the class
		/// differs.
		/// </summary>
		private static void Write(global::com.weldanix.corgi.protocol.RemoveFollowerAtWorkReq obj, ProtoWriter dest)
		{
			Type type = ((object)obj).GetType();
			if (type != typeof(global::com.weldanix.corgi.protocol.RemoveFollowerAtWorkReq)) ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.RemoveFollowerAtWorkReq), type);
			global::com.weldanix.corgi.protocol.RemoveFollowerAtWorkReq typed_a = obj;
    {
    global::System.Int32 val = typed_a.callback;
    if (val != default(global::System.Int32))
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
    }
    }

    {
    global::System.Int32 val = typed_a.workID;
    if (val != default(global::System.Int32))
    {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
    }
    }

    {
    global::System.Int32 val = typed_a.followerAccount;
    if (val != default(global::System.Int32))
    {
        ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
    }
    }

    {
    global::System.Int32 val = typed_a.slotIndex;
    if (val != default(global::System.Int32))
    {
        ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
    }
    }
		}
		/// <summary>
		/// Decodes field for field like the ComplementFollowerAtWorkReq reader, and the header
		/// order on the wire does not matter.
		/// </summary>
		private static global::com.weldanix.corgi.protocol.RemoveFollowerAtWorkReq Read(global::com.weldanix.corgi.protocol.RemoveFollowerAtWorkReq instance, ProtoReader source)
		{
			int field;
			while ((field = source.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1: {if (instance==null) {global::com.weldanix.corgi.protocol.RemoveFollowerAtWorkReq newInstance = new global::com.weldanix.corgi.protocol.RemoveFollowerAtWorkReq(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
					instance.callback = source.ReadInt32(); break;}
					case 2: {if (instance==null) {global::com.weldanix.corgi.protocol.RemoveFollowerAtWorkReq newInstance = new global::com.weldanix.corgi.protocol.RemoveFollowerAtWorkReq(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
					instance.workID = source.ReadInt32(); break;}
					case 3: {if (instance==null) {global::com.weldanix.corgi.protocol.RemoveFollowerAtWorkReq newInstance = new global::com.weldanix.corgi.protocol.RemoveFollowerAtWorkReq(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
					instance.followerAccount = source.ReadInt32(); break;}
					case 4: {if (instance==null) {global::com.weldanix.corgi.protocol.RemoveFollowerAtWorkReq newInstance = new global::com.weldanix.corgi.protocol.RemoveFollowerAtWorkReq(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
					instance.slotIndex = source.ReadInt32(); break;}

					default:{if (instance==null) {global::com.weldanix.corgi.protocol.RemoveFollowerAtWorkReq newInstance = new global::com.weldanix.corgi.protocol.RemoveFollowerAtWorkReq(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
					source.SkipField(); break;}
				}
			}
			if (instance==null) {global::com.weldanix.corgi.protocol.RemoveFollowerAtWorkReq newInstance = new global::com.weldanix.corgi.protocol.RemoveFollowerAtWorkReq(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
			return instance;
		}
		
		/// <summary>
		/// Two-field response with the same result/callback layout as the other responses in this
		/// class.
		/// </summary>
		private static void Write(global::com.weldanix.corgi.protocol.RemoveFollowerAtWorkRes obj, ProtoWriter dest)
		{
			Type type = ((object)obj).GetType();
			if (type != typeof(global::com.weldanix.corgi.protocol.RemoveFollowerAtWorkRes)) ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.RemoveFollowerAtWorkRes), type);
			global::com.weldanix.corgi.protocol.RemoveFollowerAtWorkRes typed_a = obj;
    {
    global::System.Int32 val = typed_a.result;
    if (val != default(global::System.Int32))
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
    }
    }

    {
    global::System.Int32 val = typed_a.callback;
    if (val != default(global::System.Int32))
    {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
    }
    }
		}
		/// <summary>
		/// Any field other than 1 or 2 is skipped, not rejected, so extra fields in the payload do
		/// not cause an error.
		/// </summary>
		private static global::com.weldanix.corgi.protocol.RemoveFollowerAtWorkRes Read(global::com.weldanix.corgi.protocol.RemoveFollowerAtWorkRes instance, ProtoReader source)
		{
			int field;
			while ((field = source.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1: {if (instance==null) {global::com.weldanix.corgi.protocol.RemoveFollowerAtWorkRes newInstance = new global::com.weldanix.corgi.protocol.RemoveFollowerAtWorkRes(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
					instance.result = source.ReadInt32(); break;}
					case 2: {if (instance==null) {global::com.weldanix.corgi.protocol.RemoveFollowerAtWorkRes newInstance = new global::com.weldanix.corgi.protocol.RemoveFollowerAtWorkRes(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
					instance.callback = source.ReadInt32(); break;}

					default:{if (instance==null) {global::com.weldanix.corgi.protocol.RemoveFollowerAtWorkRes newInstance = new global::com.weldanix.corgi.protocol.RemoveFollowerAtWorkRes(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
					source.SkipField(); break;}
				}
			}
			if (instance==null) {global::com.weldanix.corgi.protocol.RemoveFollowerAtWorkRes newInstance = new global::com.weldanix.corgi.protocol.RemoveFollowerAtWorkRes(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
			return instance;
		}
		
		/// <summary>
		/// Sends only callback and workID, as fields 1 and 2.
		/// </summary>
		private static void Write(global::com.weldanix.corgi.protocol.AccelerateFollowerWorkReq obj, ProtoWriter dest)
		{
			Type type = ((object)obj).GetType();
			if (type != typeof(global::com.weldanix.corgi.protocol.AccelerateFollowerWorkReq)) ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.AccelerateFollowerWorkReq), type);
			global::com.weldanix.corgi.protocol.AccelerateFollowerWorkReq typed_a = obj;
    {
    global::System.Int32 val = typed_a.callback;
    if (val != default(global::System.Int32))
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
    }
    }

    {
    global::System.Int32 val = typed_a.workID;
    if (val != default(global::System.Int32))
    {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
    }
    }
		}
		/// <summary>
		/// For input 0x08 0x07 0x10 0x03, callback becomes 7 and workID becomes 3.
		/// </summary>
		private static global::com.weldanix.corgi.protocol.AccelerateFollowerWorkReq Read(global::com.weldanix.corgi.protocol.AccelerateFollowerWorkReq instance, ProtoReader source)
		{
			int field;
			while ((field = source.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1: {if (instance==null) {global::com.weldanix.corgi.protocol.AccelerateFollowerWorkReq newInstance = new global::com.weldanix.corgi.protocol.AccelerateFollowerWorkReq(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
					instance.callback = source.ReadInt32(); break;}
					case 2: {if (instance==null) {global::com.weldanix.corgi.protocol.AccelerateFollowerWorkReq newInstance = new global::com.weldanix.corgi.protocol.AccelerateFollowerWorkReq(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
					instance.workID = source.ReadInt32(); break;}

					default:{if (instance==null) {global::com.weldanix.corgi.protocol.AccelerateFollowerWorkReq newInstance = new global::com.weldanix.corgi.protocol.AccelerateFollowerWorkReq(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
					source.SkipField(); break;}
				}
			}
			if (instance==null) {global::com.weldanix.corgi.protocol.AccelerateFollowerWorkReq newInstance = new global::com.weldanix.corgi.protocol.AccelerateFollowerWorkReq(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
			return instance;
		}
		
		/// <summary>
		/// Writes result then callback; when both are zero, nothing reaches dest after the type
		/// check.
		/// </summary>
		private static void Write(global::com.weldanix.corgi.protocol.AccelerateFollowerWorkRes obj, ProtoWriter dest)
		{
			Type type = ((object)obj).GetType();
			if (type != typeof(global::com.weldanix.corgi.protocol.AccelerateFollowerWorkRes)) ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.AccelerateFollowerWorkRes), type);
			global::com.weldanix.corgi.protocol.AccelerateFollowerWorkRes typed_a = obj;
    {
    global::System.Int32 val = typed_a.result;
    if (val != default(global::System.Int32))
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
    }
    }

    {
    global::System.Int32 val = typed_a.callback;
    if (val != default(global::System.Int32))
    {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
    }
    }
		}
		/// <summary>
		/// Given an EndFollowerWorkRes payload, this reader keeps result and callback from fields 1
		/// and 2 and skips fields 3 to 5. SkipField passes over the nested sub-item by its length
		/// prefix.
		/// </summary>
		private static global::com.weldanix.corgi.protocol.AccelerateFollowerWorkRes Read(global::com.weldanix.corgi.protocol.AccelerateFollowerWorkRes instance, ProtoReader source)
		{
			int field;
			while ((field = source.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1: {if (instance==null) {global::com.weldanix.corgi.protocol.AccelerateFollowerWorkRes newInstance = new global::com.weldanix.corgi.protocol.AccelerateFollowerWorkRes(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
					instance.result = source.ReadInt32(); break;}
					case 2: {if (instance==null) {global::com.weldanix.corgi.protocol.AccelerateFollowerWorkRes newInstance = new global::com.weldanix.corgi.protocol.AccelerateFollowerWorkRes(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
					instance.callback = source.ReadInt32(); break;}

					default:{if (instance==null) {global::com.weldanix.corgi.protocol.AccelerateFollowerWorkRes newInstance = new global::com.weldanix.corgi.protocol.AccelerateFollowerWorkRes(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
					source.SkipField(); break;}
				}
			}
			if (instance==null) {global::com.weldanix.corgi.protocol.AccelerateFollowerWorkRes newInstance = new global::com.weldanix.corgi.protocol.AccelerateFollowerWorkRes(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
			return instance;
		}
		
		/// <summary>
		/// Layout matches AccelerateFollowerWorkReq: callback is field 1 and workID is field 2.
		/// </summary>
		private static void Write(global::com.weldanix.corgi.protocol.CancelFollowerWorkReq obj, ProtoWriter dest)
		{
			Type type = ((object)obj).GetType();
			if (type != typeof(global::com.weldanix.corgi.protocol.CancelFollowerWorkReq)) ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.CancelFollowerWorkReq), type);
			global::com.weldanix.corgi.protocol.CancelFollowerWorkReq typed_a = obj;
    {
    global::System.Int32 val = typed_a.callback;
    if (val != default(global::System.Int32))
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
    }
    }

    {
    global::System.Int32 val = typed_a.workID;
    if (val != default(global::System.Int32))
    {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
    }
    }
		}
		/// <summary>
		/// Field 2 may come before field 1 on the wire; the switch handles each header as it
		/// arrives, so order does not matter when reading.
		/// </summary>
		private static global::com.weldanix.corgi.protocol.CancelFollowerWorkReq Read(global::com.weldanix.corgi.protocol.CancelFollowerWorkReq instance, ProtoReader source)
		{
			int field;
			while ((field = source.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
					case 1: {if (instance==null) {global::com.weldanix.corgi.protocol.CancelFollowerWorkReq newInstance = new global::com.weldanix.corgi.protocol.CancelFollowerWorkReq(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
					instance.callback = source.ReadInt32(); break;}
					case 2: {if (instance==null) {global::com.weldanix.corgi.protocol.CancelFollowerWorkReq newInstance = new global::com.weldanix.corgi.protocol.CancelFollowerWorkReq(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
					instance.workID = source.ReadInt32(); break;}

					default:{if (instance==null) {global::com.weldanix.corgi.protocol.CancelFollowerWorkReq newInstance = new global::com.weldanix.corgi.protocol.CancelFollowerWorkReq(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
					source.SkipField(); break;}
				}
			}
			if (instance==null) {global::com.weldanix.corgi.protocol.CancelFollowerWorkReq newInstance = new global::com.weldanix.corgi.protocol.CancelFollowerWorkReq(); ProtoReader.NoteObject(newInstance, source); instance = newInstance;}
			return instance;
		}
		
		/// <summary>
		/// The type check runs before any field is written, so a null or derived object throws
		/// before any bytes reach dest.
		/// </summary>
		private static void Write(global::com.weldanix.corgi.protocol.CancelFollowerWorkRes obj, ProtoWriter dest)
		{
			Type type = ((object)obj).GetType();
			if (type != typeof(global::com.weldanix.corgi.protocol.CancelFollowerWorkRes)) ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.CancelFollowerWorkRes), type);
			global::com.weldanix.corgi.protocol.CancelFollowerWorkRes typed_a = obj;
    {
    // A non-zero result such as 2 is written as 0x08 0x02; a zero result is omitted and decodes as
    // 0.
    global::System.Int32 val = typed_a.result;
    if (val != default(global::System.Int32))
    {
        ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
    }
    }

    {
    global::System.Int32 val = typed_a.callback;
    if (val != default(global::System.Int32))
    {
        ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        ProtoWriter.WriteInt32(val, dest);
    }
    }
		}
	}

