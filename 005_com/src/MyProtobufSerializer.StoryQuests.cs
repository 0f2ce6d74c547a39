/*
 * Converts story-quest and challenge request and response objects to and from the protobuf wire
 * format, with one static Write and one static Read overload per message type on the shared
 * partial serializer. Each Write method rejects subclasses, then emits only the fields that hold a
 * non-default value, in ascending field-number order. Each Read method loops over field headers
 * until the current message ends, assigns each known field by number and skips unknown ones. It
 * creates the target object on demand, so a caller may pass null and still get an object back.
 * Lists of quests reach the Quest overloads through nested sub-items.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class MyProtobufSerializer : TypeModel
{
	/// <summary>
	/// Writes callback as field 1 and result as field 2, both as varints. For example, callback 5
	/// becomes the header byte 0x08 ((1 &lt;&lt; 3) | 0) followed by the byte 0x05. A zero field
	/// writes nothing, so an instance with both values zero produces an empty message.
	/// </summary>
	private static void Write(global::com.weldanix.corgi.protocol.AddCombatMessageContentRes instance, ProtoWriter dest)
	{
		// The serializer knows only the exact declared type. A derived instance would lose its
		// extra members, so it is rejected with an exception before any bytes reach dest.
		if (instance.GetType() != typeof(global::com.weldanix.corgi.protocol.AddCombatMessageContentRes))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.AddCombatMessageContentRes), instance.GetType());
		}
		// Zero is the protobuf default and is left off the wire. The reader leaves an absent int
		// at 0, so zero still round-trips.
		int callback = instance.callback;
		if (callback != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(callback, dest);
		}
		int result = instance.result;
		if (result != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(result, dest);
		}
	}

	/// <summary>
	/// Reads fields until ReadFieldHeader returns 0, which marks the end of the message or
	/// sub-item. A field that appears twice ends up with its last value. The instance passed in is
	/// updated in place when it is not null.
	/// </summary>
	private static global::com.weldanix.corgi.protocol.AddCombatMessageContentRes Read(global::com.weldanix.corgi.protocol.AddCombatMessageContentRes instance, ProtoReader source)
	{
		int fieldNumber;
		// The nested comparisons pick the field: 1 is callback, 2 is result, and any other number
		// falls through to the skip branch.
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					// The object is created on the first field of any kind and registered with
					// NoteObject so the reader can track it. Each branch repeats this null check
					// because any field can arrive first.
					if (instance == null)
					{
						global::com.weldanix.corgi.protocol.AddCombatMessageContentRes obj = new global::com.weldanix.corgi.protocol.AddCombatMessageContentRes();
						ProtoReader.NoteObject(obj, source);
						instance = obj;
					}
					// Skipping unknown field numbers lets a peer add fields without breaking this
					// reader.
					source.SkipField();
					continue;
				}
				if (instance == null)
				{
					global::com.weldanix.corgi.protocol.AddCombatMessageContentRes obj2 = new global::com.weldanix.corgi.protocol.AddCombatMessageContentRes();
					ProtoReader.NoteObject(obj2, source);
					instance = obj2;
				}
				// Field 2 here is result, while the UpdateChallenge and QueryStoryQuestList
				// responses use field 1 for result. The numbers must match the peer for each
				// message type.
				instance.result = source.ReadInt32();
				continue;
			}
			if (instance == null)
			{
				global::com.weldanix.corgi.protocol.AddCombatMessageContentRes obj3 = new global::com.weldanix.corgi.protocol.AddCombatMessageContentRes();
				ProtoReader.NoteObject(obj3, source);
				instance = obj3;
			}
			instance.callback = source.ReadInt32();
		}
		// An empty message still yields a fresh, noted instance, so the caller never receives
		// null.
		if (instance == null)
		{
			global::com.weldanix.corgi.protocol.AddCombatMessageContentRes obj4 = new global::com.weldanix.corgi.protocol.AddCombatMessageContentRes();
			ProtoReader.NoteObject(obj4, source);
			instance = obj4;
		}
		return instance;
	}

	/// <summary>
	/// Writes message as a length-delimited string in field 1 and callback as a varint in field 2.
	/// A null message is omitted, but an empty string is written as a header with zero length, so
	/// on the wire it differs from null.
	/// </summary>
	private static void Write(global::com.weldanix.corgi.protocol.UpdateChallengeMessageReq instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(global::com.weldanix.corgi.protocol.UpdateChallengeMessageReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.UpdateChallengeMessageReq), instance.GetType());
		}
		string message = instance.message;
		if (message != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(message, dest);
		}
		int callback = instance.callback;
		if (callback != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(callback, dest);
		}
	}

	/// <summary>
	/// Field 1 holds the message string and field 2 the callback. All other fields are skipped.
	/// </summary>
	private static global::com.weldanix.corgi.protocol.UpdateChallengeMessageReq Read(global::com.weldanix.corgi.protocol.UpdateChallengeMessageReq instance, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (instance == null)
					{
						global::com.weldanix.corgi.protocol.UpdateChallengeMessageReq obj = new global::com.weldanix.corgi.protocol.UpdateChallengeMessageReq();
						ProtoReader.NoteObject(obj, source);
						instance = obj;
					}
					source.SkipField();
					continue;
				}
				if (instance == null)
				{
					global::com.weldanix.corgi.protocol.UpdateChallengeMessageReq obj2 = new global::com.weldanix.corgi.protocol.UpdateChallengeMessageReq();
					ProtoReader.NoteObject(obj2, source);
					instance = obj2;
				}
				instance.callback = source.ReadInt32();
				continue;
			}
			if (instance == null)
			{
				global::com.weldanix.corgi.protocol.UpdateChallengeMessageReq obj3 = new global::com.weldanix.corgi.protocol.UpdateChallengeMessageReq();
				ProtoReader.NoteObject(obj3, source);
				instance = obj3;
			}
			global::com.weldanix.corgi.protocol.UpdateChallengeMessageReq updateChallengeMessageReq = instance;
			// ReadString's result is assigned only when it is not null, so a null result keeps
			// whatever message the passed-in instance already held.
			string @string = source.ReadString();
			if (@string != null)
			{
				updateChallengeMessageReq.message = @string;
			}
		}
		if (instance == null)
		{
			global::com.weldanix.corgi.protocol.UpdateChallengeMessageReq obj4 = new global::com.weldanix.corgi.protocol.UpdateChallengeMessageReq();
			ProtoReader.NoteObject(obj4, source);
			instance = obj4;
		}
		return instance;
	}

	/// <summary>
	/// Writes result to field 1 and callback to field 2, in the reverse order of
	/// AddCombatMessageContentRes. Zero values are left out.
	/// </summary>
	private static void Write(global::com.weldanix.corgi.protocol.UpdateChallengeMessageRes instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(global::com.weldanix.corgi.protocol.UpdateChallengeMessageRes))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.UpdateChallengeMessageRes), instance.GetType());
		}
		int result = instance.result;
		if (result != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(result, dest);
		}
		int callback = instance.callback;
		if (callback != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(callback, dest);
		}
	}

	/// <summary>
	/// Mirrors the writer: field 1 goes to result, field 2 to callback, and anything else is
	/// skipped. Without a field, the value stays at 0 on a new instance or at its current value on
	/// a passed-in one.
	/// </summary>
	private static global::com.weldanix.corgi.protocol.UpdateChallengeMessageRes Read(global::com.weldanix.corgi.protocol.UpdateChallengeMessageRes instance, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (instance == null)
					{
						global::com.weldanix.corgi.protocol.UpdateChallengeMessageRes obj = new global::com.weldanix.corgi.protocol.UpdateChallengeMessageRes();
						ProtoReader.NoteObject(obj, source);
						instance = obj;
					}
					source.SkipField();
					continue;
				}
				if (instance == null)
				{
					global::com.weldanix.corgi.protocol.UpdateChallengeMessageRes obj2 = new global::com.weldanix.corgi.protocol.UpdateChallengeMessageRes();
					ProtoReader.NoteObject(obj2, source);
					instance = obj2;
				}
				instance.callback = source.ReadInt32();
				continue;
			}
			if (instance == null)
			{
				global::com.weldanix.corgi.protocol.UpdateChallengeMessageRes obj3 = new global::com.weldanix.corgi.protocol.UpdateChallengeMessageRes();
				ProtoReader.NoteObject(obj3, source);
				instance = obj3;
			}
			instance.result = source.ReadInt32();
		}
		if (instance == null)
		{
			global::com.weldanix.corgi.protocol.UpdateChallengeMessageRes obj4 = new global::com.weldanix.corgi.protocol.UpdateChallengeMessageRes();
			ProtoReader.NoteObject(obj4, source);
			instance = obj4;
		}
		return instance;
	}

	/// <summary>
	/// Has a single field: callback as varint field 1, written only when it is non-zero.
	/// </summary>
	private static void Write(global::com.weldanix.corgi.protocol.QueryStoryQuestListReq instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(global::com.weldanix.corgi.protocol.QueryStoryQuestListReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.QueryStoryQuestListReq), instance.GetType());
		}
		int callback = instance.callback;
		if (callback != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(callback, dest);
		}
	}

	/// <summary>
	/// Only field 1 (callback) is recognised. A message with no fields still returns a new instance
	/// whose callback is 0.
	/// </summary>
	private static global::com.weldanix.corgi.protocol.QueryStoryQuestListReq Read(global::com.weldanix.corgi.protocol.QueryStoryQuestListReq instance, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (instance == null)
				{
					global::com.weldanix.corgi.protocol.QueryStoryQuestListReq obj = new global::com.weldanix.corgi.protocol.QueryStoryQuestListReq();
					ProtoReader.NoteObject(obj, source);
					instance = obj;
				}
				source.SkipField();
				continue;
			}
			if (instance == null)
			{
				global::com.weldanix.corgi.protocol.QueryStoryQuestListReq obj2 = new global::com.weldanix.corgi.protocol.QueryStoryQuestListReq();
				ProtoReader.NoteObject(obj2, source);
				instance = obj2;
			}
			instance.callback = source.ReadInt32();
		}
		if (instance == null)
		{
			global::com.weldanix.corgi.protocol.QueryStoryQuestListReq obj3 = new global::com.weldanix.corgi.protocol.QueryStoryQuestListReq();
			ProtoReader.NoteObject(obj3, source);
			instance = obj3;
		}
		return instance;
	}

	/// <summary>
	/// Writes result (field 1) and callback (field 2), then each quest as a separate
	/// length-delimited field 3. After that it writes each finished quest id as its own varint
	/// field 4, unpacked. A null list writes nothing, and so does an empty one, because its
	/// enumerator yields no items.
	/// </summary>
	private static void Write(global::com.weldanix.corgi.protocol.QueryStoryQuestListRes instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(global::com.weldanix.corgi.protocol.QueryStoryQuestListRes))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.QueryStoryQuestListRes), instance.GetType());
		}
		int result = instance.result;
		if (result != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(result, dest);
		}
		int callback = instance.callback;
		if (callback != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(callback, dest);
		}
		global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.Quest> storyQuestList = instance.storyQuestList;
		if (storyQuestList != null)
		{
			// Each list element gets its own header, so three quests produce three field-3 entries
			// in list order.
			global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.Quest>.Enumerator enumerator = storyQuestList.GetEnumerator();
			while (enumerator.MoveNext())
			{
				global::com.weldanix.corgi.protocol.Quest current = enumerator.Current;
				// Header byte for field 3 with wire type String is (3 << 3) | 2 = 0x1A.
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				// StartSubItem and EndSubItem bracket the nested Quest so that its length prefix
				// is written around its bytes. The two calls must pair up with the same token, or
				// the outer message is corrupted.
				SubItemToken token = ProtoWriter.StartSubItem(current, dest);
				MyProtobufSerializer.Write(current, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		// Finished quest ids are written one header per value rather than as a packed block. A
		// reader must therefore accept repeated field-4 entries, which the Read overload below
		// does.
		global::System.Collections.Generic.List<int> finishedStoryQuestList = instance.finishedStoryQuestList;
		if (finishedStoryQuestList != null)
		{
			global::System.Collections.Generic.List<int>.Enumerator enumerator2 = finishedStoryQuestList.GetEnumerator();
			while (enumerator2.MoveNext())
			{
				int current2 = enumerator2.Current;
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
				// WriteInt32 uses plain varint, not zigzag, so a negative id such as -1 takes ten
				// bytes on the wire.
				ProtoWriter.WriteInt32(current2, dest);
			}
		}
	}

	/// <summary>
	/// Decodes result (1), callback (2), quest sub-messages (3) and finished quest ids (4). The
	/// repeated fields pick up the list already on the instance when there is one, and each run of
	/// consecutive same-numbered entries is read in a single pass.
	/// </summary>
	private static global::com.weldanix.corgi.protocol.QueryStoryQuestListRes Read(global::com.weldanix.corgi.protocol.QueryStoryQuestListRes instance, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (fieldNumber != 4)
						{
							if (instance == null)
							{
								global::com.weldanix.corgi.protocol.QueryStoryQuestListRes obj = new global::com.weldanix.corgi.protocol.QueryStoryQuestListRes();
								ProtoReader.NoteObject(obj, source);
								instance = obj;
							}
							source.SkipField();
							continue;
						}
						if (instance == null)
						{
							global::com.weldanix.corgi.protocol.QueryStoryQuestListRes obj2 = new global::com.weldanix.corgi.protocol.QueryStoryQuestListRes();
							ProtoReader.NoteObject(obj2, source);
							instance = obj2;
						}
						// An existing finishedStoryQuestList on a passed-in instance is appended
						// to rather than replaced.
						global::System.Collections.Generic.List<int> list = instance.finishedStoryQuestList;
						if (list == null)
						{
							list = new global::System.Collections.Generic.List<int>();
						}
						// Field 4 may arrive unpacked (one varint per header, as the writer sends
						// it) or packed (one length-delimited block). The wire type of the current
						// header tells which one.
						if (source.WireType != WireType.String)
						{
							// For the unpacked form, the do/while reads the value already
							// positioned after the header. TryReadFieldHeader then consumes the
							// next header only if it carries the same field number. For example,
							// entries 4:7, 4:9, 1:0 add 7 and 9 and leave field 1 for the outer
							// loop.
							int num = source.FieldNumber;
							do
							{
								list.Add(source.ReadInt32());
							}
							while (source.TryReadFieldHeader(num));
						}
						else
						{
							// Packed form: every varint inside the length-delimited block is an
							// element. HasSubValue stops at the end of the block, and EndSubItem
							// checks that the block was fully consumed.
							SubItemToken token = ProtoReader.StartSubItem(source);
							while (ProtoReader.HasSubValue(WireType.Variant, source))
							{
								list.Add(source.ReadInt32());
							}
							ProtoReader.EndSubItem(token, source);
						}
						continue;
					}
					if (instance == null)
					{
						global::com.weldanix.corgi.protocol.QueryStoryQuestListRes obj3 = new global::com.weldanix.corgi.protocol.QueryStoryQuestListRes();
						ProtoReader.NoteObject(obj3, source);
						instance = obj3;
					}
					// Existing quests on a passed-in instance are kept, and newly read quests are
					// added after them.
					global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.Quest> list2 = instance.storyQuestList;
					if (list2 == null)
					{
						list2 = new global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.Quest>();
					}
					// Remembers field 3 so that the loop keeps reading quests while the next
					// header is also field 3.
					int num2 = source.FieldNumber;
					do
					{
						global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.Quest> list3 = list2;
						SubItemToken token2 = ProtoReader.StartSubItem(source);
						// Passing null makes the Quest overload build a new object for each
						// element, so list entries never share an instance.
						global::com.weldanix.corgi.protocol.Quest item = MyProtobufSerializer.Read((global::com.weldanix.corgi.protocol.Quest)null, source);
						ProtoReader.EndSubItem(token2, source);
						list3.Add(item);
					}
					while (source.TryReadFieldHeader(num2));
					continue;
				}
				if (instance == null)
				{
					global::com.weldanix.corgi.protocol.QueryStoryQuestListRes obj4 = new global::com.weldanix.corgi.protocol.QueryStoryQuestListRes();
					ProtoReader.NoteObject(obj4, source);
					instance = obj4;
				}
				instance.callback = source.ReadInt32();
				continue;
			}
			if (instance == null)
			{
				global::com.weldanix.corgi.protocol.QueryStoryQuestListRes obj5 = new global::com.weldanix.corgi.protocol.QueryStoryQuestListRes();
				ProtoReader.NoteObject(obj5, source);
				instance = obj5;
			}
			instance.result = source.ReadInt32();
		}
		if (instance == null)
		{
			global::com.weldanix.corgi.protocol.QueryStoryQuestListRes obj6 = new global::com.weldanix.corgi.protocol.QueryStoryQuestListRes();
			ProtoReader.NoteObject(obj6, source);
			instance = obj6;
		}
		return instance;
	}

	/// <summary>
	/// Writes callback (1) and questID (2) as varints and weaponGuid (3) as raw bytes. Zero ints
	/// and a null array are omitted.
	/// </summary>
	private static void Write(global::com.weldanix.corgi.protocol.FinishStoryQuestReq instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(global::com.weldanix.corgi.protocol.FinishStoryQuestReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.FinishStoryQuestReq), instance.GetType());
		}
		int callback = instance.callback;
		if (callback != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(callback, dest);
		}
		int questID = instance.questID;
		if (questID != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(questID, dest);
		}
		// A non-null but empty array is still written, as a header followed by a zero length.
		byte[] weaponGuid = instance.weaponGuid;
		if (weaponGuid != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteBytes(weaponGuid, dest);
		}
	}

	/// <summary>
	/// Reads callback from field 1, questID from field 2 and weaponGuid bytes from field 3. Unknown
	/// fields are skipped.
	/// </summary>
	private static global::com.weldanix.corgi.protocol.FinishStoryQuestReq Read(global::com.weldanix.corgi.protocol.FinishStoryQuestReq instance, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (instance == null)
						{
							global::com.weldanix.corgi.protocol.FinishStoryQuestReq obj = new global::com.weldanix.corgi.protocol.FinishStoryQuestReq();
							ProtoReader.NoteObject(obj, source);
							instance = obj;
						}
						source.SkipField();
						continue;
					}
					if (instance == null)
					{
						global::com.weldanix.corgi.protocol.FinishStoryQuestReq obj2 = new global::com.weldanix.corgi.protocol.FinishStoryQuestReq();
						ProtoReader.NoteObject(obj2, source);
						instance = obj2;
					}
					global::com.weldanix.corgi.protocol.FinishStoryQuestReq finishStoryQuestReq = instance;
					// AppendBytes receives the current weaponGuid, so repeated field-3 entries, or
					// bytes already on a passed-in instance, are joined with the new bytes rather
					// than replaced. The result is stored only when it is not null.
					byte[] array = ProtoReader.AppendBytes(instance.weaponGuid, source);
					if (array != null)
					{
						finishStoryQuestReq.weaponGuid = array;
					}
					continue;
				}
				if (instance == null)
				{
					global::com.weldanix.corgi.protocol.FinishStoryQuestReq obj3 = new global::com.weldanix.corgi.protocol.FinishStoryQuestReq();
					ProtoReader.NoteObject(obj3, source);
					instance = obj3;
				}
				instance.questID = source.ReadInt32();
				continue;
			}
			if (instance == null)
			{
				global::com.weldanix.corgi.protocol.FinishStoryQuestReq obj4 = new global::com.weldanix.corgi.protocol.FinishStoryQuestReq();
				ProtoReader.NoteObject(obj4, source);
				instance = obj4;
			}
			instance.callback = source.ReadInt32();
		}
		if (instance == null)
		{
			global::com.weldanix.corgi.protocol.FinishStoryQuestReq obj5 = new global::com.weldanix.corgi.protocol.FinishStoryQuestReq();
			ProtoReader.NoteObject(obj5, source);
			instance = obj5;
		}
		return instance;
	}

	/// <summary>
	/// Writes result (1), callback (2) and questID (3), all as varints, skipping any that are zero.
	/// </summary>
	private static void Write(global::com.weldanix.corgi.protocol.FinishStoryQuestRes instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(global::com.weldanix.corgi.protocol.FinishStoryQuestRes))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.FinishStoryQuestRes), instance.GetType());
		}
		int result = instance.result;
		if (result != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(result, dest);
		}
		int callback = instance.callback;
		if (callback != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(callback, dest);
		}
		int questID = instance.questID;
		if (questID != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(questID, dest);
		}
	}

	/// <summary>
	/// Field 1 goes to result, 2 to callback, 3 to questID, and the rest are skipped. Fields can
	/// arrive in any order because each header is dispatched on its own.
	/// </summary>
	private static global::com.weldanix.corgi.protocol.FinishStoryQuestRes Read(global::com.weldanix.corgi.protocol.FinishStoryQuestRes instance, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (instance == null)
						{
							global::com.weldanix.corgi.protocol.FinishStoryQuestRes obj = new global::com.weldanix.corgi.protocol.FinishStoryQuestRes();
							ProtoReader.NoteObject(obj, source);
							instance = obj;
						}
						source.SkipField();
						continue;
					}
					if (instance == null)
					{
						global::com.weldanix.corgi.protocol.FinishStoryQuestRes obj2 = new global::com.weldanix.corgi.protocol.FinishStoryQuestRes();
						ProtoReader.NoteObject(obj2, source);
						instance = obj2;
					}
					instance.questID = source.ReadInt32();
					continue;
				}
				if (instance == null)
				{
					global::com.weldanix.corgi.protocol.FinishStoryQuestRes obj3 = new global::com.weldanix.corgi.protocol.FinishStoryQuestRes();
					ProtoReader.NoteObject(obj3, source);
					instance = obj3;
				}
				instance.callback = source.ReadInt32();
				continue;
			}
			if (instance == null)
			{
				global::com.weldanix.corgi.protocol.FinishStoryQuestRes obj4 = new global::com.weldanix.corgi.protocol.FinishStoryQuestRes();
				ProtoReader.NoteObject(obj4, source);
				instance = obj4;
			}
			instance.result = source.ReadInt32();
		}
		if (instance == null)
		{
			global::com.weldanix.corgi.protocol.FinishStoryQuestRes obj5 = new global::com.weldanix.corgi.protocol.FinishStoryQuestRes();
			ProtoReader.NoteObject(obj5, source);
			instance = obj5;
		}
		return instance;
	}

	/// <summary>
	/// Writes callback (1), eventType (2) and eventParam (3) as varints. A zero eventType or
	/// eventParam is left out and reads back as 0.
	/// </summary>
	private static void Write(global::com.weldanix.corgi.protocol.DoStoryQuestReq instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(global::com.weldanix.corgi.protocol.DoStoryQuestReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.DoStoryQuestReq), instance.GetType());
		}
		int callback = instance.callback;
		if (callback != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(callback, dest);
		}
		int eventType = instance.eventType;
		if (eventType != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(eventType, dest);
		}
		int eventParam = instance.eventParam;
		if (eventParam != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(eventParam, dest);
		}
	}

	/// <summary>
	/// Field 2 goes to eventType and field 3 to eventParam. If either is sent twice, the later
	/// value overwrites the earlier one.
	/// </summary>
	private static global::com.weldanix.corgi.protocol.DoStoryQuestReq Read(global::com.weldanix.corgi.protocol.DoStoryQuestReq instance, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (instance == null)
						{
							global::com.weldanix.corgi.protocol.DoStoryQuestReq obj = new global::com.weldanix.corgi.protocol.DoStoryQuestReq();
							ProtoReader.NoteObject(obj, source);
							instance = obj;
						}
						source.SkipField();
						continue;
					}
					if (instance == null)
					{
						global::com.weldanix.corgi.protocol.DoStoryQuestReq obj2 = new global::com.weldanix.corgi.protocol.DoStoryQuestReq();
						ProtoReader.NoteObject(obj2, source);
						instance = obj2;
					}
					instance.eventParam = source.ReadInt32();
					continue;
				}
				if (instance == null)
				{
					global::com.weldanix.corgi.protocol.DoStoryQuestReq obj3 = new global::com.weldanix.corgi.protocol.DoStoryQuestReq();
					ProtoReader.NoteObject(obj3, source);
					instance = obj3;
				}
				instance.eventType = source.ReadInt32();
				continue;
			}
			if (instance == null)
			{
				global::com.weldanix.corgi.protocol.DoStoryQuestReq obj4 = new global::com.weldanix.corgi.protocol.DoStoryQuestReq();
				ProtoReader.NoteObject(obj4, source);
				instance = obj4;
			}
			instance.callback = source.ReadInt32();
		}
		if (instance == null)
		{
			global::com.weldanix.corgi.protocol.DoStoryQuestReq obj5 = new global::com.weldanix.corgi.protocol.DoStoryQuestReq();
			ProtoReader.NoteObject(obj5, source);
			instance = obj5;
		}
		return instance;
	}

	/// <summary>
	/// Same layout as the other responses: result in field 1, callback in field 2, zero values
	/// omitted.
	/// </summary>
	private static void Write(global::com.weldanix.corgi.protocol.DoStoryQuestRes instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(global::com.weldanix.corgi.protocol.DoStoryQuestRes))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.DoStoryQuestRes), instance.GetType());
		}
		int result = instance.result;
		if (result != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(result, dest);
		}
		int callback = instance.callback;
		if (callback != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(callback, dest);
		}
	}

	/// <summary>
	/// Fills result from field 1 and callback from field 2, skipping unknown fields. It still
	/// returns a new instance when the message is empty.
	/// </summary>
	private static global::com.weldanix.corgi.protocol.DoStoryQuestRes Read(global::com.weldanix.corgi.protocol.DoStoryQuestRes instance, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (instance == null)
					{
						global::com.weldanix.corgi.protocol.DoStoryQuestRes obj = new global::com.weldanix.corgi.protocol.DoStoryQuestRes();
						ProtoReader.NoteObject(obj, source);
						instance = obj;
					}
					source.SkipField();
					continue;
				}
				if (instance == null)
				{
					global::com.weldanix.corgi.protocol.DoStoryQuestRes obj2 = new global::com.weldanix.corgi.protocol.DoStoryQuestRes();
					ProtoReader.NoteObject(obj2, source);
					instance = obj2;
				}
				instance.callback = source.ReadInt32();
				continue;
			}
			if (instance == null)
			{
				global::com.weldanix.corgi.protocol.DoStoryQuestRes obj3 = new global::com.weldanix.corgi.protocol.DoStoryQuestRes();
				ProtoReader.NoteObject(obj3, source);
				instance = obj3;
			}
			instance.result = source.ReadInt32();
		}
		if (instance == null)
		{
			global::com.weldanix.corgi.protocol.DoStoryQuestRes obj4 = new global::com.weldanix.corgi.protocol.DoStoryQuestRes();
			ProtoReader.NoteObject(obj4, source);
			instance = obj4;
		}
		return instance;
	}

	/// <summary>
	/// Writes callback (1) and questID (2), in the same order as the DoStoryQuest and
	/// FinishStoryQuest requests use for their first two fields.
	/// </summary>
	private static void Write(global::com.weldanix.corgi.protocol.UpdateQuestNewFlagReq instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(global::com.weldanix.corgi.protocol.UpdateQuestNewFlagReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.UpdateQuestNewFlagReq), instance.GetType());
		}
		int callback = instance.callback;
		if (callback != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(callback, dest);
		}
		int questID = instance.questID;
		if (questID != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(questID, dest);
		}
	}

	/// <summary>
	/// Field 1 is callback and field 2 is questID. Other fields are skipped so that newer senders
	/// stay readable.
	/// </summary>
	private static global::com.weldanix.corgi.protocol.UpdateQuestNewFlagReq Read(global::com.weldanix.corgi.protocol.UpdateQuestNewFlagReq instance, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (instance == null)
					{
						global::com.weldanix.corgi.protocol.UpdateQuestNewFlagReq obj = new global::com.weldanix.corgi.protocol.UpdateQuestNewFlagReq();
						ProtoReader.NoteObject(obj, source);
						instance = obj;
					}
					source.SkipField();
					continue;
				}
				if (instance == null)
				{
					global::com.weldanix.corgi.protocol.UpdateQuestNewFlagReq obj2 = new global::com.weldanix.corgi.protocol.UpdateQuestNewFlagReq();
					ProtoReader.NoteObject(obj2, source);
					instance = obj2;
				}
				instance.questID = source.ReadInt32();
				continue;
			}
			if (instance == null)
			{
				global::com.weldanix.corgi.protocol.UpdateQuestNewFlagReq obj3 = new global::com.weldanix.corgi.protocol.UpdateQuestNewFlagReq();
				ProtoReader.NoteObject(obj3, source);
				instance = obj3;
			}
			instance.callback = source.ReadInt32();
		}
		if (instance == null)
		{
			global::com.weldanix.corgi.protocol.UpdateQuestNewFlagReq obj4 = new global::com.weldanix.corgi.protocol.UpdateQuestNewFlagReq();
			ProtoReader.NoteObject(obj4, source);
			instance = obj4;
		}
		return instance;
	}

	/// <summary>
	/// Writes result to field 1 and callback to field 2 as varints. When both are zero, the message
	/// body is empty.
	/// </summary>
	private static void Write(global::com.weldanix.corgi.protocol.UpdateQuestNewFlagRes instance, ProtoWriter dest)
	{
		if (instance.GetType() != typeof(global::com.weldanix.corgi.protocol.UpdateQuestNewFlagRes))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.UpdateQuestNewFlagRes), instance.GetType());
		}
		int result = instance.result;
		if (result != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(result, dest);
		}
		int callback = instance.callback;
		if (callback != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(callback, dest);
		}
	}
}
