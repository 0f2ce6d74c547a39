/*
 * Encodes and decodes a set of request and response messages with protobuf-net, through one static
 * Write and one Read overload per message type inside the partial MyProtobufSerializer type model.
 * Each Write first rejects any runtime subtype, then emits fields in ascending field number,
 * leaving out values that equal their default. Each Read loops over field headers until the reader
 * reports none left, creates the target object lazily, assigns the fields it knows and skips the
 * rest. Because an absent field simply keeps whatever the object already holds, passing an
 * existing instance to Read merges the incoming data into it, while passing null yields a fresh
 * object.
 */
using System;
using System.Collections.Generic;

public sealed partial class MyProtobufSerializer : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Emits up to four varint fields, numbered 1 to 4. Worked example: callback 5, questID 0,
	/// percentage 50 and finished true give the bytes 08 05 18 32 20 01. Each tag byte is the field
	/// number shifted left three bits, with wire type 0, so field 3 gives 0x18 and field 4 gives
	/// 0x20; questID is left out entirely.
	/// </summary>
	private static void Write(com.weldanix.corgi.protocol.UpdateHelpQuestReq instance, ProtoBuf.ProtoWriter dest)
	{
		// The check compares exact runtime types, so a derived class is handed to
		// ThrowUnexpectedSubtype instead of being written. Only the four members listed below are
		// known here.
		if (instance.GetType() != typeof(com.weldanix.corgi.protocol.UpdateHelpQuestReq))
			ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.UpdateHelpQuestReq), instance.GetType());
		// The do/while(false) runs exactly once and only gives each field its own scope for the
		// local val.
		do {
			int val = instance.callback;
			// Zero is treated as the default and is not sent, so a reader cannot tell a zero
			// callback from a missing one. A receiving object keeps its own value for this field
			// in that case.
			if(val != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
				// In standard protobuf int32 encoding a negative value is sign-extended, so it
				// takes ten bytes as a varint.
				ProtoBuf.ProtoWriter.WriteInt32(val, dest);
			}
		} while (false);
		do {
			int val = instance.questID;
			if(val != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(val, dest);
			}
		} while (false);
		do {
			int val = instance.percentage;
			if(val != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(val, dest);
			}
		} while (false);
		do {
			bool val = instance.finished;
			// Only true is written, as the header 0x20 followed by 01. False produces no bytes at
			// all.
			if(val != false) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteBoolean(val, dest);
			}
		} while (false);
	}
	/// <summary>
	/// Reads one UpdateHelpQuestReq. The caller may pass null to get a new object, or an existing
	/// instance that the incoming fields overwrite one by one.
	/// </summary>
	private static com.weldanix.corgi.protocol.UpdateHelpQuestReq Read(com.weldanix.corgi.protocol.UpdateHelpQuestReq instance, ProtoBuf.ProtoReader source)
	{
		int field;
		// ReadFieldHeader returns the next field number, or 0 once the current message or sub-item
		// is exhausted, which ends the loop.
		while((field = source.ReadFieldHeader()) > 0) {
			switch (field)
			{
				case 1: {
					// The object is created only when the first header arrives. NoteObject
					// registers the new object with the reader before any field is set on it. The
					// same guard is repeated in every case because any field may come first.
					if(instance == null) {
						com.weldanix.corgi.protocol.UpdateHelpQuestReq tmp = new com.weldanix.corgi.protocol.UpdateHelpQuestReq();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					// If field 1 occurs more than once, each occurrence overwrites the previous
					// one, so the last value on the wire wins.
					instance.callback = source.ReadInt32();
					continue;
				}
				case 2: {
					if(instance == null) {
						com.weldanix.corgi.protocol.UpdateHelpQuestReq tmp = new com.weldanix.corgi.protocol.UpdateHelpQuestReq();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					instance.questID = source.ReadInt32();
					continue;
				}
				case 3: {
					if(instance == null) {
						com.weldanix.corgi.protocol.UpdateHelpQuestReq tmp = new com.weldanix.corgi.protocol.UpdateHelpQuestReq();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					instance.percentage = source.ReadInt32();
					continue;
				}
				case 4: {
					if(instance == null) {
						com.weldanix.corgi.protocol.UpdateHelpQuestReq tmp = new com.weldanix.corgi.protocol.UpdateHelpQuestReq();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					// ReadBoolean maps any nonzero varint to true.
					instance.finished = source.ReadBoolean();
					continue;
				}
				// Unknown field numbers, such as a field 5 from a sender with a larger schema, are
				// passed over by SkipField, which uses the header's wire type to know how many
				// bytes to consume. The object is still created here.
				default: {
					if(instance == null) {
						com.weldanix.corgi.protocol.UpdateHelpQuestReq tmp = new com.weldanix.corgi.protocol.UpdateHelpQuestReq();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					source.SkipField();
					continue;
				}
			}
		}
		// A zero-length message never enters the loop, so this block ensures Read returns a
		// default object rather than null.
		if(instance == null) {
			com.weldanix.corgi.protocol.UpdateHelpQuestReq tmp = new com.weldanix.corgi.protocol.UpdateHelpQuestReq();
			ProtoBuf.ProtoReader.NoteObject(tmp, source);
			instance = tmp;
		}
		return instance;
	}
	/// <summary>
	/// Writes result as field 1 and callback as field 2, the reverse of the numbering in the
	/// request. For example, result 0 and callback 7 encode as 10 07.
	/// </summary>
	private static void Write(com.weldanix.corgi.protocol.UpdateHelpQuestRes instance, ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(com.weldanix.corgi.protocol.UpdateHelpQuestRes))
			ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.UpdateHelpQuestRes), instance.GetType());
		do {
			int val = instance.result;
			if(val != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(val, dest);
			}
		} while (false);
		do {
			int val = instance.callback;
			if(val != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(val, dest);
			}
		} while (false);
	}
	/// <summary>
	/// Mirrors the Write above: field 1 goes to result, field 2 to callback, and any other field is
	/// skipped.
	/// </summary>
	private static com.weldanix.corgi.protocol.UpdateHelpQuestRes Read(com.weldanix.corgi.protocol.UpdateHelpQuestRes instance, ProtoBuf.ProtoReader source)
	{
		int field;
		while((field = source.ReadFieldHeader()) > 0) {
			switch (field)
			{
				case 1: {
					if(instance == null) {
						com.weldanix.corgi.protocol.UpdateHelpQuestRes tmp = new com.weldanix.corgi.protocol.UpdateHelpQuestRes();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					instance.result = source.ReadInt32();
					continue;
				}
				case 2: {
					if(instance == null) {
						com.weldanix.corgi.protocol.UpdateHelpQuestRes tmp = new com.weldanix.corgi.protocol.UpdateHelpQuestRes();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					instance.callback = source.ReadInt32();
					continue;
				}
				default: {
					if(instance == null) {
						com.weldanix.corgi.protocol.UpdateHelpQuestRes tmp = new com.weldanix.corgi.protocol.UpdateHelpQuestRes();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					// Skipping unknown fields keeps the reader aligned on the next header.
					source.SkipField();
					continue;
				}
			}
		}
		// An empty payload still produces a non-null UpdateHelpQuestRes with default values.
		if(instance == null) {
			com.weldanix.corgi.protocol.UpdateHelpQuestRes tmp = new com.weldanix.corgi.protocol.UpdateHelpQuestRes();
			ProtoBuf.ProtoReader.NoteObject(tmp, source);
			instance = tmp;
		}
		return instance;
	}
	/// <summary>
	/// Writes the achievement list unpacked, with a separate field-1 header for every item. The
	/// list [3, 7] encodes as 08 03 08 07, and duplicates and order are kept as given.
	/// </summary>
	private static void Write(com.weldanix.corgi.protocol.AddAchievement instance, ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(com.weldanix.corgi.protocol.AddAchievement))
			ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.AddAchievement), instance.GetType());
		do {
			List<int> list = instance.achievement;
			// A null list writes nothing, which is the same output as an empty list, so the reader
			// cannot tell the two apart.
			if(list == null) {}
			else {
				foreach (int item in list)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
					ProtoBuf.ProtoWriter.WriteInt32(item, dest);
				}
			}
		} while (false);
	}
	/// <summary>
	/// Accepts field 1 in either the unpacked form produced by Write above or the packed,
	/// length-delimited form.
	/// </summary>
	private static com.weldanix.corgi.protocol.AddAchievement Read(com.weldanix.corgi.protocol.AddAchievement instance, ProtoBuf.ProtoReader source)
	{
		int field;
		while((field = source.ReadFieldHeader()) > 0) {
			switch (field)
			{
				case 1: {
					if(instance == null) {
						com.weldanix.corgi.protocol.AddAchievement tmp = new com.weldanix.corgi.protocol.AddAchievement();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					// When achievement already holds a list, decoded values are appended after its
					// current items rather than replacing them.
					List<int> list = instance.achievement ?? new List<int>();
					// The wire type of the header selects the layout: Variant means one value per
					// header, and String means a packed block of varints.
					if (source.WireType != ProtoBuf.WireType.String)
					{
						// After the first value, TryReadFieldHeader consumes the next header only
						// if it carries the same field number. A run such as 08 03 08 07 is
						// therefore read in one pass, and a different header is left for the outer
						// loop.
						int actualField = source.FieldNumber;
						do {
							list.Add(source.ReadInt32());
						} while (source.TryReadFieldHeader(actualField));
					}
					else
					{
						// A packed block is prefixed with its byte length. For example, 0A 02 03
						// 07 is field 1, wire type 2, length 2, and HasSubValue keeps returning
						// true until those two bytes yield 3 and 7.
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
						{
							list.Add(source.ReadInt32());
						}
						// EndSubItem closes the length-limited region opened by StartSubItem,
						// using its token. The two calls must pair for the outer loop to resume at
						// the next header.
						ProtoBuf.ProtoReader.EndSubItem(token, source);
					}

					continue;
				}
				default: {
					if(instance == null) {
						com.weldanix.corgi.protocol.AddAchievement tmp = new com.weldanix.corgi.protocol.AddAchievement();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					source.SkipField();
					continue;
				}
			}
		}
		// A message with no fields still returns an AddAchievement.
		if(instance == null) {
			com.weldanix.corgi.protocol.AddAchievement tmp = new com.weldanix.corgi.protocol.AddAchievement();
			ProtoBuf.ProtoReader.NoteObject(tmp, source);
			instance = tmp;
		}
		return instance;
	}
	/// <summary>
	/// Writes callback, type and moneyCount as varint fields 1, 2 and 3. For example, type 2 with
	/// moneyCount 100 and callback 0 encodes as 10 02 18 64.
	/// </summary>
	private static void Write(com.weldanix.corgi.protocol.AddMoneyReq instance, ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(com.weldanix.corgi.protocol.AddMoneyReq))
			ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.AddMoneyReq), instance.GetType());
		do {
			int val = instance.callback;
			if(val != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(val, dest);
			}
		} while (false);
		do {
			// A type of 0 is not sent, so on the receiving side it looks the same as an absent
			// field.
			int val = instance.type;
			if(val != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(val, dest);
			}
		} while (false);
		do {
			int val = instance.moneyCount;
			if(val != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(val, dest);
			}
		} while (false);
	}
	/// <summary>
	/// Reads fields 1 to 3 into callback, type and moneyCount, overwriting any values the passed-in
	/// instance held.
	/// </summary>
	private static com.weldanix.corgi.protocol.AddMoneyReq Read(com.weldanix.corgi.protocol.AddMoneyReq instance, ProtoBuf.ProtoReader source)
	{
		int field;
		while((field = source.ReadFieldHeader()) > 0) {
			switch (field)
			{
				case 1: {
					if(instance == null) {
						com.weldanix.corgi.protocol.AddMoneyReq tmp = new com.weldanix.corgi.protocol.AddMoneyReq();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					instance.callback = source.ReadInt32();
					continue;
				}
				case 2: {
					if(instance == null) {
						com.weldanix.corgi.protocol.AddMoneyReq tmp = new com.weldanix.corgi.protocol.AddMoneyReq();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					instance.type = source.ReadInt32();
					continue;
				}
				case 3: {
					if(instance == null) {
						com.weldanix.corgi.protocol.AddMoneyReq tmp = new com.weldanix.corgi.protocol.AddMoneyReq();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					// moneyCount is read as a plain int32, so a negative value sent by the writer
					// comes back negative.
					instance.moneyCount = source.ReadInt32();
					continue;
				}
				default: {
					if(instance == null) {
						com.weldanix.corgi.protocol.AddMoneyReq tmp = new com.weldanix.corgi.protocol.AddMoneyReq();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					// Fields beyond 3 are skipped without affecting the three known members.
					source.SkipField();
					continue;
				}
			}
		}
		if(instance == null) {
			com.weldanix.corgi.protocol.AddMoneyReq tmp = new com.weldanix.corgi.protocol.AddMoneyReq();
			ProtoBuf.ProtoReader.NoteObject(tmp, source);
			instance = tmp;
		}
		return instance;
	}
	/// <summary>
	/// Writes callback as field 1 and result as field 2, unlike UpdateHelpQuestRes, which puts
	/// result first. Callback 3 and result 1 give 08 03 10 01.
	/// </summary>
	private static void Write(com.weldanix.corgi.protocol.AddMoneyRes instance, ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(com.weldanix.corgi.protocol.AddMoneyRes))
			ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.AddMoneyRes), instance.GetType());
		do {
			int val = instance.callback;
			if(val != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(val, dest);
			}
		} while (false);
		do {
			int val = instance.result;
			if(val != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(val, dest);
			}
		} while (false);
	}
	/// <summary>
	/// Field numbers must match the Write above: 1 is callback and 2 is result.
	/// </summary>
	private static com.weldanix.corgi.protocol.AddMoneyRes Read(com.weldanix.corgi.protocol.AddMoneyRes instance, ProtoBuf.ProtoReader source)
	{
		int field;
		while((field = source.ReadFieldHeader()) > 0) {
			switch (field)
			{
				case 1: {
					if(instance == null) {
						com.weldanix.corgi.protocol.AddMoneyRes tmp = new com.weldanix.corgi.protocol.AddMoneyRes();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					instance.callback = source.ReadInt32();
					continue;
				}
				case 2: {
					if(instance == null) {
						com.weldanix.corgi.protocol.AddMoneyRes tmp = new com.weldanix.corgi.protocol.AddMoneyRes();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					instance.result = source.ReadInt32();
					continue;
				}
				default: {
					if(instance == null) {
						com.weldanix.corgi.protocol.AddMoneyRes tmp = new com.weldanix.corgi.protocol.AddMoneyRes();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					source.SkipField();
					continue;
				}
			}
		}
		if(instance == null) {
			com.weldanix.corgi.protocol.AddMoneyRes tmp = new com.weldanix.corgi.protocol.AddMoneyRes();
			ProtoBuf.ProtoReader.NoteObject(tmp, source);
			instance = tmp;
		}
		return instance;
	}
	/// <summary>
	/// The token is written as a length-delimited field 2, with header 0x12. A three-byte token
	/// gives 12 03 followed by the three bytes, and an empty but non-null array is still written as
	/// 12 00.
	/// </summary>
	private static void Write(com.weldanix.corgi.protocol.SendAPNTokenReq instance, ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(com.weldanix.corgi.protocol.SendAPNTokenReq))
			ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.SendAPNTokenReq), instance.GetType());
		do {
			int val = instance.callback;
			if(val != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(val, dest);
			}
		} while (false);
		do {
			byte[] val = instance.token;
			// Only a null token is omitted, unlike the integer fields, which are omitted when
			// zero.
			if(val == null) {}
			else {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteBytes(val, dest);
			}
		} while (false);
	}
	/// <summary>
	/// Reads callback and the token bytes, and skips any other field.
	/// </summary>
	private static com.weldanix.corgi.protocol.SendAPNTokenReq Read(com.weldanix.corgi.protocol.SendAPNTokenReq instance, ProtoBuf.ProtoReader source)
	{
		int field;
		while((field = source.ReadFieldHeader()) > 0) {
			switch (field)
			{
				case 1: {
					if(instance == null) {
						com.weldanix.corgi.protocol.SendAPNTokenReq tmp = new com.weldanix.corgi.protocol.SendAPNTokenReq();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					instance.callback = source.ReadInt32();
					continue;
				}
				case 2: {
					if(instance == null) {
						com.weldanix.corgi.protocol.SendAPNTokenReq tmp = new com.weldanix.corgi.protocol.SendAPNTokenReq();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					com.weldanix.corgi.protocol.SendAPNTokenReq target = instance;
					byte[] oldVal = instance.token;
					// AppendBytes joins the newly read bytes onto oldVal. If field 2 appears
					// twice, or the passed-in instance already held a token, the result is the
					// concatenation rather than a replacement.
					byte[] val = ProtoBuf.ProtoReader.AppendBytes(oldVal, source);
					// The token is assigned only when the reader returned a non-null array, so a
					// null result leaves the existing token untouched.
					if(val != null)
					target.token = val;
					continue;
				}
				default: {
					if(instance == null) {
						com.weldanix.corgi.protocol.SendAPNTokenReq tmp = new com.weldanix.corgi.protocol.SendAPNTokenReq();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					source.SkipField();
					continue;
				}
			}
		}
		if(instance == null) {
			com.weldanix.corgi.protocol.SendAPNTokenReq tmp = new com.weldanix.corgi.protocol.SendAPNTokenReq();
			ProtoBuf.ProtoReader.NoteObject(tmp, source);
			instance = tmp;
		}
		return instance;
	}
	/// <summary>
	/// Writes callback as field 1 and result as field 2, each omitted when zero.
	/// </summary>
	private static void Write(com.weldanix.corgi.protocol.SendAPNTokenRes instance, ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(com.weldanix.corgi.protocol.SendAPNTokenRes))
			ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.SendAPNTokenRes), instance.GetType());
		do {
			int val = instance.callback;
			if(val != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(val, dest);
			}
		} while (false);
		do {
			int val = instance.result;
			if(val != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(val, dest);
			}
		} while (false);
	}
	/// <summary>
	/// Reads the response fields. An empty payload yields an object whose callback and result keep
	/// their constructor values.
	/// </summary>
	private static com.weldanix.corgi.protocol.SendAPNTokenRes Read(com.weldanix.corgi.protocol.SendAPNTokenRes instance, ProtoBuf.ProtoReader source)
	{
		int field;
		while((field = source.ReadFieldHeader()) > 0) {
			switch (field)
			{
				case 1: {
					if(instance == null) {
						com.weldanix.corgi.protocol.SendAPNTokenRes tmp = new com.weldanix.corgi.protocol.SendAPNTokenRes();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					instance.callback = source.ReadInt32();
					continue;
				}
				case 2: {
					if(instance == null) {
						com.weldanix.corgi.protocol.SendAPNTokenRes tmp = new com.weldanix.corgi.protocol.SendAPNTokenRes();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					instance.result = source.ReadInt32();
					continue;
				}
				default: {
					if(instance == null) {
						com.weldanix.corgi.protocol.SendAPNTokenRes tmp = new com.weldanix.corgi.protocol.SendAPNTokenRes();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					source.SkipField();
					continue;
				}
			}
		}
		if(instance == null) {
			com.weldanix.corgi.protocol.SendAPNTokenRes tmp = new com.weldanix.corgi.protocol.SendAPNTokenRes();
			ProtoBuf.ProtoReader.NoteObject(tmp, source);
			instance = tmp;
		}
		return instance;
	}
	/// <summary>
	/// Writes callback and friendCount as varint fields 1 and 2, each omitted when zero.
	/// </summary>
	private static void Write(com.weldanix.corgi.protocol.ReportAddingQQFriendReq instance, ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(com.weldanix.corgi.protocol.ReportAddingQQFriendReq))
			ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.ReportAddingQQFriendReq), instance.GetType());
		do {
			int val = instance.callback;
			if(val != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(val, dest);
			}
		} while (false);
		do {
			int val = instance.friendCount;
			if(val != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(val, dest);
			}
		} while (false);
	}
	/// <summary>
	/// Reads callback and friendCount. If either field repeats, the later value replaces the
	/// earlier one.
	/// </summary>
	private static com.weldanix.corgi.protocol.ReportAddingQQFriendReq Read(com.weldanix.corgi.protocol.ReportAddingQQFriendReq instance, ProtoBuf.ProtoReader source)
	{
		int field;
		while((field = source.ReadFieldHeader()) > 0) {
			switch (field)
			{
				case 1: {
					if(instance == null) {
						com.weldanix.corgi.protocol.ReportAddingQQFriendReq tmp = new com.weldanix.corgi.protocol.ReportAddingQQFriendReq();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					instance.callback = source.ReadInt32();
					continue;
				}
				case 2: {
					if(instance == null) {
						com.weldanix.corgi.protocol.ReportAddingQQFriendReq tmp = new com.weldanix.corgi.protocol.ReportAddingQQFriendReq();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					instance.friendCount = source.ReadInt32();
					continue;
				}
				default: {
					if(instance == null) {
						com.weldanix.corgi.protocol.ReportAddingQQFriendReq tmp = new com.weldanix.corgi.protocol.ReportAddingQQFriendReq();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					source.SkipField();
					continue;
				}
			}
		}
		if(instance == null) {
			com.weldanix.corgi.protocol.ReportAddingQQFriendReq tmp = new com.weldanix.corgi.protocol.ReportAddingQQFriendReq();
			ProtoBuf.ProtoReader.NoteObject(tmp, source);
			instance = tmp;
		}
		return instance;
	}
	/// <summary>
	/// Writes callback as field 1 and result as field 2, each only when nonzero.
	/// </summary>
	private static void Write(com.weldanix.corgi.protocol.ReportAddingQQFriendRes instance, ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(com.weldanix.corgi.protocol.ReportAddingQQFriendRes))
			ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.ReportAddingQQFriendRes), instance.GetType());
		do {
			int val = instance.callback;
			if(val != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(val, dest);
			}
		} while (false);
		do {
			int val = instance.result;
			if(val != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(val, dest);
			}
		} while (false);
	}
	/// <summary>
	/// Decodes the response in the same shape as the other result messages, with unknown fields
	/// skipped.
	/// </summary>
	private static com.weldanix.corgi.protocol.ReportAddingQQFriendRes Read(com.weldanix.corgi.protocol.ReportAddingQQFriendRes instance, ProtoBuf.ProtoReader source)
	{
		int field;
		while((field = source.ReadFieldHeader()) > 0) {
			switch (field)
			{
				case 1: {
					if(instance == null) {
						com.weldanix.corgi.protocol.ReportAddingQQFriendRes tmp = new com.weldanix.corgi.protocol.ReportAddingQQFriendRes();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					instance.callback = source.ReadInt32();
					continue;
				}
				case 2: {
					if(instance == null) {
						com.weldanix.corgi.protocol.ReportAddingQQFriendRes tmp = new com.weldanix.corgi.protocol.ReportAddingQQFriendRes();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					instance.result = source.ReadInt32();
					continue;
				}
				default: {
					if(instance == null) {
						com.weldanix.corgi.protocol.ReportAddingQQFriendRes tmp = new com.weldanix.corgi.protocol.ReportAddingQQFriendRes();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					source.SkipField();
					continue;
				}
			}
		}
		if(instance == null) {
			com.weldanix.corgi.protocol.ReportAddingQQFriendRes tmp = new com.weldanix.corgi.protocol.ReportAddingQQFriendRes();
			ProtoBuf.ProtoReader.NoteObject(tmp, source);
			instance = tmp;
		}
		return instance;
	}
	/// <summary>
	/// The only member written is callback, so a callback of 0 produces a zero-length message that
	/// the matching Read turns into a default object.
	/// </summary>
	private static void Write(com.weldanix.corgi.protocol.ReportSendingMicroblogReq instance, ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(com.weldanix.corgi.protocol.ReportSendingMicroblogReq))
			ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.ReportSendingMicroblogReq), instance.GetType());
		do {
			int val = instance.callback;
			if(val != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(val, dest);
			}
		} while (false);
	}
	/// <summary>
	/// Field 1 is the only field recognised, and every other field is skipped.
	/// </summary>
	private static com.weldanix.corgi.protocol.ReportSendingMicroblogReq Read(com.weldanix.corgi.protocol.ReportSendingMicroblogReq instance, ProtoBuf.ProtoReader source)
	{
		int field;
		while((field = source.ReadFieldHeader()) > 0) {
			switch (field)
			{
				case 1: {
					if(instance == null) {
						com.weldanix.corgi.protocol.ReportSendingMicroblogReq tmp = new com.weldanix.corgi.protocol.ReportSendingMicroblogReq();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					instance.callback = source.ReadInt32();
					continue;
				}
				default: {
					if(instance == null) {
						com.weldanix.corgi.protocol.ReportSendingMicroblogReq tmp = new com.weldanix.corgi.protocol.ReportSendingMicroblogReq();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					source.SkipField();
					continue;
				}
			}
		}
		if(instance == null) {
			com.weldanix.corgi.protocol.ReportSendingMicroblogReq tmp = new com.weldanix.corgi.protocol.ReportSendingMicroblogReq();
			ProtoBuf.ProtoReader.NoteObject(tmp, source);
			instance = tmp;
		}
		return instance;
	}
	/// <summary>
	/// Writes callback as field 1 and result as field 2, each omitted when zero.
	/// </summary>
	private static void Write(com.weldanix.corgi.protocol.ReportSendingMicroblogRes instance, ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(com.weldanix.corgi.protocol.ReportSendingMicroblogRes))
			ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.ReportSendingMicroblogRes), instance.GetType());
		do {
			int val = instance.callback;
			if(val != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(val, dest);
			}
		} while (false);
		do {
			int val = instance.result;
			if(val != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(val, dest);
			}
		} while (false);
	}
	/// <summary>
	/// Reads callback and result. A call with an existing instance leaves any field that is absent
	/// from the payload unchanged.
	/// </summary>
	private static com.weldanix.corgi.protocol.ReportSendingMicroblogRes Read(com.weldanix.corgi.protocol.ReportSendingMicroblogRes instance, ProtoBuf.ProtoReader source)
	{
		int field;
		while((field = source.ReadFieldHeader()) > 0) {
			switch (field)
			{
				case 1: {
					if(instance == null) {
						com.weldanix.corgi.protocol.ReportSendingMicroblogRes tmp = new com.weldanix.corgi.protocol.ReportSendingMicroblogRes();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					instance.callback = source.ReadInt32();
					continue;
				}
				case 2: {
					if(instance == null) {
						com.weldanix.corgi.protocol.ReportSendingMicroblogRes tmp = new com.weldanix.corgi.protocol.ReportSendingMicroblogRes();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					instance.result = source.ReadInt32();
					continue;
				}
				default: {
					if(instance == null) {
						com.weldanix.corgi.protocol.ReportSendingMicroblogRes tmp = new com.weldanix.corgi.protocol.ReportSendingMicroblogRes();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					source.SkipField();
					continue;
				}
			}
		}
		if(instance == null) {
			com.weldanix.corgi.protocol.ReportSendingMicroblogRes tmp = new com.weldanix.corgi.protocol.ReportSendingMicroblogRes();
			ProtoBuf.ProtoReader.NoteObject(tmp, source);
			instance = tmp;
		}
		return instance;
	}
	/// <summary>
	/// Writes callback as field 1 and name as a length-delimited, UTF-8 field 2. For example, the
	/// name abc encodes as 12 03 61 62 63.
	/// </summary>
	private static void Write(com.weldanix.corgi.protocol.UpdateNameReq instance, ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(com.weldanix.corgi.protocol.UpdateNameReq))
			ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.UpdateNameReq), instance.GetType());
		do {
			int val = instance.callback;
			if(val != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
				ProtoBuf.ProtoWriter.WriteInt32(val, dest);
			}
		} while (false);
		do {
			String val = instance.name;
			if(val == null) {}
			else {
			// Both a null and an empty name are left out, so neither reaches the wire.
			if(val == "") {}
			else {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				ProtoBuf.ProtoWriter.WriteString(val, dest);
			}
			}
		} while (false);
	}
	/// <summary>
	/// Reads callback and name, and skips every other field number.
	/// </summary>
	private static com.weldanix.corgi.protocol.UpdateNameReq Read(com.weldanix.corgi.protocol.UpdateNameReq instance, ProtoBuf.ProtoReader source)
	{
		int field;
		while((field = source.ReadFieldHeader()) > 0) {
			switch (field)
			{
				case 1: {
					if(instance == null) {
						com.weldanix.corgi.protocol.UpdateNameReq tmp = new com.weldanix.corgi.protocol.UpdateNameReq();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					instance.callback = source.ReadInt32();
					continue;
				}
				case 2: {
					if(instance == null) {
						com.weldanix.corgi.protocol.UpdateNameReq tmp = new com.weldanix.corgi.protocol.UpdateNameReq();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					com.weldanix.corgi.protocol.UpdateNameReq target = instance;
					// ReadString consumes the length prefix and the bytes that follow it.
					String val = source.ReadString();
					// The name is replaced only when a non-null string was read; otherwise the
					// instance keeps its previous name.
					if(val != null)
					target.name = val;
					continue;
				}
				default: {
					if(instance == null) {
						com.weldanix.corgi.protocol.UpdateNameReq tmp = new com.weldanix.corgi.protocol.UpdateNameReq();
						ProtoBuf.ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					source.SkipField();
					continue;
				}
			}
		}
		// Guarantees a non-null UpdateNameReq even when the payload carried no fields at all.
		if(instance == null) {
			com.weldanix.corgi.protocol.UpdateNameReq tmp = new com.weldanix.corgi.protocol.UpdateNameReq();
			ProtoBuf.ProtoReader.NoteObject(tmp, source);
			instance = tmp;
		}
		return instance;
	}
}
