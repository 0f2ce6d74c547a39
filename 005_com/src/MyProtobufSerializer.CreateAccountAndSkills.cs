/*
 * Converts account-creation, skill, quest-query and combat-message protocol objects to and from
 * the protobuf wire format, with one Read and one Write overload per message type on a TypeModel
 * partial class. Each Write first rejects any instance whose runtime type is not exactly its own,
 * then emits fields in ascending field-number order, leaving out most fields that hold a default
 * value. Each Read loops over field headers until the reader reports the end of the current
 * message. It creates the object on the first field it meets, registers it with the reader, and
 * skips field numbers it does not handle. Nested messages such as quests and combat messages are
 * framed with StartSubItem and EndSubItem and passed to the overload for their own type, so each
 * overload expects the reader or writer to be positioned at the start of that message's fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using com.weldanix.corgi.protocol;
public sealed partial class MyProtobufSerializer : TypeModel {
	/// <summary>
	/// Fills obj when one is passed in, or builds a new AddCombatMessage when obj is null. Field 1
	/// is a repeated embedded CombatMessage; any other field number is skipped.
	/// </summary>
	private static global::com.weldanix.corgi.protocol.AddCombatMessage Read(global::com.weldanix.corgi.protocol.AddCombatMessage obj, ProtoReader source)
	{
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop.
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch(fieldNumber) {
				case 1:
					// The object is created lazily on the first field, and NoteObject records it
					// with the reader for reference tracking. Every branch repeats this check so
					// that obj is non-null before it is touched.
					if(obj == null) { obj = new global::com.weldanix.corgi.protocol.AddCombatMessage(); ProtoReader.NoteObject(obj, source); }
					System.Collections.Generic.List<global::com.weldanix.corgi.protocol.CombatMessage> combatMessages = obj.combatMessage;
					if(combatMessages == null) combatMessages = new System.Collections.Generic.List<global::com.weldanix.corgi.protocol.CombatMessage>();
					// The field number is kept so the do/while can consume consecutive entries of
					// the same repeated field without going back through the switch.
					int listFieldNumber = source.FieldNumber;
					// TryReadFieldHeader consumes the next header only if it has the same field
					// number; otherwise it leaves it for the outer loop. Entries separated by
					// other fields therefore still arrive, on a later pass through case 1.
					do {
						System.Collections.Generic.List<global::com.weldanix.corgi.protocol.CombatMessage> targetList = combatMessages;
						// Each entry is length-delimited. StartSubItem limits the reader to that
						// entry's bytes, and the CombatMessage overload starts from null, so a
						// fresh item is built. EndSubItem then returns the reader to the outer
						// message.
						SubItemToken token = ProtoReader.StartSubItem(source);
						global::com.weldanix.corgi.protocol.CombatMessage item = MyProtobufSerializer.Read((global::com.weldanix.corgi.protocol.CombatMessage)null, source);
						ProtoReader.EndSubItem(token, source);
						targetList.Add(item);
					} while(source.TryReadFieldHeader(listFieldNumber));
					continue;
				default:
					if(obj == null) { obj = new global::com.weldanix.corgi.protocol.AddCombatMessage(); ProtoReader.NoteObject(obj, source); }
					// Unknown field numbers are skipped according to their wire type, so a message
					// carrying extra fields can still be read.
					source.SkipField();
					continue;
			}
		}
		// An empty message has no fields, so this step guarantees a non-null result even when
		// nothing was read.
		if(obj == null) { obj = new global::com.weldanix.corgi.protocol.AddCombatMessage(); ProtoReader.NoteObject(obj, source); }
		return obj;
	}
	/// <summary>
	/// Writes CreateAccountReq fields 1 to 7 in order. Strings are left out when null or empty and
	/// ints when zero, so an all-default request produces no bytes.
	/// </summary>
	private static void Write(global::com.weldanix.corgi.protocol.CreateAccountReq obj, ProtoWriter dest)
	{
		Type actualType = obj.GetType();
		// Only the exact type is accepted; ThrowUnexpectedSubtype throws for a derived instance
		// instead of writing it as the base type.
		if(actualType != typeof (global::com.weldanix.corgi.protocol.CreateAccountReq))
		{	TypeModel.ThrowUnexpectedSubtype(typeof (global::com.weldanix.corgi.protocol.CreateAccountReq), actualType);	}
		string name = obj.name;
		if(name != null) {
			// An empty string is treated like null and nothing is written, so a reader cannot tell
			// the two apart. For example, name "" with email "a" and every other member at its
			// default yields only the field 3 entry.
			if(!(name == "")) {
				// Field 1 with wire type String gives tag byte 0x0A, followed by the UTF-8 byte
				// length and the bytes.
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				ProtoWriter.WriteString(name, dest);
			}
		}
		string password = obj.password;
		if(password != null) {
			if(!(password == "")) {
				ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
				ProtoWriter.WriteString(password, dest);
			}
		}
		string email = obj.email;
		if(email != null) {
			if(!(email == "")) {
				ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
				ProtoWriter.WriteString(email, dest);
			}
		}
		int callback = obj.callback;
		// A zero callback is not sent, and a reader that finds no field 4 leaves callback as the
		// new object holds it.
		if(callback != 0) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(callback, dest);
		}
		string UDID = obj.UDID;
		if(UDID != null) {
			if(!(UDID == "")) {
				ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
				ProtoWriter.WriteString(UDID, dest);
			}
		}
		string gameInstanceUDID = obj.gameInstanceUDID;
		if(gameInstanceUDID != null) {
			if(!(gameInstanceUDID == "")) {
				ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
				ProtoWriter.WriteString(gameInstanceUDID, dest);
			}
		}
		int device = obj.device;
		if(device != 0) {
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			ProtoWriter.WriteInt32(device, dest);
		}
	}
	/// <summary>
	/// Reads fields 1 to 7 into a CreateAccountReq; when a field number repeats, the later value
	/// overwrites the earlier one.
	/// </summary>
	private static global::com.weldanix.corgi.protocol.CreateAccountReq Read(global::com.weldanix.corgi.protocol.CreateAccountReq obj, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch(fieldNumber) {
				case 1:
					if(obj == null) { obj = new global::com.weldanix.corgi.protocol.CreateAccountReq(); ProtoReader.NoteObject(obj, source); }
					// The target is captured before the read, and the string is assigned only when
					// ReadString returns non-null, so any earlier value otherwise stays.
					global::com.weldanix.corgi.protocol.CreateAccountReq nameTarget = obj;
					string name = source.ReadString();
					if(name != null) {
						nameTarget.name = name;
					}
					continue;
				case 2:
					if(obj == null) { obj = new global::com.weldanix.corgi.protocol.CreateAccountReq(); ProtoReader.NoteObject(obj, source); }
					global::com.weldanix.corgi.protocol.CreateAccountReq passwordTarget = obj;
					string password = source.ReadString();
					if(password != null) {
						passwordTarget.password = password;
					}
					continue;
				case 3:
					if(obj == null) { obj = new global::com.weldanix.corgi.protocol.CreateAccountReq(); ProtoReader.NoteObject(obj, source); }
					global::com.weldanix.corgi.protocol.CreateAccountReq emailTarget = obj;
					string email = source.ReadString();
					if(email != null) {
						emailTarget.email = email;
					}
					continue;
				case 4:
					if(obj == null) { obj = new global::com.weldanix.corgi.protocol.CreateAccountReq(); ProtoReader.NoteObject(obj, source); }
					// Int fields are read as varints straight into the object, with no range check
					// beyond Int32.
					obj.callback = source.ReadInt32();
					continue;
				case 5:
					if(obj == null) { obj = new global::com.weldanix.corgi.protocol.CreateAccountReq(); ProtoReader.NoteObject(obj, source); }
					global::com.weldanix.corgi.protocol.CreateAccountReq udidTarget = obj;
					string UDID = source.ReadString();
					if(UDID != null) {
						udidTarget.UDID = UDID;
					}
					continue;
				case 6:
					if(obj == null) { obj = new global::com.weldanix.corgi.protocol.CreateAccountReq(); ProtoReader.NoteObject(obj, source); }
					global::com.weldanix.corgi.protocol.CreateAccountReq instanceUdidTarget = obj;
					string gameInstanceUDID = source.ReadString();
					if(gameInstanceUDID != null) {
						instanceUdidTarget.gameInstanceUDID = gameInstanceUDID;
					}
					continue;
				case 7:
					if(obj == null) { obj = new global::com.weldanix.corgi.protocol.CreateAccountReq(); ProtoReader.NoteObject(obj, source); }
					obj.device = source.ReadInt32();
					continue;
				default:
					if(obj == null) { obj = new global::com.weldanix.corgi.protocol.CreateAccountReq(); ProtoReader.NoteObject(obj, source); }
					source.SkipField();
					continue;
			}
		}
		if(obj == null) { obj = new global::com.weldanix.corgi.protocol.CreateAccountReq(); ProtoReader.NoteObject(obj, source); }
		return obj;
	}
	/// <summary>
	/// result is field 1 and callback is field 2, each left out at zero. For example, result 3 and
	/// callback 0 are written as the two bytes 08 03.
	/// </summary>
	private static void Write(global::com.weldanix.corgi.protocol.CreateAccountRes obj, ProtoWriter dest)
	{
		Type actualType = obj.GetType();
		if(actualType != typeof (global::com.weldanix.corgi.protocol.CreateAccountRes))
		{	TypeModel.ThrowUnexpectedSubtype(typeof (global::com.weldanix.corgi.protocol.CreateAccountRes), actualType);	}
		int result = obj.result;
		if(result != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(result, dest);
		}
		int callback = obj.callback;
		if(callback != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(callback, dest);
		}
	}
	/// <summary>
	/// Mirrors the writer above; a field that is absent leaves that member as the new object set
	/// it.
	/// </summary>
	private static global::com.weldanix.corgi.protocol.CreateAccountRes Read(global::com.weldanix.corgi.protocol.CreateAccountRes obj, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch(fieldNumber) {
				case 1:
					if(obj == null) { obj = new global::com.weldanix.corgi.protocol.CreateAccountRes(); ProtoReader.NoteObject(obj, source); }
					obj.result = source.ReadInt32();
					continue;
				case 2:
					if(obj == null) { obj = new global::com.weldanix.corgi.protocol.CreateAccountRes(); ProtoReader.NoteObject(obj, source); }
					obj.callback = source.ReadInt32();
					continue;
				default:
					if(obj == null) { obj = new global::com.weldanix.corgi.protocol.CreateAccountRes(); ProtoReader.NoteObject(obj, source); }
					source.SkipField();
					continue;
			}
		}
		if(obj == null) { obj = new global::com.weldanix.corgi.protocol.CreateAccountRes(); ProtoReader.NoteObject(obj, source); }
		return obj;
	}
	/// <summary>
	/// weapon is sent as raw bytes when non-null, skillStoneID is always sent, and callback is sent
	/// only when non-zero.
	/// </summary>
	private static void Write(global::com.weldanix.corgi.protocol.AddSkillReq obj, ProtoWriter dest)
	{
		Type actualType = obj.GetType();
		if(actualType != typeof (global::com.weldanix.corgi.protocol.AddSkillReq))
		{	TypeModel.ThrowUnexpectedSubtype(typeof (global::com.weldanix.corgi.protocol.AddSkillReq), actualType);	}
		byte[] weapon = obj.weapon;
		// Unlike the string fields, a non-null empty array is still written, as tag 0x0A and
		// length 0, so an empty weapon reaches the reader as present.
		if(weapon != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteBytes(weapon, dest);
		}
		// skillStoneID has no default check and is sent even when zero; a value of 0 becomes the
		// bytes 10 00.
		int skillStoneID = obj.skillStoneID;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(skillStoneID, dest);
		int callback = obj.callback;
		if(callback != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(callback, dest);
		}
	}
	/// <summary>
	/// Reads weapon, skillStoneID and callback into an AddSkillReq; unknown fields are skipped.
	/// </summary>
	private static global::com.weldanix.corgi.protocol.AddSkillReq Read(global::com.weldanix.corgi.protocol.AddSkillReq obj, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch(fieldNumber) {
				case 1:
					if(obj == null) { obj = new global::com.weldanix.corgi.protocol.AddSkillReq(); ProtoReader.NoteObject(obj, source); }
					global::com.weldanix.corgi.protocol.AddSkillReq weaponTarget = obj;
					// AppendBytes joins the new bytes onto any array already in obj.weapon. Two
					// field 1 entries of 2 and 3 bytes therefore leave a 5-byte weapon, not just
					// the last entry.
					byte[] weapon = ProtoReader.AppendBytes(obj.weapon, source);
					if(weapon != null) {
						weaponTarget.weapon = weapon;
					}
					continue;
				case 2:
					if(obj == null) { obj = new global::com.weldanix.corgi.protocol.AddSkillReq(); ProtoReader.NoteObject(obj, source); }
					obj.skillStoneID = source.ReadInt32();
					continue;
				case 3:
					if(obj == null) { obj = new global::com.weldanix.corgi.protocol.AddSkillReq(); ProtoReader.NoteObject(obj, source); }
					obj.callback = source.ReadInt32();
					continue;
				default:
					if(obj == null) { obj = new global::com.weldanix.corgi.protocol.AddSkillReq(); ProtoReader.NoteObject(obj, source); }
					source.SkipField();
					continue;
			}
		}
		if(obj == null) { obj = new global::com.weldanix.corgi.protocol.AddSkillReq(); ProtoReader.NoteObject(obj, source); }
		return obj;
	}
	/// <summary>
	/// Same layout as the other result responses: result in field 1 and callback in field 2, both
	/// left out at zero.
	/// </summary>
	private static void Write(global::com.weldanix.corgi.protocol.AddSkillRes obj, ProtoWriter dest)
	{
		Type actualType = obj.GetType();
		if(actualType != typeof (global::com.weldanix.corgi.protocol.AddSkillRes))
		{	TypeModel.ThrowUnexpectedSubtype(typeof (global::com.weldanix.corgi.protocol.AddSkillRes), actualType);	}
		int result = obj.result;
		if(result != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(result, dest);
		}
		int callback = obj.callback;
		if(callback != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(callback, dest);
		}
	}
	/// <summary>
	/// Mirrors the writer; with no fields on the wire, result and callback stay as the new object
	/// sets them.
	/// </summary>
	private static global::com.weldanix.corgi.protocol.AddSkillRes Read(global::com.weldanix.corgi.protocol.AddSkillRes obj, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch(fieldNumber) {
				case 1:
					if(obj == null) { obj = new global::com.weldanix.corgi.protocol.AddSkillRes(); ProtoReader.NoteObject(obj, source); }
					obj.result = source.ReadInt32();
					continue;
				case 2:
					if(obj == null) { obj = new global::com.weldanix.corgi.protocol.AddSkillRes(); ProtoReader.NoteObject(obj, source); }
					obj.callback = source.ReadInt32();
					continue;
				default:
					if(obj == null) { obj = new global::com.weldanix.corgi.protocol.AddSkillRes(); ProtoReader.NoteObject(obj, source); }
					source.SkipField();
					continue;
			}
		}
		if(obj == null) { obj = new global::com.weldanix.corgi.protocol.AddSkillRes(); ProtoReader.NoteObject(obj, source); }
		return obj;
	}
	/// <summary>
	/// Same layout as AddSkillReq, with skillID in field 2 written even when zero.
	/// </summary>
	private static void Write(global::com.weldanix.corgi.protocol.RemoveSkillReq obj, ProtoWriter dest)
	{
		Type actualType = obj.GetType();
		if(actualType != typeof (global::com.weldanix.corgi.protocol.RemoveSkillReq))
		{	TypeModel.ThrowUnexpectedSubtype(typeof (global::com.weldanix.corgi.protocol.RemoveSkillReq), actualType);	}
		byte[] weapon = obj.weapon;
		if(weapon != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteBytes(weapon, dest);
		}
		int skillID = obj.skillID;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(skillID, dest);
		int callback = obj.callback;
		if(callback != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(callback, dest);
		}
	}
	/// <summary>
	/// Reads weapon, skillID and callback into a RemoveSkillReq, skipping unknown fields.
	/// </summary>
	private static global::com.weldanix.corgi.protocol.RemoveSkillReq Read(global::com.weldanix.corgi.protocol.RemoveSkillReq obj, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch(fieldNumber) {
				case 1:
					if(obj == null) { obj = new global::com.weldanix.corgi.protocol.RemoveSkillReq(); ProtoReader.NoteObject(obj, source); }
					global::com.weldanix.corgi.protocol.RemoveSkillReq weaponTarget = obj;
					// As in AddSkillReq, repeated field 1 entries are concatenated into one array
					// rather than replaced.
					byte[] weapon = ProtoReader.AppendBytes(obj.weapon, source);
					if(weapon != null) {
						weaponTarget.weapon = weapon;
					}
					continue;
				case 2:
					if(obj == null) { obj = new global::com.weldanix.corgi.protocol.RemoveSkillReq(); ProtoReader.NoteObject(obj, source); }
					obj.skillID = source.ReadInt32();
					continue;
				case 3:
					if(obj == null) { obj = new global::com.weldanix.corgi.protocol.RemoveSkillReq(); ProtoReader.NoteObject(obj, source); }
					obj.callback = source.ReadInt32();
					continue;
				default:
					if(obj == null) { obj = new global::com.weldanix.corgi.protocol.RemoveSkillReq(); ProtoReader.NoteObject(obj, source); }
					source.SkipField();
					continue;
			}
		}
		if(obj == null) { obj = new global::com.weldanix.corgi.protocol.RemoveSkillReq(); ProtoReader.NoteObject(obj, source); }
		return obj;
	}
	/// <summary>
	/// result in field 1 and callback in field 2, each sent only when non-zero.
	/// </summary>
	private static void Write(global::com.weldanix.corgi.protocol.RemoveSkillRes obj, ProtoWriter dest)
	{
		Type actualType = obj.GetType();
		if(actualType != typeof (global::com.weldanix.corgi.protocol.RemoveSkillRes))
		{	TypeModel.ThrowUnexpectedSubtype(typeof (global::com.weldanix.corgi.protocol.RemoveSkillRes), actualType);	}
		int result = obj.result;
		if(result != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(result, dest);
		}
		int callback = obj.callback;
		if(callback != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(callback, dest);
		}
	}
	/// <summary>
	/// Mirrors the writer for RemoveSkillRes, skipping any other field number.
	/// </summary>
	private static global::com.weldanix.corgi.protocol.RemoveSkillRes Read(global::com.weldanix.corgi.protocol.RemoveSkillRes obj, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch(fieldNumber) {
				case 1:
					if(obj == null) { obj = new global::com.weldanix.corgi.protocol.RemoveSkillRes(); ProtoReader.NoteObject(obj, source); }
					obj.result = source.ReadInt32();
					continue;
				case 2:
					if(obj == null) { obj = new global::com.weldanix.corgi.protocol.RemoveSkillRes(); ProtoReader.NoteObject(obj, source); }
					obj.callback = source.ReadInt32();
					continue;
				default:
					if(obj == null) { obj = new global::com.weldanix.corgi.protocol.RemoveSkillRes(); ProtoReader.NoteObject(obj, source); }
					source.SkipField();
					continue;
			}
		}
		if(obj == null) { obj = new global::com.weldanix.corgi.protocol.RemoveSkillRes(); ProtoReader.NoteObject(obj, source); }
		return obj;
	}
	/// <summary>
	/// skillID and isVipLevelUp are always written and callback only when non-zero. For example,
	/// skillID 5, false, and callback 0 give the bytes 08 05 10 00.
	/// </summary>
	private static void Write(global::com.weldanix.corgi.protocol.UpgradeSkillReq obj, ProtoWriter dest)
	{
		Type actualType = obj.GetType();
		if(actualType != typeof (global::com.weldanix.corgi.protocol.UpgradeSkillReq))
		{	TypeModel.ThrowUnexpectedSubtype(typeof (global::com.weldanix.corgi.protocol.UpgradeSkillReq), actualType);	}
		int skillID = obj.skillID;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(skillID, dest);
		// The flag is written as a varint even when false, so it is present on the wire in every
		// message.
		bool isVipLevelUp = obj.isVipLevelUp;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteBoolean(isVipLevelUp, dest);
		int callback = obj.callback;
		if(callback != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(callback, dest);
		}
	}
	/// <summary>
	/// Reads skillID, isVipLevelUp and callback into an UpgradeSkillReq; unknown fields are
	/// skipped.
	/// </summary>
	private static global::com.weldanix.corgi.protocol.UpgradeSkillReq Read(global::com.weldanix.corgi.protocol.UpgradeSkillReq obj, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch(fieldNumber) {
				case 1:
					if(obj == null) { obj = new global::com.weldanix.corgi.protocol.UpgradeSkillReq(); ProtoReader.NoteObject(obj, source); }
					obj.skillID = source.ReadInt32();
					continue;
				case 2:
					if(obj == null) { obj = new global::com.weldanix.corgi.protocol.UpgradeSkillReq(); ProtoReader.NoteObject(obj, source); }
					obj.isVipLevelUp = source.ReadBoolean();
					continue;
				case 3:
					if(obj == null) { obj = new global::com.weldanix.corgi.protocol.UpgradeSkillReq(); ProtoReader.NoteObject(obj, source); }
					obj.callback = source.ReadInt32();
					continue;
				default:
					if(obj == null) { obj = new global::com.weldanix.corgi.protocol.UpgradeSkillReq(); ProtoReader.NoteObject(obj, source); }
					source.SkipField();
					continue;
			}
		}
		if(obj == null) { obj = new global::com.weldanix.corgi.protocol.UpgradeSkillReq(); ProtoReader.NoteObject(obj, source); }
		return obj;
	}
	/// <summary>
	/// result is left out at zero, but skillID and skillLevel are written every time. For example,
	/// result 0, skillID 7, skillLevel 2 and callback 0 give 10 07 18 02.
	/// </summary>
	private static void Write(global::com.weldanix.corgi.protocol.UpgradeSkillRes obj, ProtoWriter dest)
	{
		Type actualType = obj.GetType();
		if(actualType != typeof (global::com.weldanix.corgi.protocol.UpgradeSkillRes))
		{	TypeModel.ThrowUnexpectedSubtype(typeof (global::com.weldanix.corgi.protocol.UpgradeSkillRes), actualType);	}
		int result = obj.result;
		if(result != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(result, dest);
		}
		int skillID = obj.skillID;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(skillID, dest);
		int skillLevel = obj.skillLevel;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(skillLevel, dest);
		int callback = obj.callback;
		if(callback != 0) {
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(callback, dest);
		}
	}
	/// <summary>
	/// Reads fields 1 to 4 of an UpgradeSkillRes; each int field takes the last value seen.
	/// </summary>
	private static global::com.weldanix.corgi.protocol.UpgradeSkillRes Read(global::com.weldanix.corgi.protocol.UpgradeSkillRes obj, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch(fieldNumber) {
				case 1:
					if(obj == null) { obj = new global::com.weldanix.corgi.protocol.UpgradeSkillRes(); ProtoReader.NoteObject(obj, source); }
					obj.result = source.ReadInt32();
					continue;
				case 2:
					if(obj == null) { obj = new global::com.weldanix.corgi.protocol.UpgradeSkillRes(); ProtoReader.NoteObject(obj, source); }
					obj.skillID = source.ReadInt32();
					continue;
				case 3:
					if(obj == null) { obj = new global::com.weldanix.corgi.protocol.UpgradeSkillRes(); ProtoReader.NoteObject(obj, source); }
					obj.skillLevel = source.ReadInt32();
					continue;
				case 4:
					if(obj == null) { obj = new global::com.weldanix.corgi.protocol.UpgradeSkillRes(); ProtoReader.NoteObject(obj, source); }
					obj.callback = source.ReadInt32();
					continue;
				default:
					if(obj == null) { obj = new global::com.weldanix.corgi.protocol.UpgradeSkillRes(); ProtoReader.NoteObject(obj, source); }
					source.SkipField();
					continue;
			}
		}
		if(obj == null) { obj = new global::com.weldanix.corgi.protocol.UpgradeSkillRes(); ProtoReader.NoteObject(obj, source); }
		return obj;
	}
	/// <summary>
	/// callback is the only field, so a zero callback yields an empty message.
	/// </summary>
	private static void Write(global::com.weldanix.corgi.protocol.QueryQuestReq obj, ProtoWriter dest)
	{
		Type actualType = obj.GetType();
		if(actualType != typeof (global::com.weldanix.corgi.protocol.QueryQuestReq))
		{	TypeModel.ThrowUnexpectedSubtype(typeof (global::com.weldanix.corgi.protocol.QueryQuestReq), actualType);	}
		int callback = obj.callback;
		if(callback != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(callback, dest);
		}
	}
	/// <summary>
	/// An empty message still returns a new QueryQuestReq through the final null check.
	/// </summary>
	private static global::com.weldanix.corgi.protocol.QueryQuestReq Read(global::com.weldanix.corgi.protocol.QueryQuestReq obj, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch(fieldNumber) {
				case 1:
					if(obj == null) { obj = new global::com.weldanix.corgi.protocol.QueryQuestReq(); ProtoReader.NoteObject(obj, source); }
					obj.callback = source.ReadInt32();
					continue;
				default:
					if(obj == null) { obj = new global::com.weldanix.corgi.protocol.QueryQuestReq(); ProtoReader.NoteObject(obj, source); }
					source.SkipField();
					continue;
			}
		}
		if(obj == null) { obj = new global::com.weldanix.corgi.protocol.QueryQuestReq(); ProtoReader.NoteObject(obj, source); }
		return obj;
	}
	/// <summary>
	/// Here callback is field 1 and result is field 2, the reverse of the other response types in
	/// this part of the class.
	/// </summary>
	private static void Write(global::com.weldanix.corgi.protocol.QueryQuestRes obj, ProtoWriter dest)
	{
		Type actualType = obj.GetType();
		if(actualType != typeof (global::com.weldanix.corgi.protocol.QueryQuestRes))
		{	TypeModel.ThrowUnexpectedSubtype(typeof (global::com.weldanix.corgi.protocol.QueryQuestRes), actualType);	}
		int callback = obj.callback;
		if(callback != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(callback, dest);
		}
		int result = obj.result;
		if(result != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(result, dest);
		}
		// A null list writes nothing, and an empty list also writes nothing because the loop has
		// no elements.
		System.Collections.Generic.List<global::com.weldanix.corgi.protocol.Quest> quests = obj.quests;
		if(quests != null) {
			using (System.Collections.Generic.List<global::com.weldanix.corgi.protocol.Quest>.Enumerator enumerator = quests.GetEnumerator())
			{
				while(enumerator.MoveNext()) {
					global::com.weldanix.corgi.protocol.Quest quest = enumerator.Current;
					// Each quest is its own field 3 entry with tag 0x1A, not one packed block, so
					// the output holds one length-delimited entry per element in list order.
					ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
					// StartSubItem reserves the length prefix, and EndSubItem fills it in once the
					// Quest overload has written the quest's fields.
					SubItemToken token = ProtoWriter.StartSubItem(quest, dest);
					MyProtobufSerializer.Write(quest, dest);
					ProtoWriter.EndSubItem(token, dest);
				}
			}
		}
	}
}
