/*
 * Converts the follower-work, dungeon-reset and guild request and response messages to and from
 * the protocol buffers wire format, inside a TypeModel subclass. Each Write overload checks that
 * the object's runtime type is exactly the expected message type. It then emits non-default fields
 * in ascending field-number order and wraps nested messages in StartSubItem/EndSubItem pairs. Each
 * Read overload loops over field headers and dispatches on the field number. It creates its target
 * object on first use, registers that object with NoteObject and skips unknown fields. Nested
 * FollowerWorkInfo and Guild values go through the Read and Write overloads for those types, so
 * reading and writing recurse through one overload set on the same reader or writer.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class MyProtobufSerializer : TypeModel
{
	/// <summary>
	/// Fills a StealFollowerWorkIncomeRes from the current message or sub-item, merging into
	/// actualResult when the caller passes an instance. The field numbers here are 1 result, 2
	/// income, 3 callback and 4 followerWorkInfo, so callback is field 3 in this message but field
	/// 1 in every other message in this class.
	/// </summary>
	private static com.weldanix.corgi.protocol.StealFollowerWorkIncomeRes Read(com.weldanix.corgi.protocol.StealFollowerWorkIncomeRes actualResult, ProtoBuf.ProtoReader source)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop; each positive value is a field number to dispatch on.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			int num2 = num;
			if (num2 != 1)
			{
				if (num2 != 2)
				{
					if (num2 != 3)
					{
						if (num2 != 4)
						{
							// Unknown field numbers are skipped rather than rejected, so data
							// carrying extra fields still reads. The object is created even on
							// this path, so a message containing only unknown fields still yields
							// an instance.
							if (actualResult == null)
							{
								actualResult = new com.weldanix.corgi.protocol.StealFollowerWorkIncomeRes();
								// NoteObject registers the new instance with the reader before any
								// field is stored into it; every creation in these methods is
								// followed by this call.
								ProtoBuf.ProtoReader.NoteObject(actualResult, source);
							}
							source.SkipField();
						}
						else
						{
							if (actualResult == null)
							{
								actualResult = new com.weldanix.corgi.protocol.StealFollowerWorkIncomeRes();
								ProtoBuf.ProtoReader.NoteObject(actualResult, source);
							}
							// The existing sub-object is handed to the nested Read, so a second
							// occurrence of field 4 merges into the same FollowerWorkInfo instead
							// of replacing it.
							com.weldanix.corgi.protocol.FollowerWorkInfo followerWorkInfo = actualResult.followerWorkInfo;
							// StartSubItem reads the length prefix and limits the reader to that
							// many bytes. EndSubItem with the same token must follow, or the outer
							// read position no longer matches the stream.
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
							followerWorkInfo = MyProtobufSerializer.Read(followerWorkInfo, source);
							ProtoBuf.ProtoReader.EndSubItem(token, source);
							// The stored reference is replaced only when the nested Read returned
							// an object.
							if (followerWorkInfo != null)
							{
								actualResult.followerWorkInfo = followerWorkInfo;
							}
						}
					}
					else
					{
						if (actualResult == null)
						{
							actualResult = new com.weldanix.corgi.protocol.StealFollowerWorkIncomeRes();
							ProtoBuf.ProtoReader.NoteObject(actualResult, source);
						}
						actualResult.callback = source.ReadInt32();
					}
				}
				else
				{
					if (actualResult == null)
					{
						actualResult = new com.weldanix.corgi.protocol.StealFollowerWorkIncomeRes();
						ProtoBuf.ProtoReader.NoteObject(actualResult, source);
					}
					actualResult.income = source.ReadInt32();
				}
			}
			else
			{
				if (actualResult == null)
				{
					actualResult = new com.weldanix.corgi.protocol.StealFollowerWorkIncomeRes();
					ProtoBuf.ProtoReader.NoteObject(actualResult, source);
				}
				actualResult.result = source.ReadInt32();
			}
		}
		// An empty message, where the first header read is already 0, still yields a new default
		// instance rather than null.
		if (actualResult == null)
		{
			actualResult = new com.weldanix.corgi.protocol.StealFollowerWorkIncomeRes();
			ProtoBuf.ProtoReader.NoteObject(actualResult, source);
		}
		return actualResult;
	}

	/// <summary>
	/// Serializes QueryFollowerWorkInfoReq as field 1 callback and field 2 accountID, both varints.
	/// For callback 5 and accountID 300 the bytes are 08 05 10 AC 02. Each header byte is (field
	/// &lt;&lt; 3) | 0 for the varint wire type, and 300 splits into the 7-bit groups AC 02.
	/// </summary>
	private static void Write(com.weldanix.corgi.protocol.QueryFollowerWorkInfoReq obj, ProtoBuf.ProtoWriter dest)
	{
		// Only the exact type is accepted. A subclass instance is reported through
		// ThrowUnexpectedSubtype instead of being written as the base type.
		if (obj.GetType() != typeof(com.weldanix.corgi.protocol.QueryFollowerWorkInfoReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.QueryFollowerWorkInfoReq), obj.GetType());
		}
		int num = obj.callback;
		// Zero is the protocol buffers default and is not written. A fresh object read back keeps
		// 0 for the field, so a zero value and an absent field look the same on the wire.
		if (num != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			// WriteInt32 with the varint wire type encodes a negative value sign-extended, so it
			// takes ten bytes.
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		int num2 = obj.accountID;
		if (num2 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
		}
	}

	/// <summary>
	/// Reverses the Write above: field 1 goes to callback, field 2 to accountID, and every other
	/// field is skipped. When a non-null instance is passed in, fields absent from the stream keep
	/// their earlier values.
	/// </summary>
	private static com.weldanix.corgi.protocol.QueryFollowerWorkInfoReq Read(com.weldanix.corgi.protocol.QueryFollowerWorkInfoReq actualResult, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			int num2 = num;
			if (num2 != 1)
			{
				if (num2 != 2)
				{
					if (actualResult == null)
					{
						actualResult = new com.weldanix.corgi.protocol.QueryFollowerWorkInfoReq();
						ProtoBuf.ProtoReader.NoteObject(actualResult, source);
					}
					source.SkipField();
				}
				else
				{
					if (actualResult == null)
					{
						actualResult = new com.weldanix.corgi.protocol.QueryFollowerWorkInfoReq();
						ProtoBuf.ProtoReader.NoteObject(actualResult, source);
					}
					actualResult.accountID = source.ReadInt32();
				}
			}
			else
			{
				if (actualResult == null)
				{
					actualResult = new com.weldanix.corgi.protocol.QueryFollowerWorkInfoReq();
					ProtoBuf.ProtoReader.NoteObject(actualResult, source);
				}
				actualResult.callback = source.ReadInt32();
			}
		}
		if (actualResult == null)
		{
			actualResult = new com.weldanix.corgi.protocol.QueryFollowerWorkInfoReq();
			ProtoBuf.ProtoReader.NoteObject(actualResult, source);
		}
		return actualResult;
	}

	/// <summary>
	/// Writes callback, result and accountID as varint fields 1 to 3. It then writes each list
	/// element as its own length-delimited field 4.
	/// </summary>
	private static void Write(com.weldanix.corgi.protocol.QueryFollowerWorkInfoRes obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(com.weldanix.corgi.protocol.QueryFollowerWorkInfoRes))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.QueryFollowerWorkInfoRes), obj.GetType());
		}
		int num = obj.callback;
		if (num != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		int num2 = obj.result;
		if (num2 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
		}
		int num3 = obj.accountID;
		if (num3 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
		}
		System.Collections.Generic.List<com.weldanix.corgi.protocol.FollowerWorkInfo> list = obj.followerWorkInfo;
		// Returning here skips nothing else because the list is the last field written. An empty
		// list also produces no bytes, so a reader cannot tell null from empty.
		if (list == null)
		{
			return;
		}
		System.Collections.Generic.List<com.weldanix.corgi.protocol.FollowerWorkInfo> list2 = list;
		using (System.Collections.Generic.List<com.weldanix.corgi.protocol.FollowerWorkInfo>.Enumerator enumerator = list2.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				com.weldanix.corgi.protocol.FollowerWorkInfo follow = enumerator.Current;
				// Each element gets its own header byte 0x22 (field 4, wire type 2), so repeated
				// messages are not packed; a two-element list yields two separate 0x22 entries.
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
				// EndSubItem completes the length prefix for the bytes the nested Write emits
				// after StartSubItem; the token ties the two calls together and they must stay in
				// this order.
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(follow, dest);
				Write(follow, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
	}

	/// <summary>
	/// Reads QueryFollowerWorkInfoRes: fields 1 to 3 are plain varints and field 4 is a repeated
	/// FollowerWorkInfo message; unknown fields are skipped.
	/// </summary>
	private static com.weldanix.corgi.protocol.QueryFollowerWorkInfoRes Read(com.weldanix.corgi.protocol.QueryFollowerWorkInfoRes actualResult, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			int num2 = num;
			if (num2 != 1)
			{
				if (num2 != 2)
				{
					if (num2 != 3)
					{
						if (num2 != 4)
						{
							if (actualResult == null)
							{
								actualResult = new com.weldanix.corgi.protocol.QueryFollowerWorkInfoRes();
								ProtoBuf.ProtoReader.NoteObject(actualResult, source);
							}
							source.SkipField();
						}
						else
						{
							if (actualResult == null)
							{
								actualResult = new com.weldanix.corgi.protocol.QueryFollowerWorkInfoRes();
								ProtoBuf.ProtoReader.NoteObject(actualResult, source);
							}
							// When actualResult already holds a list, decoded elements are
							// appended to it rather than replacing its contents.
							System.Collections.Generic.List<com.weldanix.corgi.protocol.FollowerWorkInfo> list = actualResult.followerWorkInfo;
							if (list == null)
							{
								list = new System.Collections.Generic.List<com.weldanix.corgi.protocol.FollowerWorkInfo>();
							}
							// The current field number is captured so that the loop below can keep
							// consuming entries that directly follow with the same number.
							int fieldNumber = source.FieldNumber;
							// TryReadFieldHeader advances only when the next header carries the
							// same field number. For three adjacent field-4 entries this loop runs
							// three times. A field-4 entry that appears after some other field
							// re-enters through the outer while loop instead.
							do
							{
								System.Collections.Generic.List<com.weldanix.corgi.protocol.FollowerWorkInfo> items = list;
								ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
								// Passing null makes the nested Read build a fresh
								// FollowerWorkInfo for each element, so consecutive elements never
								// merge into one object.
								com.weldanix.corgi.protocol.FollowerWorkInfo item = MyProtobufSerializer.Read((com.weldanix.corgi.protocol.FollowerWorkInfo)null, source);
								ProtoBuf.ProtoReader.EndSubItem(token, source);
								items.Add(item);
							}
							while (source.TryReadFieldHeader(fieldNumber));
						}
					}
					else
					{
						if (actualResult == null)
						{
							actualResult = new com.weldanix.corgi.protocol.QueryFollowerWorkInfoRes();
							ProtoBuf.ProtoReader.NoteObject(actualResult, source);
						}
						actualResult.accountID = source.ReadInt32();
					}
				}
				else
				{
					if (actualResult == null)
					{
						actualResult = new com.weldanix.corgi.protocol.QueryFollowerWorkInfoRes();
						ProtoBuf.ProtoReader.NoteObject(actualResult, source);
					}
					actualResult.result = source.ReadInt32();
				}
			}
			else
			{
				if (actualResult == null)
				{
					actualResult = new com.weldanix.corgi.protocol.QueryFollowerWorkInfoRes();
					ProtoBuf.ProtoReader.NoteObject(actualResult, source);
				}
				actualResult.callback = source.ReadInt32();
			}
		}
		// Returns a default instance when the stream held no fields at all.
		if (actualResult == null)
		{
			actualResult = new com.weldanix.corgi.protocol.QueryFollowerWorkInfoRes();
			ProtoBuf.ProtoReader.NoteObject(actualResult, source);
		}
		return actualResult;
	}

	/// <summary>
	/// Serializes ResetDungeonReq as varint fields 1 callback, 2 dungeonID and 3 resetType. For
	/// callback 0, dungeonID 7 and resetType 0 only the bytes 10 07 are written.
	/// </summary>
	private static void Write(com.weldanix.corgi.protocol.ResetDungeonReq obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(com.weldanix.corgi.protocol.ResetDungeonReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.ResetDungeonReq), obj.GetType());
		}
		int num = obj.callback;
		if (num != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		int num2 = obj.dungeonID;
		if (num2 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
		}
		int num3 = obj.resetType;
		if (num3 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
		}
	}

	/// <summary>
	/// Reads ResetDungeonReq, mapping fields 1 to 3 to callback, dungeonID and resetType. An
	/// existing instance passed in keeps any of those fields the stream omits.
	/// </summary>
	private static com.weldanix.corgi.protocol.ResetDungeonReq Read(com.weldanix.corgi.protocol.ResetDungeonReq actualResult, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			int num2 = num;
			if (num2 != 1)
			{
				if (num2 != 2)
				{
					if (num2 != 3)
					{
						if (actualResult == null)
						{
							actualResult = new com.weldanix.corgi.protocol.ResetDungeonReq();
							ProtoBuf.ProtoReader.NoteObject(actualResult, source);
						}
						source.SkipField();
					}
					else
					{
						if (actualResult == null)
						{
							actualResult = new com.weldanix.corgi.protocol.ResetDungeonReq();
							ProtoBuf.ProtoReader.NoteObject(actualResult, source);
						}
						actualResult.resetType = source.ReadInt32();
					}
				}
				else
				{
					if (actualResult == null)
					{
						actualResult = new com.weldanix.corgi.protocol.ResetDungeonReq();
						ProtoBuf.ProtoReader.NoteObject(actualResult, source);
					}
					actualResult.dungeonID = source.ReadInt32();
				}
			}
			else
			{
				if (actualResult == null)
				{
					actualResult = new com.weldanix.corgi.protocol.ResetDungeonReq();
					ProtoBuf.ProtoReader.NoteObject(actualResult, source);
				}
				actualResult.callback = source.ReadInt32();
			}
		}
		if (actualResult == null)
		{
			actualResult = new com.weldanix.corgi.protocol.ResetDungeonReq();
			ProtoBuf.ProtoReader.NoteObject(actualResult, source);
		}
		return actualResult;
	}

	/// <summary>
	/// Serializes ResetDungeonRes as field 1 callback and field 2 result. With both at 0 the
	/// message has no bytes at all and reads back as a new default instance.
	/// </summary>
	private static void Write(com.weldanix.corgi.protocol.ResetDungeonRes obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(com.weldanix.corgi.protocol.ResetDungeonRes))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.ResetDungeonRes), obj.GetType());
		}
		int num = obj.callback;
		if (num != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		int num2 = obj.result;
		if (num2 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
		}
	}

	/// <summary>
	/// Reads ResetDungeonRes, mapping field 1 to callback and field 2 to result and skipping any
	/// other field.
	/// </summary>
	private static com.weldanix.corgi.protocol.ResetDungeonRes Read(com.weldanix.corgi.protocol.ResetDungeonRes actualResult, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			int num2 = num;
			if (num2 != 1)
			{
				if (num2 != 2)
				{
					if (actualResult == null)
					{
						actualResult = new com.weldanix.corgi.protocol.ResetDungeonRes();
						ProtoBuf.ProtoReader.NoteObject(actualResult, source);
					}
					source.SkipField();
				}
				else
				{
					if (actualResult == null)
					{
						actualResult = new com.weldanix.corgi.protocol.ResetDungeonRes();
						ProtoBuf.ProtoReader.NoteObject(actualResult, source);
					}
					actualResult.result = source.ReadInt32();
				}
			}
			else
			{
				if (actualResult == null)
				{
					actualResult = new com.weldanix.corgi.protocol.ResetDungeonRes();
					ProtoBuf.ProtoReader.NoteObject(actualResult, source);
				}
				actualResult.callback = source.ReadInt32();
			}
		}
		if (actualResult == null)
		{
			actualResult = new com.weldanix.corgi.protocol.ResetDungeonRes();
			ProtoBuf.ProtoReader.NoteObject(actualResult, source);
		}
		return actualResult;
	}

	/// <summary>
	/// Serializes CreateGuildReq as field 1 callback and field 2 name. A name of "ab" becomes 12 02
	/// 61 62: the header for field 2 with wire type 2, the UTF-8 byte length, then the bytes.
	/// </summary>
	private static void Write(com.weldanix.corgi.protocol.CreateGuildReq obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(com.weldanix.corgi.protocol.CreateGuildReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.CreateGuildReq), obj.GetType());
		}
		int num = obj.callback;
		if (num != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		string text = obj.name;
		// The name is the last field, so returning early drops nothing after it.
		if (text == null)
		{
			return;
		}
		// Because an empty string is also skipped, a reader cannot tell an empty name from a
		// missing one.
		if (text.Equals(""))
		{
			return;
		}
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
		ProtoBuf.ProtoWriter.WriteString(text, dest);
	}

	/// <summary>
	/// Reads CreateGuildReq, with field 1 as callback and field 2 as the length-delimited name.
	/// </summary>
	private static com.weldanix.corgi.protocol.CreateGuildReq Read(com.weldanix.corgi.protocol.CreateGuildReq actualResult, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			int num2 = num;
			if (num2 != 1)
			{
				if (num2 != 2)
				{
					if (actualResult == null)
					{
						actualResult = new com.weldanix.corgi.protocol.CreateGuildReq();
						ProtoBuf.ProtoReader.NoteObject(actualResult, source);
					}
					source.SkipField();
				}
				else
				{
					if (actualResult == null)
					{
						actualResult = new com.weldanix.corgi.protocol.CreateGuildReq();
						ProtoBuf.ProtoReader.NoteObject(actualResult, source);
					}
					string text = source.ReadString();
					// A null string leaves name unchanged and continue moves straight to the next
					// header, so a value already present in a passed-in object is not overwritten
					// with null.
					if (text == null)
					{
						continue;
					}
					actualResult.name = text;
				}
			}
			else
			{
				if (actualResult == null)
				{
					actualResult = new com.weldanix.corgi.protocol.CreateGuildReq();
					ProtoBuf.ProtoReader.NoteObject(actualResult, source);
				}
				actualResult.callback = source.ReadInt32();
			}
		}
		if (actualResult == null)
		{
			actualResult = new com.weldanix.corgi.protocol.CreateGuildReq();
			ProtoBuf.ProtoReader.NoteObject(actualResult, source);
		}
		return actualResult;
	}

	/// <summary>
	/// Serializes CreateGuildRes as varint fields 1 callback and 2 result, followed by the guild as
	/// one nested message under field 3 (header byte 0x1A).
	/// </summary>
	private static void Write(com.weldanix.corgi.protocol.CreateGuildRes obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(com.weldanix.corgi.protocol.CreateGuildRes))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.CreateGuildRes), obj.GetType());
		}
		int num = obj.callback;
		if (num != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		int num2 = obj.result;
		if (num2 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
		}
		com.weldanix.corgi.protocol.Guild guild = obj.guild;
		// A null guild writes no field 3; reading such a message into a new object leaves guild
		// null.
		if (guild == null)
		{
			return;
		}
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
		// The nested Write for Guild runs between StartSubItem and EndSubItem so its bytes are
		// counted into this field's length prefix.
		ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(guild, dest);
		Write(guild, dest);
		ProtoBuf.ProtoWriter.EndSubItem(token, dest);
	}

	/// <summary>
	/// Reads CreateGuildRes; field 3 is a single Guild sub-message, while fields 1 and 2 are
	/// varints.
	/// </summary>
	private static com.weldanix.corgi.protocol.CreateGuildRes Read(com.weldanix.corgi.protocol.CreateGuildRes actualResult, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			int num2 = num;
			if (num2 != 1)
			{
				if (num2 != 2)
				{
					if (num2 != 3)
					{
						if (actualResult == null)
						{
							actualResult = new com.weldanix.corgi.protocol.CreateGuildRes();
							ProtoBuf.ProtoReader.NoteObject(actualResult, source);
						}
						source.SkipField();
					}
					else
					{
						if (actualResult == null)
						{
							actualResult = new com.weldanix.corgi.protocol.CreateGuildRes();
							ProtoBuf.ProtoReader.NoteObject(actualResult, source);
						}
						// The guild already on actualResult is passed to the nested Read, so
						// several field-3 entries merge into one Guild.
						com.weldanix.corgi.protocol.Guild guild = actualResult.guild;
						ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
						guild = MyProtobufSerializer.Read(guild, source);
						ProtoBuf.ProtoReader.EndSubItem(token, source);
						if (guild != null)
						{
							actualResult.guild = guild;
						}
					}
				}
				else
				{
					if (actualResult == null)
					{
						actualResult = new com.weldanix.corgi.protocol.CreateGuildRes();
						ProtoBuf.ProtoReader.NoteObject(actualResult, source);
					}
					actualResult.result = source.ReadInt32();
				}
			}
			else
			{
				if (actualResult == null)
				{
					actualResult = new com.weldanix.corgi.protocol.CreateGuildRes();
					ProtoBuf.ProtoReader.NoteObject(actualResult, source);
				}
				actualResult.callback = source.ReadInt32();
			}
		}
		if (actualResult == null)
		{
			actualResult = new com.weldanix.corgi.protocol.CreateGuildRes();
			ProtoBuf.ProtoReader.NoteObject(actualResult, source);
		}
		return actualResult;
	}

	/// <summary>
	/// QueryGuildReq uses the same layout as CreateGuildReq: field 1 callback and field 2 name,
	/// where a null or empty name is not written.
	/// </summary>
	private static void Write(com.weldanix.corgi.protocol.QueryGuildReq obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(com.weldanix.corgi.protocol.QueryGuildReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.QueryGuildReq), obj.GetType());
		}
		int num = obj.callback;
		if (num != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		string text = obj.name;
		if (text == null)
		{
			return;
		}
		if (text.Equals(""))
		{
			return;
		}
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
		ProtoBuf.ProtoWriter.WriteString(text, dest);
	}

	/// <summary>
	/// Reads QueryGuildReq; field 2 is the name string and field 1 the callback.
	/// </summary>
	private static com.weldanix.corgi.protocol.QueryGuildReq Read(com.weldanix.corgi.protocol.QueryGuildReq actualResult, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			int num2 = num;
			if (num2 != 1)
			{
				if (num2 != 2)
				{
					if (actualResult == null)
					{
						actualResult = new com.weldanix.corgi.protocol.QueryGuildReq();
						ProtoBuf.ProtoReader.NoteObject(actualResult, source);
					}
					source.SkipField();
				}
				else
				{
					if (actualResult == null)
					{
						actualResult = new com.weldanix.corgi.protocol.QueryGuildReq();
						ProtoBuf.ProtoReader.NoteObject(actualResult, source);
					}
					// A null string from the reader is ignored, leaving any earlier name in place.
					string text = source.ReadString();
					if (text == null)
					{
						continue;
					}
					actualResult.name = text;
				}
			}
			else
			{
				if (actualResult == null)
				{
					actualResult = new com.weldanix.corgi.protocol.QueryGuildReq();
					ProtoBuf.ProtoReader.NoteObject(actualResult, source);
				}
				actualResult.callback = source.ReadInt32();
			}
		}
		if (actualResult == null)
		{
			actualResult = new com.weldanix.corgi.protocol.QueryGuildReq();
			ProtoBuf.ProtoReader.NoteObject(actualResult, source);
		}
		return actualResult;
	}

	/// <summary>
	/// Serializes QueryGuildRes as varint fields 1 callback and 2 result, then every Guild in the
	/// list as its own length-delimited field 3.
	/// </summary>
	private static void Write(com.weldanix.corgi.protocol.QueryGuildRes obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(com.weldanix.corgi.protocol.QueryGuildRes))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.QueryGuildRes), obj.GetType());
		}
		int num = obj.callback;
		if (num != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		int num2 = obj.result;
		if (num2 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
		}
		System.Collections.Generic.List<com.weldanix.corgi.protocol.Guild> list = obj.guild;
		// A null list writes nothing further; an empty list produces the same output.
		if (list == null)
		{
			return;
		}
		System.Collections.Generic.List<com.weldanix.corgi.protocol.Guild> list2 = list;
		using (System.Collections.Generic.List<com.weldanix.corgi.protocol.Guild>.Enumerator enumerator = list2.GetEnumerator())
		{
			while (enumerator.MoveNext())
			{
				com.weldanix.corgi.protocol.Guild guild2 = enumerator.Current;
				// Each Guild is written under its own field-3 header (0x1A), one entry per element
				// in list order, which the reader restores as the same order.
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(guild2, dest);
				Write(guild2, dest);
				ProtoBuf.ProtoWriter.EndSubItem(token, dest);
			}
		}
	}

	/// <summary>
	/// Reads QueryGuildRes, collecting repeated field-3 entries into a Guild list and reading
	/// fields 1 and 2 as varints.
	/// </summary>
	private static com.weldanix.corgi.protocol.QueryGuildRes Read(com.weldanix.corgi.protocol.QueryGuildRes actualResult, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			int num2 = num;
			if (num2 != 1)
			{
				if (num2 != 2)
				{
					if (num2 != 3)
					{
						if (actualResult == null)
						{
							actualResult = new com.weldanix.corgi.protocol.QueryGuildRes();
							ProtoBuf.ProtoReader.NoteObject(actualResult, source);
						}
						source.SkipField();
					}
					else
					{
						if (actualResult == null)
						{
							actualResult = new com.weldanix.corgi.protocol.QueryGuildRes();
							ProtoBuf.ProtoReader.NoteObject(actualResult, source);
						}
						// When actualResult already holds a list, new guilds are appended after
						// its existing entries.
						System.Collections.Generic.List<com.weldanix.corgi.protocol.Guild> list = actualResult.guild;
						if (list == null)
						{
							list = new System.Collections.Generic.List<com.weldanix.corgi.protocol.Guild>();
						}
						// Keeps the field number so the do/while below consumes each directly
						// following field-3 entry in a single pass.
						int fieldNumber = source.FieldNumber;
						do
						{
							System.Collections.Generic.List<com.weldanix.corgi.protocol.Guild> items = list;
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
							// Each element is read into a new Guild because the target passed in
							// is null.
							com.weldanix.corgi.protocol.Guild item = MyProtobufSerializer.Read((com.weldanix.corgi.protocol.Guild)null, source);
							ProtoBuf.ProtoReader.EndSubItem(token, source);
							items.Add(item);
						}
						while (source.TryReadFieldHeader(fieldNumber));
					}
				}
				else
				{
					if (actualResult == null)
					{
						actualResult = new com.weldanix.corgi.protocol.QueryGuildRes();
						ProtoBuf.ProtoReader.NoteObject(actualResult, source);
					}
					actualResult.result = source.ReadInt32();
				}
			}
			else
			{
				if (actualResult == null)
				{
					actualResult = new com.weldanix.corgi.protocol.QueryGuildRes();
					ProtoBuf.ProtoReader.NoteObject(actualResult, source);
				}
				actualResult.callback = source.ReadInt32();
			}
		}
		if (actualResult == null)
		{
			actualResult = new com.weldanix.corgi.protocol.QueryGuildRes();
			ProtoBuf.ProtoReader.NoteObject(actualResult, source);
		}
		return actualResult;
	}

	/// <summary>
	/// Serializes ApplyJoinGuildReq as varint fields 1 callback and 2 guildID. For guildID 12 and
	/// callback 0 the output is 10 0C.
	/// </summary>
	private static void Write(com.weldanix.corgi.protocol.ApplyJoinGuildReq obj, ProtoBuf.ProtoWriter dest)
	{
		if (obj.GetType() != typeof(com.weldanix.corgi.protocol.ApplyJoinGuildReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.ApplyJoinGuildReq), obj.GetType());
		}
		int num = obj.callback;
		if (num != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num, dest);
		}
		int num2 = obj.guildID;
		if (num2 != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
		}
	}

	/// <summary>
	/// Reads ApplyJoinGuildReq, mapping field 1 to callback and field 2 to guildID and skipping any
	/// other field number.
	/// </summary>
	private static com.weldanix.corgi.protocol.ApplyJoinGuildReq Read(com.weldanix.corgi.protocol.ApplyJoinGuildReq actualResult, ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			int num2 = num;
			if (num2 != 1)
			{
				if (num2 != 2)
				{
					if (actualResult == null)
					{
						actualResult = new com.weldanix.corgi.protocol.ApplyJoinGuildReq();
						ProtoBuf.ProtoReader.NoteObject(actualResult, source);
					}
					source.SkipField();
				}
				else
				{
					if (actualResult == null)
					{
						actualResult = new com.weldanix.corgi.protocol.ApplyJoinGuildReq();
						ProtoBuf.ProtoReader.NoteObject(actualResult, source);
					}
					actualResult.guildID = source.ReadInt32();
				}
			}
			else
			{
				if (actualResult == null)
				{
					actualResult = new com.weldanix.corgi.protocol.ApplyJoinGuildReq();
					ProtoBuf.ProtoReader.NoteObject(actualResult, source);
				}
				actualResult.callback = source.ReadInt32();
			}
		}
		// With no fields in the stream the caller still gets a new instance whose guildID and
		// callback are 0.
		if (actualResult == null)
		{
			actualResult = new com.weldanix.corgi.protocol.ApplyJoinGuildReq();
			ProtoBuf.ProtoReader.NoteObject(actualResult, source);
		}
		return actualResult;
	}
}
