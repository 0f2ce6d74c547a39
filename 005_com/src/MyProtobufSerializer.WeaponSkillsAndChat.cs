/*
 * Hand-written protobuf wire encoding and decoding for several request, response and chat-push
 * message types, with one static Write and one static Read overload per type, chosen by the
 * parameter type. Each Write emits fields in ascending field-number order and leaves out scalar
 * fields that equal zero and reference fields that are null. Each Read loops over field headers
 * until the reader reports none, creating the instance only when it first needs one and
 * registering it through NoteObject. List-valued chat messages pass each element to the
 * ChatMessage overloads of Write and Read, so nested messages use the same paired pattern inside
 * length-prefixed sub-items.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class MyProtobufSerializer : TypeModel
{
	/// <summary>
	/// Encodes an UpdateNameRes as field 1 (callback) and field 2 (result), both varint int32; a
	/// message whose two values are zero produces no bytes at all.
	/// </summary>
	private static void Write(com.weldanix.corgi.protocol.UpdateNameRes obj, ProtoWriter dest)
	{
		// Accepts the exact runtime type only, so a derived instance raises an error instead of
		// being silently written as the base message and losing its extra data.
		if (obj.GetType() != typeof(com.weldanix.corgi.protocol.UpdateNameRes)) MyProtobufSerializer.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.UpdateNameRes), obj.GetType());
		int field1_WriteValue = obj.callback;
		// Zero matches the protobuf default and is skipped; a reader that sees no field 1 leaves
		// the property at its default, so the round trip still gives 0. Negative values are not
		// skipped, because only zero is tested.
		if (field1_WriteValue != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(field1_WriteValue, dest);
		}
		int field2_WriteValue = obj.result;
		if (field2_WriteValue != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(field2_WriteValue, dest);
		}
	}

	/// <summary>
	/// Decodes an UpdateNameRes into the given instance, or into a new one when instance is null,
	/// and returns it. Fields may come in any order, and a repeated field number overwrites the
	/// earlier value.
	/// </summary>
	private static com.weldanix.corgi.protocol.UpdateNameRes Read(com.weldanix.corgi.protocol.UpdateNameRes instance, ProtoReader source)
	{
		int fieldNumber;
		// ReadFieldHeader returns a positive field number per field and zero or less at the end of
		// the current message or sub-item, which ends the loop.
		while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
		{
			case 1:
				// Creates the object lazily on the first field, and NoteObject registers it with
				// the reader before any member is assigned.
				if (instance == null) { ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.UpdateNameRes(), source); }
				instance.callback = source.ReadInt32();
				break;
			case 2:
				if (instance == null) { ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.UpdateNameRes(), source); }
				instance.result = source.ReadInt32();
				break;
			default:
				// Unknown field numbers are consumed and discarded with SkipField, so messages
				// from a peer with extra fields still decode.
				if (instance == null) { ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.UpdateNameRes(), source); }
				source.SkipField();
				break;
		}
		// Covers an empty payload: with no fields read, the loop never created an object, so the
		// caller still gets a non-null instance with default values.
		if (instance == null) { ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.UpdateNameRes(), source); }
		return instance;
	}

	/// <summary>
	/// Encodes a RefreshWeaponSkillReq as callback (1), currencyType (2), weaponGuid (3,
	/// length-delimited bytes) and lockedNumber (4).
	/// </summary>
	private static void Write(com.weldanix.corgi.protocol.RefreshWeaponSkillReq obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(com.weldanix.corgi.protocol.RefreshWeaponSkillReq)) MyProtobufSerializer.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.RefreshWeaponSkillReq), obj.GetType());
		int field1_WriteValue = obj.callback;
		if (field1_WriteValue != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(field1_WriteValue, dest);
		}
		int field2_WriteValue = obj.currencyType;
		if (field2_WriteValue != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(field2_WriteValue, dest);
		}
		byte[] field3_WriteValue = obj.weaponGuid;
		// Only null suppresses the bytes field; a zero-length array is still written as a header
		// with a length of zero.
		if (field3_WriteValue != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteBytes(field3_WriteValue, dest);
		}
		int field4_WriteValue = obj.lockedNumber;
		if (field4_WriteValue != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(field4_WriteValue, dest);
		}
	}

	/// <summary>
	/// Decodes a RefreshWeaponSkillReq; the int fields overwrite, while field 3 goes through
	/// AppendBytes with the current array.
	/// </summary>
	private static com.weldanix.corgi.protocol.RefreshWeaponSkillReq Read(com.weldanix.corgi.protocol.RefreshWeaponSkillReq instance, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
		{
			case 1:
				if (instance == null) { ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.RefreshWeaponSkillReq(), source); }
				instance.callback = source.ReadInt32();
				break;
			case 2:
				if (instance == null) { ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.RefreshWeaponSkillReq(), source); }
				instance.currencyType = source.ReadInt32();
				break;
			case 3:
				if (instance == null) { ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.RefreshWeaponSkillReq(), source); }
				// The instance is copied to a local before the append call, and the field is
				// assigned only when a non-null array comes back, so a null result leaves the
				// existing weaponGuid untouched.
				com.weldanix.corgi.protocol.RefreshWeaponSkillReq target = instance;
				// AppendBytes receives the array already on the instance, so when field 3 occurs
				// more than once, or the instance was passed in already populated, the bytes are
				// joined rather than replaced.
				byte[] guidBytes = ProtoReader.AppendBytes(instance.weaponGuid, source);
				if (guidBytes != null) { target.weaponGuid = guidBytes; }
				break;
			case 4:
				if (instance == null) { ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.RefreshWeaponSkillReq(), source); }
				instance.lockedNumber = source.ReadInt32();
				break;
			default:
				if (instance == null) { ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.RefreshWeaponSkillReq(), source); }
				source.SkipField();
				break;
		}
		if (instance == null) { ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.RefreshWeaponSkillReq(), source); }
		return instance;
	}

	/// <summary>
	/// Encodes a RefreshWeaponSkillRes with the same callback/result layout as the other response
	/// types in this class.
	/// </summary>
	private static void Write(com.weldanix.corgi.protocol.RefreshWeaponSkillRes obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(com.weldanix.corgi.protocol.RefreshWeaponSkillRes)) MyProtobufSerializer.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.RefreshWeaponSkillRes), obj.GetType());
		int field1_WriteValue = obj.callback;
		if (field1_WriteValue != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(field1_WriteValue, dest);
		}
		int field2_WriteValue = obj.result;
		if (field2_WriteValue != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(field2_WriteValue, dest);
		}
	}

	/// <summary>
	/// Decodes a RefreshWeaponSkillRes; same loop shape as the UpdateNameRes reader, with fields 1
	/// and 2 as int32 and everything else skipped.
	/// </summary>
	private static com.weldanix.corgi.protocol.RefreshWeaponSkillRes Read(com.weldanix.corgi.protocol.RefreshWeaponSkillRes instance, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
		{
			case 1:
				if (instance == null) { ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.RefreshWeaponSkillRes(), source); }
				instance.callback = source.ReadInt32();
				break;
			case 2:
				if (instance == null) { ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.RefreshWeaponSkillRes(), source); }
				instance.result = source.ReadInt32();
				break;
			default:
				if (instance == null) { ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.RefreshWeaponSkillRes(), source); }
				source.SkipField();
				break;
		}
		if (instance == null) { ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.RefreshWeaponSkillRes(), source); }
		return instance;
	}

	/// <summary>
	/// Encodes a SaveWeaponSkillReq: callback as field 1, weaponGuid as field 2 bytes, and skillIDs
	/// as repeated field 3.
	/// </summary>
	private static void Write(com.weldanix.corgi.protocol.SaveWeaponSkillReq obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(com.weldanix.corgi.protocol.SaveWeaponSkillReq)) MyProtobufSerializer.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.SaveWeaponSkillReq), obj.GetType());
		int field1_WriteValue = obj.callback;
		if (field1_WriteValue != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(field1_WriteValue, dest);
		}
		byte[] field2_WriteValue = obj.weaponGuid;
		if (field2_WriteValue != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteBytes(field2_WriteValue, dest);
		}
		List<int> field3_WriteValue = obj.skillIDs;
		// A null list writes nothing, and so does an empty list, since the loop has no elements to
		// visit.
		if (field3_WriteValue != null)
		{
			List<int> field3_WriteItems = field3_WriteValue;
			// The list is written unpacked, with a separate field-3 header before every element.
			// Zeros are not filtered out here, so [5, 0] produces two field-3 varints, 5 and then
			// 0.
			using (List<int>.Enumerator enumerator = field3_WriteItems.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					int skillID = enumerator.Current;
					ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
					ProtoWriter.WriteInt32(skillID, dest);
				}
			}
		}
	}

	/// <summary>
	/// Decodes a SaveWeaponSkillReq, accepting skillIDs in either packed or unpacked form.
	/// </summary>
	private static com.weldanix.corgi.protocol.SaveWeaponSkillReq Read(com.weldanix.corgi.protocol.SaveWeaponSkillReq instance, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
		{
			case 1:
				if (instance == null) { ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.SaveWeaponSkillReq(), source); }
				instance.callback = source.ReadInt32();
				break;
			case 2:
				if (instance == null) { ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.SaveWeaponSkillReq(), source); }
				// Same guarded append as the refresh request: the existing weaponGuid is passed
				// in, and it is replaced only by a non-null result.
				com.weldanix.corgi.protocol.SaveWeaponSkillReq target = instance;
				byte[] guidBytes = ProtoReader.AppendBytes(instance.weaponGuid, source);
				if (guidBytes != null) { target.weaponGuid = guidBytes; }
				break;
			case 3:
				if (instance == null) { ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.SaveWeaponSkillReq(), source); }
				// Starts from the instance's current list, or a fresh empty list when that is
				// null, and appends the decoded ids in wire order.
				List<int> skillIDs = instance.skillIDs;
				if (skillIDs == null) { skillIDs = new List<int>(); }
				
				// Wire type String on a varint field means the packed encoding: one
				// length-prefixed block of back-to-back varints, read until HasSubValue reports
				// the block is used up. Otherwise, in the unpacked branch, each value has its own
				// header, and TryReadFieldHeader keeps consuming headers only while the next one
				// is also field 3. For example, three consecutive field-3 varints 4, 7 and 9 give
				// 4, 7, 9 in a single pass.
				if (source.WireType == WireType.String)
				{
					SubItemToken packedToken = ProtoReader.StartSubItem(source);
					while (ProtoReader.HasSubValue(WireType.Variant, source)) { skillIDs.Add(source.ReadInt32()); }
					// EndSubItem must be paired with the token from StartSubItem, so that the
					// reader's position and limit return to the enclosing message after the packed
					// block.
					ProtoReader.EndSubItem(packedToken, source);
				}
				else { do skillIDs.Add(source.ReadInt32()); while (source.TryReadFieldHeader(fieldNumber)); }
				break;
			default:
				if (instance == null) { ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.SaveWeaponSkillReq(), source); }
				source.SkipField();
				break;
		}
		if (instance == null) { ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.SaveWeaponSkillReq(), source); }
		return instance;
	}

	/// <summary>
	/// Encodes a SaveWeaponSkillRes with the callback/result pair, each omitted when zero.
	/// </summary>
	private static void Write(com.weldanix.corgi.protocol.SaveWeaponSkillRes obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(com.weldanix.corgi.protocol.SaveWeaponSkillRes)) MyProtobufSerializer.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.SaveWeaponSkillRes), obj.GetType());
		int field1_WriteValue = obj.callback;
		if (field1_WriteValue != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(field1_WriteValue, dest);
		}
		int field2_WriteValue = obj.result;
		if (field2_WriteValue != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(field2_WriteValue, dest);
		}
	}

	/// <summary>
	/// Decodes a SaveWeaponSkillRes: fields 1 and 2 as int32, and any other field skipped.
	/// </summary>
	private static com.weldanix.corgi.protocol.SaveWeaponSkillRes Read(com.weldanix.corgi.protocol.SaveWeaponSkillRes instance, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
		{
			case 1:
				if (instance == null) { ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.SaveWeaponSkillRes(), source); }
				instance.callback = source.ReadInt32();
				break;
			case 2:
				if (instance == null) { ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.SaveWeaponSkillRes(), source); }
				instance.result = source.ReadInt32();
				break;
			default:
				if (instance == null) { ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.SaveWeaponSkillRes(), source); }
				source.SkipField();
				break;
		}
		if (instance == null) { ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.SaveWeaponSkillRes(), source); }
		return instance;
	}

	/// <summary>
	/// Encodes a SeekSaveHelpReq, whose only field is callback; with callback zero the message is
	/// empty on the wire.
	/// </summary>
	private static void Write(com.weldanix.corgi.protocol.SeekSaveHelpReq obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(com.weldanix.corgi.protocol.SeekSaveHelpReq)) MyProtobufSerializer.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.SeekSaveHelpReq), obj.GetType());
		int field1_WriteValue = obj.callback;
		if (field1_WriteValue != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(field1_WriteValue, dest);
		}
	}

	/// <summary>
	/// Decodes a SeekSaveHelpReq; an empty payload still yields a new instance with callback 0.
	/// </summary>
	private static com.weldanix.corgi.protocol.SeekSaveHelpReq Read(com.weldanix.corgi.protocol.SeekSaveHelpReq instance, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
		{
			case 1:
				if (instance == null) { ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.SeekSaveHelpReq(), source); }
				instance.callback = source.ReadInt32();
				break;
			default:
				if (instance == null) { ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.SeekSaveHelpReq(), source); }
				source.SkipField();
				break;
		}
		if (instance == null) { ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.SeekSaveHelpReq(), source); }
		return instance;
	}

	/// <summary>
	/// Encodes a SeekSaveHelpRes as callback (1) and result (2).
	/// </summary>
	private static void Write(com.weldanix.corgi.protocol.SeekSaveHelpRes obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(com.weldanix.corgi.protocol.SeekSaveHelpRes)) MyProtobufSerializer.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.SeekSaveHelpRes), obj.GetType());
		int field1_WriteValue = obj.callback;
		if (field1_WriteValue != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(field1_WriteValue, dest);
		}
		int field2_WriteValue = obj.result;
		if (field2_WriteValue != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(field2_WriteValue, dest);
		}
	}

	/// <summary>
	/// Decodes a SeekSaveHelpRes in the same way as the other callback/result responses.
	/// </summary>
	private static com.weldanix.corgi.protocol.SeekSaveHelpRes Read(com.weldanix.corgi.protocol.SeekSaveHelpRes instance, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
		{
			case 1:
				if (instance == null) { ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.SeekSaveHelpRes(), source); }
				instance.callback = source.ReadInt32();
				break;
			case 2:
				if (instance == null) { ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.SeekSaveHelpRes(), source); }
				instance.result = source.ReadInt32();
				break;
			default:
				if (instance == null) { ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.SeekSaveHelpRes(), source); }
				source.SkipField();
				break;
		}
		if (instance == null) { ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.SeekSaveHelpRes(), source); }
		return instance;
	}

	/// <summary>
	/// Encodes a ChatReq: callback (1), accountID (2), content (3, UTF-8 string) and chatType (4).
	/// </summary>
	private static void Write(com.weldanix.corgi.protocol.ChatReq obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(com.weldanix.corgi.protocol.ChatReq)) MyProtobufSerializer.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.ChatReq), obj.GetType());
		int field1_WriteValue = obj.callback;
		if (field1_WriteValue != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(field1_WriteValue, dest);
		}
		int field2_WriteValue = obj.accountID;
		if (field2_WriteValue != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(field2_WriteValue, dest);
		}
		string field3_WriteValue = obj.content;
		// Both null and the empty string count as default for content, so "" is not sent and reads
		// back as whatever default the ChatReq type gives content.
		if (field3_WriteValue != null && field3_WriteValue != "")
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			ProtoWriter.WriteString(field3_WriteValue, dest);
		}
		int field4_WriteValue = obj.chatType;
		if (field4_WriteValue != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(field4_WriteValue, dest);
		}
	}

	/// <summary>
	/// Decodes a ChatReq; a later duplicate of any field replaces the earlier value, including
	/// content.
	/// </summary>
	private static com.weldanix.corgi.protocol.ChatReq Read(com.weldanix.corgi.protocol.ChatReq instance, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
		{
			case 1:
				if (instance == null) { ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.ChatReq(), source); }
				instance.callback = source.ReadInt32();
				break;
			case 2:
				if (instance == null) { ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.ChatReq(), source); }
				instance.accountID = source.ReadInt32();
				break;
			case 3:
				if (instance == null) { ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.ChatReq(), source); }
				com.weldanix.corgi.protocol.ChatReq target = instance;
				// The string is read into a local and assigned only when non-null, so the instance
				// is written only with a real value.
				string contentValue = source.ReadString();
				if (contentValue != null) { target.content = contentValue; }
				break;
			case 4:
				if (instance == null) { ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.ChatReq(), source); }
				instance.chatType = source.ReadInt32();
				break;
			default:
				if (instance == null) { ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.ChatReq(), source); }
				source.SkipField();
				break;
		}
		if (instance == null) { ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.ChatReq(), source); }
		return instance;
	}

	/// <summary>
	/// Encodes a ChatRes as callback (1) and result (2).
	/// </summary>
	private static void Write(com.weldanix.corgi.protocol.ChatRes obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(com.weldanix.corgi.protocol.ChatRes)) MyProtobufSerializer.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.ChatRes), obj.GetType());
		int field1_WriteValue = obj.callback;
		if (field1_WriteValue != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(field1_WriteValue, dest);
		}
		int field2_WriteValue = obj.result;
		if (field2_WriteValue != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(field2_WriteValue, dest);
		}
	}

	/// <summary>
	/// Decodes a ChatRes with the same loop, lazy creation and unknown-field skipping as the other
	/// responses.
	/// </summary>
	private static com.weldanix.corgi.protocol.ChatRes Read(com.weldanix.corgi.protocol.ChatRes instance, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
		{
			case 1:
				if (instance == null) { ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.ChatRes(), source); }
				instance.callback = source.ReadInt32();
				break;
			case 2:
				if (instance == null) { ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.ChatRes(), source); }
				instance.result = source.ReadInt32();
				break;
			default:
				if (instance == null) { ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.ChatRes(), source); }
				source.SkipField();
				break;
		}
		if (instance == null) { ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.ChatRes(), source); }
		return instance;
	}

	/// <summary>
	/// Encodes an AddWorldChatMessage as repeated field 1, with each ChatMessage as its own
	/// length-delimited nested message.
	/// </summary>
	private static void Write(com.weldanix.corgi.protocol.AddWorldChatMessage obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(com.weldanix.corgi.protocol.AddWorldChatMessage)) MyProtobufSerializer.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.AddWorldChatMessage), obj.GetType());
		List<com.weldanix.corgi.protocol.ChatMessage> field1_WriteValue = obj.chatMessage;
		// Null and empty lists both produce no bytes. A null element is still handed to
		// StartSubItem and the ChatMessage Write overload, so its handling depends on those calls.
		if (field1_WriteValue != null)
		{
			List<com.weldanix.corgi.protocol.ChatMessage> field1_WriteItems = field1_WriteValue;
			using (List<com.weldanix.corgi.protocol.ChatMessage>.Enumerator enumerator = field1_WriteItems.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					com.weldanix.corgi.protocol.ChatMessage item = enumerator.Current;
					ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
					// StartSubItem reserves the length prefix for the nested message and
					// EndSubItem fills it in. Any write between the two counts toward that
					// element's length, so the three calls must stay together in this order.
					SubItemToken token = ProtoWriter.StartSubItem(item, dest);
					MyProtobufSerializer.Write(item, dest);
					ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
	}

	/// <summary>
	/// Decodes an AddWorldChatMessage, reading each field-1 occurrence as a nested ChatMessage and
	/// appending it in wire order.
	/// </summary>
	private static com.weldanix.corgi.protocol.AddWorldChatMessage Read(com.weldanix.corgi.protocol.AddWorldChatMessage instance, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0) switch (fieldNumber)
		{
			case 1:
				if (instance == null) { ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.AddWorldChatMessage(), source); }
				// Starts from the instance's current list, or a new empty one when none exists;
				// decoded messages are appended and never merged with existing entries.
				List<com.weldanix.corgi.protocol.ChatMessage> chatMessages = instance.chatMessage;
				if (chatMessages == null) { chatMessages = new List<com.weldanix.corgi.protocol.ChatMessage>(); }
				
				do
				{
					// Each element is bounded by StartSubItem, so the ChatMessage reader stops at
					// the end of that element rather than running into the next field of the outer
					// message.
					SubItemToken itemToken = ProtoReader.StartSubItem(source);
					// A null instance is passed, so every element becomes a new ChatMessage object
					// instead of filling in an existing one.
					com.weldanix.corgi.protocol.ChatMessage message = MyProtobufSerializer.Read((com.weldanix.corgi.protocol.ChatMessage)null, source);
					ProtoReader.EndSubItem(itemToken, source);
					chatMessages.Add(message);
				}
				while (source.TryReadFieldHeader(fieldNumber));
				break;
			default:
				if (instance == null) { ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.AddWorldChatMessage(), source); }
				source.SkipField();
				break;
		}
		if (instance == null) { ProtoReader.NoteObject(instance = new com.weldanix.corgi.protocol.AddWorldChatMessage(), source); }
		return instance;
	}

	/// <summary>
	/// Encodes an AddGuildChatMessage with the same layout as the world variant: repeated field 1
	/// of nested ChatMessage sub-items.
	/// </summary>
	private static void Write(com.weldanix.corgi.protocol.AddGuildChatMessage obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(com.weldanix.corgi.protocol.AddGuildChatMessage)) MyProtobufSerializer.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.AddGuildChatMessage), obj.GetType());
		List<com.weldanix.corgi.protocol.ChatMessage> field1_WriteValue = obj.chatMessage;
		if (field1_WriteValue != null)
		{
			List<com.weldanix.corgi.protocol.ChatMessage> field1_WriteItems = field1_WriteValue;
			using (List<com.weldanix.corgi.protocol.ChatMessage>.Enumerator enumerator = field1_WriteItems.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					com.weldanix.corgi.protocol.ChatMessage item = enumerator.Current;
					// Every element gets its own field-1 header with wire type String, because
					// nested messages use the length-delimited encoding and are not packed.
					ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
					SubItemToken token = ProtoWriter.StartSubItem(item, dest);
					MyProtobufSerializer.Write(item, dest);
					ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
	}
}
