/*
 * Converts guild-related request and response messages to and from the protobuf wire format, with
 * one Write and one Read overload per message type. Each Write checks that it has the exact type,
 * then emits only the fields that differ from their default, in ascending field-number order. Each
 * Read loops over incoming field headers, creates the instance the first time it is needed, and
 * sets the matching member. Nested messages such as Guild, GuildCombat and DeltaValue are handed
 * to their own Write/Read overloads inside a StartSubItem/EndSubItem pair on the same writer or
 * reader. This pairing keeps every length prefix and end marker balanced.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class MyProtobufSerializer : TypeModel {
	/// <summary>
	/// Writes fields 1–5 of an invite-confirmation request, skipping zero ints and a false flag.
	/// Because a reader fills absent fields with defaults, an object whose fields are all default
	/// produces an empty message.
	/// </summary>
	private static void Write(global::com.weldanix.corgi.protocol.ConfirmInviteJoinGuildReq obj, ProtoWriter dest) {
		// The writer only knows the members of this exact class, so a derived instance is rejected
		// rather than silently losing its extra data.
		if(((obj.GetType()) != (typeof(global::com.weldanix.corgi.protocol.ConfirmInviteJoinGuildReq)))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.ConfirmInviteJoinGuildReq), obj.GetType());
		}
		// A callback of 0 is not written; the receiver cannot tell an explicit 0 from an absent
		// field, so 0 must mean "unset" for this value.
		int num = obj.callback;
		if (num != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}

		int num2 = obj.guildID;
		if (num2 != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num2, dest);
		}

		// Only true is sent. False is the default a reader already assumes, so omitting it costs
		// nothing.
		bool flag = obj.isConfirmed;
		if (flag) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(flag, dest);
		}

		// The message ID is written as a zigzag SignedVariant, so small negative values stay
		// short: -1 encodes as 1 and 1 as 2. Read must decode field 4 the same way.
		long num3 = obj.messageID;
		if (num3 != 0L) {
			ProtoWriter.WriteFieldHeader(4, WireType.SignedVariant, dest);
			ProtoWriter.WriteInt64(num3, dest);
		}

		int num4 = obj.avatarID;
		if (num4 != 0) {
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num4, dest);
		}

	}
	
	/// <summary>
	/// Reads an invite-confirmation request, filling an existing instance if one is passed in;
	/// fields not present in the stream keep whatever value that instance already had.
	/// </summary>
	private static global::com.weldanix.corgi.protocol.ConfirmInviteJoinGuildReq Read(global::com.weldanix.corgi.protocol.ConfirmInviteJoinGuildReq instance, ProtoReader source) {
		int num;
		// ReadFieldHeader returns 0 at the end of the message or sub-message, which ends the loop;
		// each case consumes exactly its field's value before continuing.
		while((num = source.ReadFieldHeader())>0) {
			switch(num) {
				case 1:
					// The instance is created lazily on the first field and registered with
					// NoteObject so the reader can track it as the object being built.
					if(instance == null) {	var tmp = new global::com.weldanix.corgi.protocol.ConfirmInviteJoinGuildReq();	ProtoReader.NoteObject(tmp, source);	instance = tmp;	}
					instance.callback = source.ReadInt32();
					continue ;
				case 2:
					if(instance == null) {	var tmp = new global::com.weldanix.corgi.protocol.ConfirmInviteJoinGuildReq();	ProtoReader.NoteObject(tmp, source);	instance = tmp;	}
					instance.guildID = source.ReadInt32();
					continue ;
				case 3:
					if(instance == null) {	var tmp = new global::com.weldanix.corgi.protocol.ConfirmInviteJoinGuildReq();	ProtoReader.NoteObject(tmp, source);	instance = tmp;	}
					instance.isConfirmed = source.ReadBoolean();
					continue ;
				case 4:
					if(instance == null) {	var tmp = new global::com.weldanix.corgi.protocol.ConfirmInviteJoinGuildReq();	ProtoReader.NoteObject(tmp, source);	instance = tmp;	}
					// The hint makes the reader apply zigzag decoding to field 4, matching the
					// SignedVariant encoding used by Write. Without it, -1 would come back as 1.
					source.Hint(WireType.SignedVariant);
					instance.messageID = source.ReadInt64();
					continue ;
				case 5:
					if(instance == null) {	var tmp = new global::com.weldanix.corgi.protocol.ConfirmInviteJoinGuildReq();	ProtoReader.NoteObject(tmp, source);	instance = tmp;	}
					instance.avatarID = source.ReadInt32();
					continue ;
				// Unrecognised field numbers are skipped rather than rejected, so a sender with
				// extra fields still parses. SkipField must consume the value, or the next header
				// read would start mid-field.
				default:
					if(instance == null)	{
						var tmp = new global::com.weldanix.corgi.protocol.ConfirmInviteJoinGuildReq();
						ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					source.SkipField();
					continue;
			}
		}
		// An empty stream still yields a fresh, registered instance with default members, so
		// callers never receive null from this method.
		if(instance == null)	{
			var tmp = new global::com.weldanix.corgi.protocol.ConfirmInviteJoinGuildReq();
			ProtoReader.NoteObject(tmp, source);
			instance = tmp;
		}
		return instance;
	}
	/// <summary>
	/// Writes the confirmation response: the callback and result as varints, then the guild as a
	/// length-delimited nested message when it is present.
	/// </summary>
	private static void Write(global::com.weldanix.corgi.protocol.ConfirmInviteJoinGuildRes obj, ProtoWriter dest) {
		if(((obj.GetType()) != (typeof(global::com.weldanix.corgi.protocol.ConfirmInviteJoinGuildRes)))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.ConfirmInviteJoinGuildRes), obj.GetType());
		}
		int num = obj.callback;
		if (num != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}

		int num2 = obj.result;
		if (num2 != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num2, dest);
		}

		// A null guild writes nothing at all, so a reader keeps its existing guild value in that
		// case.
		global::com.weldanix.corgi.protocol.Guild obj2 = obj.guild;
		if (obj2 != null) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			// StartSubItem and EndSubItem must wrap the nested Write in this order so the writer
			// can fill in the sub-message length. The nested Write must not write past its token.
			SubItemToken tok = ProtoWriter.StartSubItem(obj2, dest);
			Write(obj2, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}

	}
	
	/// <summary>
	/// Reads the confirmation response; field 3 is merged into any guild already on the instance
	/// rather than replacing it with a new object.
	/// </summary>
	private static global::com.weldanix.corgi.protocol.ConfirmInviteJoinGuildRes Read(global::com.weldanix.corgi.protocol.ConfirmInviteJoinGuildRes instance, ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader())>0) {
			switch(num) {
				case 1:
					if(instance == null) {	var tmp = new global::com.weldanix.corgi.protocol.ConfirmInviteJoinGuildRes();	ProtoReader.NoteObject(tmp, source);	instance = tmp;	}
					instance.callback = source.ReadInt32();
					continue ;
				case 2:
					if(instance == null) {	var tmp = new global::com.weldanix.corgi.protocol.ConfirmInviteJoinGuildRes();	ProtoReader.NoteObject(tmp, source);	instance = tmp;	}
					instance.result = source.ReadInt32();
					continue ;
				case 3:
					if(instance == null) {	var tmp = new global::com.weldanix.corgi.protocol.ConfirmInviteJoinGuildRes();	ProtoReader.NoteObject(tmp, source);	instance = tmp;	}
					{
						var obj2 = instance;
						// Passing the current guild to Read lets repeated field-3 blocks merge
						// into one object, as protobuf merging requires.
						global::com.weldanix.corgi.protocol.Guild old = instance.guild;
						SubItemToken tok = ProtoReader.StartSubItem(source);
						global::com.weldanix.corgi.protocol.Guild obj = Read(old, source);
						ProtoReader.EndSubItem(tok, source);
						// The result is assigned only when non-null, so the field is never cleared
						// by a nested read.
						if(obj != null) {
							obj2.guild = obj;
						}
					}
					continue ;
				default:
					if(instance == null)	{
						var tmp = new global::com.weldanix.corgi.protocol.ConfirmInviteJoinGuildRes();
						ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					source.SkipField();
					continue;
			}
		}
		if(instance == null)	{
			var tmp = new global::com.weldanix.corgi.protocol.ConfirmInviteJoinGuildRes();
			ProtoReader.NoteObject(tmp, source);
			instance = tmp;
		}
		return instance;
	}
	/// <summary>
	/// Writes the declaration edit request: callback as a varint, declaration as a length-delimited
	/// string.
	/// </summary>
	private static void Write(global::com.weldanix.corgi.protocol.EditGuildDeclarationReq obj, ProtoWriter dest) {
		if(((obj.GetType()) != (typeof(global::com.weldanix.corgi.protocol.EditGuildDeclarationReq)))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.EditGuildDeclarationReq), obj.GetType());
		}
		int num = obj.callback;
		if (num != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}

		string text = obj.declaration;
		// Both null and the empty string are omitted, so a receiver sees "no declaration" either
		// way and cannot distinguish the two.
		if (text == null) {
		} else if (!(text == "")) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(text, dest);
		}

	}
	
	/// <summary>
	/// Reads the declaration edit request into a new or supplied instance.
	/// </summary>
	private static global::com.weldanix.corgi.protocol.EditGuildDeclarationReq Read(global::com.weldanix.corgi.protocol.EditGuildDeclarationReq instance, ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader())>0) {
			switch(num) {
				case 1:
					if(instance == null) {	var tmp = new global::com.weldanix.corgi.protocol.EditGuildDeclarationReq();	ProtoReader.NoteObject(tmp, source);	instance = tmp;	}
					instance.callback = source.ReadInt32();
					continue ;
				case 2:
					if(instance == null) {	var tmp = new global::com.weldanix.corgi.protocol.EditGuildDeclarationReq();	ProtoReader.NoteObject(tmp, source);	instance = tmp;	}
					{
						var me = instance;
						string newValue = source.ReadString();
						// A null read result leaves the previous declaration in place instead of
						// overwriting it.
						if(newValue != null) {
							me.declaration = newValue;
						}
					}
					continue ;
				default:
					if(instance == null)	{
						var tmp = new global::com.weldanix.corgi.protocol.EditGuildDeclarationReq();
						ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					source.SkipField();
					continue;
			}
		}
		if(instance == null)	{
			var tmp = new global::com.weldanix.corgi.protocol.EditGuildDeclarationReq();
			ProtoReader.NoteObject(tmp, source);
			instance = tmp;
		}
		return instance;
	}
	
	/// <summary>
	/// Writes the declaration edit response, which carries only callback and result, each omitted
	/// when 0.
	/// </summary>
	private static void Write(global::com.weldanix.corgi.protocol.EditGuildDeclarationRes obj, ProtoWriter dest) {
		if(((obj.GetType()) != (typeof(global::com.weldanix.corgi.protocol.EditGuildDeclarationRes)))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.EditGuildDeclarationRes), obj.GetType());
		}
		int num = obj.callback;
		if (num != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}

		int num2 = obj.result;
		if (num2 != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num2, dest);
		}

	}
	
	/// <summary>
	/// Reads the declaration edit response; missing fields stay at the instance's current values.
	/// </summary>
	private static global::com.weldanix.corgi.protocol.EditGuildDeclarationRes Read(global::com.weldanix.corgi.protocol.EditGuildDeclarationRes instance, ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader())>0) {
			switch(num) {
				case 1:
					if(instance == null) {	var tmp = new global::com.weldanix.corgi.protocol.EditGuildDeclarationRes();	ProtoReader.NoteObject(tmp, source);	instance = tmp;	}
					instance.callback = source.ReadInt32();
					continue ;
				case 2:
					if(instance == null) {	var tmp = new global::com.weldanix.corgi.protocol.EditGuildDeclarationRes();	ProtoReader.NoteObject(tmp, source);	instance = tmp;	}
					instance.result = source.ReadInt32();
					continue ;
				default:
					if(instance == null)	{
						var tmp = new global::com.weldanix.corgi.protocol.EditGuildDeclarationRes();
						ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					source.SkipField();
					continue;
			}
		}
		if(instance == null)	{
			var tmp = new global::com.weldanix.corgi.protocol.EditGuildDeclarationRes();
			ProtoReader.NoteObject(tmp, source);
			instance = tmp;
		}
		return instance;
	}

	/// <summary>
	/// Writes the donation request; an itemID or itemCount of 0 is not sent and reads back as 0.
	/// </summary>
	private static void Write(global::com.weldanix.corgi.protocol.DonateGuildItemReq obj, ProtoWriter dest) {
		if(((obj.GetType()) != (typeof(global::com.weldanix.corgi.protocol.DonateGuildItemReq)))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.DonateGuildItemReq), obj.GetType());
		}
		int num = obj.callback;
		if (num != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}

		int num2 = obj.itemID;
		if (num2 != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num2, dest);
		}

		int num3 = obj.itemCount;
		if (num3 != 0) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num3, dest);
		}

	}
	
	/// <summary>
	/// Reads the donation request field by field, skipping anything other than fields 1–3.
	/// </summary>
	private static global::com.weldanix.corgi.protocol.DonateGuildItemReq Read(global::com.weldanix.corgi.protocol.DonateGuildItemReq instance, ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader())>0) {
			switch(num) {
				case 1:
					if(instance == null) {	var tmp = new global::com.weldanix.corgi.protocol.DonateGuildItemReq();	ProtoReader.NoteObject(tmp, source);	instance = tmp;	}
					instance.callback = source.ReadInt32();
					continue ;
				case 2:
					if(instance == null) {	var tmp = new global::com.weldanix.corgi.protocol.DonateGuildItemReq();	ProtoReader.NoteObject(tmp, source);	instance = tmp;	}
					instance.itemID = source.ReadInt32();
					continue ;
				case 3:
					if(instance == null) {	var tmp = new global::com.weldanix.corgi.protocol.DonateGuildItemReq();	ProtoReader.NoteObject(tmp, source);	instance = tmp;	}
					instance.itemCount = source.ReadInt32();
					continue ;
				default:
					if(instance == null)	{
						var tmp = new global::com.weldanix.corgi.protocol.DonateGuildItemReq();
						ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					source.SkipField();
					continue;
			}
		}
		if(instance == null)	{
			var tmp = new global::com.weldanix.corgi.protocol.DonateGuildItemReq();
			ProtoReader.NoteObject(tmp, source);
			instance = tmp;
		}
		return instance;
	}
	/// <summary>
	/// Writes the donation response, nesting the guild combat state as field 3 when it is non-null.
	/// </summary>
	private static void Write(global::com.weldanix.corgi.protocol.DonateGuildItemRes obj, ProtoWriter dest) {
		if(((obj.GetType()) != (typeof(global::com.weldanix.corgi.protocol.DonateGuildItemRes)))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.DonateGuildItemRes), obj.GetType());
		}
		int num = obj.callback;
		if (num != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}

		int num2 = obj.result;
		if (num2 != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num2, dest);
		}

		global::com.weldanix.corgi.protocol.GuildCombat obj2 = obj.guildCombat;
		if (obj2 != null) {
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			SubItemToken tok = ProtoWriter.StartSubItem(obj2, dest);
			Write(obj2, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}

	}
	/// <summary>
	/// Reads the donation response; field 3 is merged into the existing guildCombat through the
	/// GuildCombat Read overload.
	/// </summary>
	private static global::com.weldanix.corgi.protocol.DonateGuildItemRes Read(global::com.weldanix.corgi.protocol.DonateGuildItemRes instance, ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader())>0) {
			switch(num) {
				case 1:
					if(instance == null) {	var tmp = new global::com.weldanix.corgi.protocol.DonateGuildItemRes();	ProtoReader.NoteObject(tmp, source);	instance = tmp;	}
					instance.callback = source.ReadInt32();
					continue ;
				case 2:
					if(instance == null) {	var tmp = new global::com.weldanix.corgi.protocol.DonateGuildItemRes();	ProtoReader.NoteObject(tmp, source);	instance = tmp;	}
					instance.result = source.ReadInt32();
					continue ;
				case 3:
					if(instance == null) {	var tmp = new global::com.weldanix.corgi.protocol.DonateGuildItemRes();	ProtoReader.NoteObject(tmp, source);	instance = tmp;	}
					{
						var obj2 = instance;
						global::com.weldanix.corgi.protocol.GuildCombat old = instance.guildCombat;
						SubItemToken tok = ProtoReader.StartSubItem(source);
						// The token from StartSubItem bounds this nested read, so the GuildCombat
						// reader stops at the sub-message's end instead of consuming the outer
						// fields.
						global::com.weldanix.corgi.protocol.GuildCombat obj = Read(old, source);
						ProtoReader.EndSubItem(tok, source);
						if(obj != null) {
							obj2.guildCombat = obj;
						}
					}
					continue ;
				default:
					if(instance == null)	{
						var tmp = new global::com.weldanix.corgi.protocol.DonateGuildItemRes();
						ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					source.SkipField();
					continue;
			}
		}
		if(instance == null)	{
			var tmp = new global::com.weldanix.corgi.protocol.DonateGuildItemRes();
			ProtoReader.NoteObject(tmp, source);
			instance = tmp;
		}
		return instance;
	}
	
	/// <summary>
	/// Writes the monster-reward request, whose only field is the callback; with callback 0 the
	/// message is empty.
	/// </summary>
	private static void Write(global::com.weldanix.corgi.protocol.GetGuildMonsterRewardReq obj, ProtoWriter dest) {
		if(((obj.GetType()) != (typeof(global::com.weldanix.corgi.protocol.GetGuildMonsterRewardReq)))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.GetGuildMonsterRewardReq), obj.GetType());
		}
		int num = obj.callback;
		if (num != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}

	}
	
	/// <summary>
	/// Reads the monster-reward request; any field other than 1 is skipped.
	/// </summary>
	private static global::com.weldanix.corgi.protocol.GetGuildMonsterRewardReq Read(global::com.weldanix.corgi.protocol.GetGuildMonsterRewardReq instance, ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader())>0) {
			switch(num) {
				case 1:
					if(instance == null) {	var tmp = new global::com.weldanix.corgi.protocol.GetGuildMonsterRewardReq();	ProtoReader.NoteObject(tmp, source);	instance = tmp;	}
					instance.callback = source.ReadInt32();
					continue ;
				default:
					if(instance == null)	{
						var tmp = new global::com.weldanix.corgi.protocol.GetGuildMonsterRewardReq();
						ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					source.SkipField();
					continue;
			}
		}
		if(instance == null)	{
			var tmp = new global::com.weldanix.corgi.protocol.GetGuildMonsterRewardReq();
			ProtoReader.NoteObject(tmp, source);
			instance = tmp;
		}
		return instance;
	}
	/// <summary>
	/// Writes the monster-reward response: callback, result, the reward item list and the guild
	/// combat state.
	/// </summary>
	private static void Write(global::com.weldanix.corgi.protocol.GetGuildMonsterRewardRes obj, ProtoWriter dest) {
		if(((obj.GetType()) != (typeof(global::com.weldanix.corgi.protocol.GetGuildMonsterRewardRes)))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.GetGuildMonsterRewardRes), obj.GetType());
		}
		int num = obj.callback;
		if (num != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}

		int num2 = obj.result;
		if (num2 != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num2, dest);
		}

		// Items are written unpacked, meaning each value gets its own field-3 header. For [7, 9],
		// two header/value pairs are written. A null list and an empty list both produce no
		// output.
		List<int> list = obj.rewardItems;
		if (list != null) {
			List<int> list2 = list;
			using (List<int>.Enumerator enumerator2 = list2.GetEnumerator()) {
				while (enumerator2.MoveNext()) {
					int num3 = enumerator2.Current;
					ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
					ProtoWriter.WriteInt32(num3, dest);
				}
			}
		}

		global::com.weldanix.corgi.protocol.GuildCombat obj2 = obj.guildCombat;
		if (obj2 != null) {
			ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			SubItemToken tok = ProtoWriter.StartSubItem(obj2, dest);
			Write(obj2, dest);
			ProtoWriter.EndSubItem(tok, dest);
		}

	}
	
	/// <summary>
	/// Reads the monster-reward response; field 3 accepts both unpacked and packed encodings of the
	/// item list.
	/// </summary>
	private static global::com.weldanix.corgi.protocol.GetGuildMonsterRewardRes Read(global::com.weldanix.corgi.protocol.GetGuildMonsterRewardRes instance, ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader())>0) {
			switch(num) {
				case 1:
					if(instance == null) {	var tmp = new global::com.weldanix.corgi.protocol.GetGuildMonsterRewardRes();	ProtoReader.NoteObject(tmp, source);	instance = tmp;	}
					instance.callback = source.ReadInt32();
					continue ;
				case 2:
					if(instance == null) {	var tmp = new global::com.weldanix.corgi.protocol.GetGuildMonsterRewardRes();	ProtoReader.NoteObject(tmp, source);	instance = tmp;	}
					instance.result = source.ReadInt32();
					continue ;
				case 3:
					if(instance == null) {	var tmp = new global::com.weldanix.corgi.protocol.GetGuildMonsterRewardRes();	ProtoReader.NoteObject(tmp, source);	instance = tmp;	}
					{
						// Values are appended to subList, which starts from the instance's current
						// list when one exists, so repeated occurrences of field 3 accumulate
						// rather than replace.
						List<int> subList = instance.rewardItems;
						if(subList == null) {
							subList = new List<int>();
						}
						// A non-String wire type means the unpacked form, which is one varint per
						// field-3 header.
						if((source.WireType) != WireType.String) {
							int num2 = source.FieldNumber;
							// After reading one value, TryReadFieldHeader consumes the next header
							// only if it is field 3 again. Consecutive items are gathered in one
							// pass, and any other header is left for the outer loop.
							do {
								subList.Add(source.ReadInt32());
							}
							while(source.TryReadFieldHeader(num2));
						}
						else {
							// The String wire type means the packed form: one length-delimited
							// block of varints. For [7, 9] the block holds two varints, read until
							// HasSubValue reports the block exhausted.
							SubItemToken tok = ProtoReader.StartSubItem(source);
							while(ProtoReader.HasSubValue(WireType.Variant, source)) {
								subList.Add(source.ReadInt32());
							}
							ProtoReader.EndSubItem(tok, source);
						}
					}
					continue ;
				case 4:
					if(instance == null) {	var tmp = new global::com.weldanix.corgi.protocol.GetGuildMonsterRewardRes();	ProtoReader.NoteObject(tmp, source);	instance = tmp;	}
					{
						var obj2 = instance;
						global::com.weldanix.corgi.protocol.GuildCombat old = instance.guildCombat;
						// Same merge pattern as in the donation response: the old guildCombat is
						// handed to the nested Read, and the result is stored only when non-null.
						SubItemToken tok2 = ProtoReader.StartSubItem(source);
						global::com.weldanix.corgi.protocol.GuildCombat obj = Read(old, source);
						ProtoReader.EndSubItem(tok2, source);
						if(obj != null) {
							obj2.guildCombat = obj;
						}
					}
					continue ;
				default:
					if(instance == null)	{
						var tmp = new global::com.weldanix.corgi.protocol.GetGuildMonsterRewardRes();
						ProtoReader.NoteObject(tmp, source);
						instance = tmp;
					}
					source.SkipField();
					continue;
			}
		}
		if(instance == null)	{
			var tmp = new global::com.weldanix.corgi.protocol.GetGuildMonsterRewardRes();
			ProtoReader.NoteObject(tmp, source);
			instance = tmp;
		}
		return instance;
	}

	/// <summary>
	/// Writes the property-training request: callback and trainType as varints, the save flag, and
	/// a repeated list of delta values.
	/// </summary>
	private static void Write(global::com.weldanix.corgi.protocol.TrainPlayerPropertyReq obj, ProtoWriter dest) {
		if(((obj.GetType()) != (typeof(global::com.weldanix.corgi.protocol.TrainPlayerPropertyReq)))) {
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.TrainPlayerPropertyReq), obj.GetType());
		}
		int num = obj.callback;
		if (num != 0) {
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num, dest);
		}

		int num2 = obj.trainType;
		if (num2 != 0) {
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteInt32(num2, dest);
		}

		// Only a true isSave is written; false is the default a reader assumes.
		bool flag = obj.isSave;
		if (flag) {
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(flag, dest);
		}

		// Each DeltaValue in the list is sent as a separate field-4 sub-message, so a receiver
		// rebuilds the list in the order written. A null or empty list writes nothing.
		List<global::com.weldanix.corgi.protocol.DeltaValue> list = obj.deltaValues;
		if (list != null) {
			List<global::com.weldanix.corgi.protocol.DeltaValue> list2 = list;
			using (List<global::com.weldanix.corgi.protocol.DeltaValue>.Enumerator enumerator2 = list2.GetEnumerator()) {
				while (enumerator2.MoveNext()) {
					global::com.weldanix.corgi.protocol.DeltaValue obj2 = enumerator2.Current;
					// The header, StartSubItem, nested Write and EndSubItem sequence repeats for
					// every element, because each element needs its own length prefix.
					ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
					SubItemToken tok = ProtoWriter.StartSubItem(obj2, dest);
					Write(obj2, dest);
					ProtoWriter.EndSubItem(tok, dest);
				}
			}
		}

	}
}
