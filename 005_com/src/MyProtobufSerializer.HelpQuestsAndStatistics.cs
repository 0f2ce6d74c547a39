/*
 * Converts a group of request and response message types to and from the protobuf wire format,
 * using protobuf-net's ProtoWriter and ProtoReader through static Write and Read overloads chosen
 * by the static type of the first argument. Each Write rejects subclasses, then emits fields in
 * ascending field-number order and skips any scalar that holds its default value. Each Read loops
 * over field headers until the current message or sub-item ends. It creates the target object
 * lazily on the first field, or after the loop if no field arrived, registers it with NoteObject,
 * and skips field numbers it does not know. Nested Quest and AvatarStatistics entries are framed
 * as length-prefixed sub-items, and their contents go through the Write and Read overloads for
 * those types.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using com.weldanix.corgi.protocol;

public sealed partial class MyProtobufSerializer : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Rebuilds a CancelFollowerWorkRes with result from field 1 and callback from field 2. If a
	/// non-null value is passed in, fields present in the stream overwrite its members and fields
	/// absent from the stream keep their old values.
	/// </summary>
	private static  com.weldanix.corgi.protocol.CancelFollowerWorkRes Read(com.weldanix.corgi.protocol.CancelFollowerWorkRes value, ProtoBuf.ProtoReader source)
	{
		int field;
		// ReadFieldHeader returns zero or less at the end of the current message or sub-item,
		// which ends the loop; each positive return is a field number, and the reader keeps that
		// field's wire type for the read that follows.
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				// The object is created on the first field seen rather than before the loop, and
				// NoteObject registers it with the reader immediately after construction, before
				// any member is filled.
				if (null == value) { value = new com.weldanix.corgi.protocol.CancelFollowerWorkRes(); ProtoBuf.ProtoReader.NoteObject(value, source); }
				value.result = source.ReadInt32();
				break;
			case 2:
				if (null == value) { value = new com.weldanix.corgi.protocol.CancelFollowerWorkRes(); ProtoBuf.ProtoReader.NoteObject(value, source); }
				value.callback = source.ReadInt32();
				break;
			default:
				if (null == value) { value = new com.weldanix.corgi.protocol.CancelFollowerWorkRes(); ProtoBuf.ProtoReader.NoteObject(value, source); }
				// Unknown field numbers are consumed by SkipField according to their wire type, so
				// a message carrying extra fields still parses; the extra data is dropped.
				source.SkipField();
				break;
			}
		}
		// An empty message never enters the switch, so this line guarantees a non-null result:
		// zero fields yield a fresh object with every member at its default.
		if (null == value) { value = new com.weldanix.corgi.protocol.CancelFollowerWorkRes(); ProtoBuf.ProtoReader.NoteObject(value, source); }
		return value;
	}
	/// <summary>
	/// Writes RecoverFollowerWorkLossReq fields 1 to 6 in ascending order; the Read overload for
	/// this type must use the same number and wire type for each member or values land in the wrong
	/// place.
	/// </summary>
	private static  void Write(com.weldanix.corgi.protocol.RecoverFollowerWorkLossReq value, ProtoBuf.ProtoWriter source)
	{
		// Only the exact type is accepted; a subclass instance throws here before any bytes are
		// written.
		if (value.GetType() != typeof(com.weldanix.corgi.protocol.RecoverFollowerWorkLossReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.RecoverFollowerWorkLossReq), value.GetType());
		{
			int fieldValue = value.callback;
			// Zero is never written: a callback of 0 produces no bytes, and Read then leaves the
			// member at its default, so a fresh object still round-trips to 0. Negative values are
			// written, and as a plain Variant any int below zero takes ten bytes.
			if (fieldValue != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, source);
				ProtoBuf.ProtoWriter.WriteInt32(fieldValue, source);
			}
		}
		{
			int fieldValue = value.workID;
			if (fieldValue != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, source);
				ProtoBuf.ProtoWriter.WriteInt32(fieldValue, source);
			}
		}
		{
			// timeDuration is a long with its own encoding rule, unlike the int members around it.
			long fieldValue = value.timeDuration;
			if (fieldValue != default(long))
			{
				// SignedVariant is zigzag encoding, matching the Hint in Read: -1 maps to 1 and
				// takes one byte, and 3 maps to 6. Changing the wire type on only one side would
				// decode every non-zero value wrongly.
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.SignedVariant, source);
				ProtoBuf.ProtoWriter.WriteInt64(fieldValue, source);
			}
		}
		{
			int fieldValue = value.moneyRecovered;
			if (fieldValue != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, source);
				ProtoBuf.ProtoWriter.WriteInt32(fieldValue, source);
			}
		}
		{
			int fieldValue = value.moneyCost;
			if (fieldValue != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, source);
				ProtoBuf.ProtoWriter.WriteInt32(fieldValue, source);
			}
		}
		{
			int fieldValue = value.moneyCostType;
			if (fieldValue != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, source);
				ProtoBuf.ProtoWriter.WriteInt32(fieldValue, source);
			}
		}
	}
	/// <summary>
	/// Mirrors the RecoverFollowerWorkLossReq writer field for field, so fields 1 to 6 fill the
	/// same members they were written from.
	/// </summary>
	private static  com.weldanix.corgi.protocol.RecoverFollowerWorkLossReq Read(com.weldanix.corgi.protocol.RecoverFollowerWorkLossReq value, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (null == value) { value = new com.weldanix.corgi.protocol.RecoverFollowerWorkLossReq(); ProtoBuf.ProtoReader.NoteObject(value, source); }
				value.callback = source.ReadInt32();
				break;
			case 2:
				if (null == value) { value = new com.weldanix.corgi.protocol.RecoverFollowerWorkLossReq(); ProtoBuf.ProtoReader.NoteObject(value, source); }
				value.workID = source.ReadInt32();
				break;
			case 3:
				if (null == value) { value = new com.weldanix.corgi.protocol.RecoverFollowerWorkLossReq(); ProtoBuf.ProtoReader.NoteObject(value, source); }
				// Hint relabels the incoming Variant as SignedVariant so ReadInt64 undoes the
				// zigzag mapping; without it an encoded 1 would come back as 1 rather than -1.
				source.Hint(ProtoBuf.WireType.SignedVariant);
				value.timeDuration = source.ReadInt64();
				break;
			case 4:
				if (null == value) { value = new com.weldanix.corgi.protocol.RecoverFollowerWorkLossReq(); ProtoBuf.ProtoReader.NoteObject(value, source); }
				value.moneyRecovered = source.ReadInt32();
				break;
			case 5:
				if (null == value) { value = new com.weldanix.corgi.protocol.RecoverFollowerWorkLossReq(); ProtoBuf.ProtoReader.NoteObject(value, source); }
				value.moneyCost = source.ReadInt32();
				break;
			case 6:
				if (null == value) { value = new com.weldanix.corgi.protocol.RecoverFollowerWorkLossReq(); ProtoBuf.ProtoReader.NoteObject(value, source); }
				value.moneyCostType = source.ReadInt32();
				break;
			default:
				if (null == value) { value = new com.weldanix.corgi.protocol.RecoverFollowerWorkLossReq(); ProtoBuf.ProtoReader.NoteObject(value, source); }
				source.SkipField();
				break;
			}
		}
		if (null == value) { value = new com.weldanix.corgi.protocol.RecoverFollowerWorkLossReq(); ProtoBuf.ProtoReader.NoteObject(value, source); }
		return value;
	}
	/// <summary>
	/// In response types result occupies field 1 and callback field 2, the reverse of the request
	/// types where callback is field 1, so each Read overload only pairs with the Write for its own
	/// type.
	/// </summary>
	private static  void Write(com.weldanix.corgi.protocol.RecoverFollowerWorkLossRes value, ProtoBuf.ProtoWriter source)
	{
		if (value.GetType() != typeof(com.weldanix.corgi.protocol.RecoverFollowerWorkLossRes)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.RecoverFollowerWorkLossRes), value.GetType());
		{
			int fieldValue = value.result;
			if (fieldValue != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, source);
				ProtoBuf.ProtoWriter.WriteInt32(fieldValue, source);
			}
		}
		{
			int fieldValue = value.callback;
			if (fieldValue != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, source);
				ProtoBuf.ProtoWriter.WriteInt32(fieldValue, source);
			}
		}
	}
	/// <summary>
	/// Reads the two scalars of RecoverFollowerWorkLossRes, with any other field numbers skipped.
	/// </summary>
	private static  com.weldanix.corgi.protocol.RecoverFollowerWorkLossRes Read(com.weldanix.corgi.protocol.RecoverFollowerWorkLossRes value, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (null == value) { value = new com.weldanix.corgi.protocol.RecoverFollowerWorkLossRes(); ProtoBuf.ProtoReader.NoteObject(value, source); }
				value.result = source.ReadInt32();
				break;
			case 2:
				if (null == value) { value = new com.weldanix.corgi.protocol.RecoverFollowerWorkLossRes(); ProtoBuf.ProtoReader.NoteObject(value, source); }
				value.callback = source.ReadInt32();
				break;
			default:
				if (null == value) { value = new com.weldanix.corgi.protocol.RecoverFollowerWorkLossRes(); ProtoBuf.ProtoReader.NoteObject(value, source); }
				source.SkipField();
				break;
			}
		}
		if (null == value) { value = new com.weldanix.corgi.protocol.RecoverFollowerWorkLossRes(); ProtoBuf.ProtoReader.NoteObject(value, source); }
		return value;
	}
	/// <summary>
	/// The request carries only callback at field 1; a callback of 0 writes an empty message, which
	/// Read still turns into a fresh object.
	/// </summary>
	private static  void Write(com.weldanix.corgi.protocol.QueryHelpQuestListReq value, ProtoBuf.ProtoWriter source)
	{
		if (value.GetType() != typeof(com.weldanix.corgi.protocol.QueryHelpQuestListReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.QueryHelpQuestListReq), value.GetType());
		{
			int fieldValue = value.callback;
			if (fieldValue != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, source);
				ProtoBuf.ProtoWriter.WriteInt32(fieldValue, source);
			}
		}
	}
	/// <summary>
	/// Accepts only field 1; every other number is skipped.
	/// </summary>
	private static  com.weldanix.corgi.protocol.QueryHelpQuestListReq Read(com.weldanix.corgi.protocol.QueryHelpQuestListReq value, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (null == value) { value = new com.weldanix.corgi.protocol.QueryHelpQuestListReq(); ProtoBuf.ProtoReader.NoteObject(value, source); }
				value.callback = source.ReadInt32();
				break;
			default:
				if (null == value) { value = new com.weldanix.corgi.protocol.QueryHelpQuestListReq(); ProtoBuf.ProtoReader.NoteObject(value, source); }
				source.SkipField();
				break;
			}
		}
		if (null == value) { value = new com.weldanix.corgi.protocol.QueryHelpQuestListReq(); ProtoBuf.ProtoReader.NoteObject(value, source); }
		return value;
	}
	/// <summary>
	/// Writes the quest list response: the two scalars, then every Quest as its own field-3
	/// sub-item, then every finished id as its own field-4 varint.
	/// </summary>
	private static  void Write(com.weldanix.corgi.protocol.QueryHelpQuestListRes value, ProtoBuf.ProtoWriter source)
	{
		if (value.GetType() != typeof(com.weldanix.corgi.protocol.QueryHelpQuestListRes)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.QueryHelpQuestListRes), value.GetType());
		{
			int fieldValue = value.result;
			if (fieldValue != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, source);
				ProtoBuf.ProtoWriter.WriteInt32(fieldValue, source);
			}
		}
		{
			int fieldValue = value.callback;
			if (fieldValue != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, source);
				ProtoBuf.ProtoWriter.WriteInt32(fieldValue, source);
			}
		}
		{
			List<com.weldanix.corgi.protocol.Quest> fieldValue = value.questList;
			// A null list writes nothing, and so does an empty one, so both produce identical
			// bytes.
			if (null != fieldValue)
			{
				foreach (var item in fieldValue)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, source);
					// StartSubItem reserves the length prefix and EndSubItem fills it in after the
					// nested Write has run, so these three calls must stay in this order with
					// nothing else written between them.
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, source);
					// Overload resolution on the Quest item picks the Quest writer, whose fields
					// land inside the length-prefixed block.
					Write(item, source);
					ProtoBuf.ProtoWriter.EndSubItem(token, source);
				}
			}
		}
		{
			List<int> fieldValue = value.finishedQuestList;
			if (null != fieldValue)
			{
				foreach (var item in fieldValue)
				{
					// Each id gets its own header, the unpacked form: ids 5 and 7 become two
					// separate field-4 varints rather than one length-delimited block.
					ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, source);
					ProtoBuf.ProtoWriter.WriteInt32(item, source);
				}
			}
		}
	}
	/// <summary>
	/// Reads result and callback as scalars and accumulates repeated fields 3 and 4 into lists,
	/// appending on each occurrence.
	/// </summary>
	private static  com.weldanix.corgi.protocol.QueryHelpQuestListRes Read(com.weldanix.corgi.protocol.QueryHelpQuestListRes value, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (null == value) { value = new com.weldanix.corgi.protocol.QueryHelpQuestListRes(); ProtoBuf.ProtoReader.NoteObject(value, source); }
				value.result = source.ReadInt32();
				break;
			case 2:
				if (null == value) { value = new com.weldanix.corgi.protocol.QueryHelpQuestListRes(); ProtoBuf.ProtoReader.NoteObject(value, source); }
				value.callback = source.ReadInt32();
				break;
			case 3:
				if (null == value) { value = new com.weldanix.corgi.protocol.QueryHelpQuestListRes(); ProtoBuf.ProtoReader.NoteObject(value, source); }
				// Reads the current quest and any that directly follow with the same field number
				// in one pass, appending to whatever list value.questList already holds.
				List<com.weldanix.corgi.protocol.Quest> questList = value.questList;
				if (null == questList) questList = new List<com.weldanix.corgi.protocol.Quest>();
				// The number is kept so TryReadFieldHeader can peek at the next header and consume
				// it only when it matches: three consecutive field-3 headers are read in one
				// do-while, while a following field 4 is left for the outer loop.
				int fieldNumber = source.FieldNumber;
				do
				{
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					// The null cast selects the Quest overload and makes it build a new object,
					// reading only up to the sub-item end that StartSubItem set.
					com.weldanix.corgi.protocol.Quest item = Read((com.weldanix.corgi.protocol.Quest)null, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					questList.Add(item);
				} while (source.TryReadFieldHeader(fieldNumber));
				break;
			case 4:
				if (null == value) { value = new com.weldanix.corgi.protocol.QueryHelpQuestListRes(); ProtoBuf.ProtoReader.NoteObject(value, source); }
				// Finished ids are appended to any list already on value.
				List<int> finishedQuestList = value.finishedQuestList;
				if (null == finishedQuestList) finishedQuestList = new List<int>();
				// Both encodings are accepted: String wire type means a packed block of varints,
				// otherwise each id arrived under its own header, which is the form Write
				// produces.
				if (source.WireType == ProtoBuf.WireType.String)
				{
					// In the packed form one length prefix covers all ids; HasSubValue stays true
					// until that length is used up, so a block holding 5 and 7 adds both before
					// EndSubItem.
					ProtoBuf.SubItemToken packedToken = ProtoBuf.ProtoReader.StartSubItem(source);
					while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) finishedQuestList.Add(source.ReadInt32());
					ProtoBuf.ProtoReader.EndSubItem(packedToken, source);
				}
				else
				{
					// fieldNumber was declared in case 3, but its scope is the whole switch block,
					// so here it is only assigned; any value left from case 3 is overwritten.
					fieldNumber = source.FieldNumber;
					// The first id's header was already consumed by the outer loop, so the
					// do-while reads a value before checking for another matching header.
					do finishedQuestList.Add(source.ReadInt32()); while (source.TryReadFieldHeader(fieldNumber));
				}
				break;
			default:
				if (null == value) { value = new com.weldanix.corgi.protocol.QueryHelpQuestListRes(); ProtoBuf.ProtoReader.NoteObject(value, source); }
				source.SkipField();
				break;
			}
		}
		if (null == value) { value = new com.weldanix.corgi.protocol.QueryHelpQuestListRes(); ProtoBuf.ProtoReader.NoteObject(value, source); }
		return value;
	}
	/// <summary>
	/// Like the other requests, this one carries only callback at field 1.
	/// </summary>
	private static  void Write(com.weldanix.corgi.protocol.QueryAvatarStatisticsReq value, ProtoBuf.ProtoWriter source)
	{
		if (value.GetType() != typeof(com.weldanix.corgi.protocol.QueryAvatarStatisticsReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.QueryAvatarStatisticsReq), value.GetType());
		{
			int fieldValue = value.callback;
			if (fieldValue != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, source);
				ProtoBuf.ProtoWriter.WriteInt32(fieldValue, source);
			}
		}
	}
	/// <summary>
	/// Reads callback from field 1 and skips everything else.
	/// </summary>
	private static  com.weldanix.corgi.protocol.QueryAvatarStatisticsReq Read(com.weldanix.corgi.protocol.QueryAvatarStatisticsReq value, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (null == value) { value = new com.weldanix.corgi.protocol.QueryAvatarStatisticsReq(); ProtoBuf.ProtoReader.NoteObject(value, source); }
				value.callback = source.ReadInt32();
				break;
			default:
				if (null == value) { value = new com.weldanix.corgi.protocol.QueryAvatarStatisticsReq(); ProtoBuf.ProtoReader.NoteObject(value, source); }
				source.SkipField();
				break;
			}
		}
		if (null == value) { value = new com.weldanix.corgi.protocol.QueryAvatarStatisticsReq(); ProtoBuf.ProtoReader.NoteObject(value, source); }
		return value;
	}
	/// <summary>
	/// Writes result, callback, then each AvatarStatistics entry as a field-3 sub-item.
	/// </summary>
	private static  void Write(com.weldanix.corgi.protocol.QueryAvatarStatisticsRes value, ProtoBuf.ProtoWriter source)
	{
		if (value.GetType() != typeof(com.weldanix.corgi.protocol.QueryAvatarStatisticsRes)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.QueryAvatarStatisticsRes), value.GetType());
		{
			int fieldValue = value.result;
			if (fieldValue != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, source);
				ProtoBuf.ProtoWriter.WriteInt32(fieldValue, source);
			}
		}
		{
			int fieldValue = value.callback;
			if (fieldValue != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, source);
				ProtoBuf.ProtoWriter.WriteInt32(fieldValue, source);
			}
		}
		{
			// Each entry is framed exactly like the quests in QueryHelpQuestListRes, one
			// length-prefixed block per item.
			List<com.weldanix.corgi.protocol.AvatarStatistics> fieldValue = value.statistics;
			if (null != fieldValue)
			{
				foreach (var item in fieldValue)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, source);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, source);
					Write(item, source);
					ProtoBuf.ProtoWriter.EndSubItem(token, source);
				}
			}
		}
	}
	/// <summary>
	/// Reads the statistics response, collecting field-3 sub-items in the same do-while pattern as
	/// the quest list.
	/// </summary>
	private static  com.weldanix.corgi.protocol.QueryAvatarStatisticsRes Read(com.weldanix.corgi.protocol.QueryAvatarStatisticsRes value, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (null == value) { value = new com.weldanix.corgi.protocol.QueryAvatarStatisticsRes(); ProtoBuf.ProtoReader.NoteObject(value, source); }
				value.result = source.ReadInt32();
				break;
			case 2:
				if (null == value) { value = new com.weldanix.corgi.protocol.QueryAvatarStatisticsRes(); ProtoBuf.ProtoReader.NoteObject(value, source); }
				value.callback = source.ReadInt32();
				break;
			case 3:
				if (null == value) { value = new com.weldanix.corgi.protocol.QueryAvatarStatisticsRes(); ProtoBuf.ProtoReader.NoteObject(value, source); }
				List<com.weldanix.corgi.protocol.AvatarStatistics> statisticsList = value.statistics;
				if (null == statisticsList) statisticsList = new List<com.weldanix.corgi.protocol.AvatarStatistics>();
				// Keeps the current number so consecutive field-3 entries are read in one pass and
				// a different field goes back to the outer loop.
				int fieldNumber = source.FieldNumber;
				do
				{
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					// The null cast picks the AvatarStatistics reader and starts a fresh entry for
					// each sub-item.
					com.weldanix.corgi.protocol.AvatarStatistics item = Read((com.weldanix.corgi.protocol.AvatarStatistics)null, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					statisticsList.Add(item);
				} while (source.TryReadFieldHeader(fieldNumber));
				break;
			default:
				if (null == value) { value = new com.weldanix.corgi.protocol.QueryAvatarStatisticsRes(); ProtoBuf.ProtoReader.NoteObject(value, source); }
				source.SkipField();
				break;
			}
		}
		if (null == value) { value = new com.weldanix.corgi.protocol.QueryAvatarStatisticsRes(); ProtoBuf.ProtoReader.NoteObject(value, source); }
		return value;
	}
	/// <summary>
	/// Here the statistics list sits at field 2, not field 3 as in QueryAvatarStatisticsRes, so
	/// this writer and the response reader do not match each other's layout.
	/// </summary>
	private static  void Write(com.weldanix.corgi.protocol.UpdateAvatarStatisticsReq value, ProtoBuf.ProtoWriter source)
	{
		if (value.GetType() != typeof(com.weldanix.corgi.protocol.UpdateAvatarStatisticsReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.UpdateAvatarStatisticsReq), value.GetType());
		{
			int fieldValue = value.callback;
			if (fieldValue != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, source);
				ProtoBuf.ProtoWriter.WriteInt32(fieldValue, source);
			}
		}
		{
			List<com.weldanix.corgi.protocol.AvatarStatistics> fieldValue = value.statistics;
			if (null != fieldValue)
			{
				foreach (var item in fieldValue)
				{
					ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, source);
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, source);
					Write(item, source);
					ProtoBuf.ProtoWriter.EndSubItem(token, source);
				}
			}
		}
	}
	/// <summary>
	/// Reads callback from field 1 and the statistics entries from field 2, matching the request
	/// writer.
	/// </summary>
	private static  com.weldanix.corgi.protocol.UpdateAvatarStatisticsReq Read(com.weldanix.corgi.protocol.UpdateAvatarStatisticsReq value, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (null == value) { value = new com.weldanix.corgi.protocol.UpdateAvatarStatisticsReq(); ProtoBuf.ProtoReader.NoteObject(value, source); }
				value.callback = source.ReadInt32();
				break;
			case 2:
				if (null == value) { value = new com.weldanix.corgi.protocol.UpdateAvatarStatisticsReq(); ProtoBuf.ProtoReader.NoteObject(value, source); }
				List<com.weldanix.corgi.protocol.AvatarStatistics> statisticsList = value.statistics;
				if (null == statisticsList) statisticsList = new List<com.weldanix.corgi.protocol.AvatarStatistics>();
				// As in the response reader, TryReadFieldHeader keeps the loop going only while
				// the next header is also field 2.
				int fieldNumber = source.FieldNumber;
				do
				{
					ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
					com.weldanix.corgi.protocol.AvatarStatistics item = Read((com.weldanix.corgi.protocol.AvatarStatistics)null, source);
					ProtoBuf.ProtoReader.EndSubItem(token, source);
					statisticsList.Add(item);
				} while (source.TryReadFieldHeader(fieldNumber));
				break;
			default:
				if (null == value) { value = new com.weldanix.corgi.protocol.UpdateAvatarStatisticsReq(); ProtoBuf.ProtoReader.NoteObject(value, source); }
				source.SkipField();
				break;
			}
		}
		if (null == value) { value = new com.weldanix.corgi.protocol.UpdateAvatarStatisticsReq(); ProtoBuf.ProtoReader.NoteObject(value, source); }
		return value;
	}
	/// <summary>
	/// Writes only the outcome: result at field 1 and callback at field 2, each omitted when zero.
	/// </summary>
	private static  void Write(com.weldanix.corgi.protocol.UpdateAvatarStatisticsRes value, ProtoBuf.ProtoWriter source)
	{
		if (value.GetType() != typeof(com.weldanix.corgi.protocol.UpdateAvatarStatisticsRes)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.UpdateAvatarStatisticsRes), value.GetType());
		{
			int fieldValue = value.result;
			if (fieldValue != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, source);
				ProtoBuf.ProtoWriter.WriteInt32(fieldValue, source);
			}
		}
		{
			int fieldValue = value.callback;
			if (fieldValue != default(int))
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, source);
				ProtoBuf.ProtoWriter.WriteInt32(fieldValue, source);
			}
		}
	}
	/// <summary>
	/// Reads the two scalars of UpdateAvatarStatisticsRes; a stream without them returns an object
	/// with both at zero.
	/// </summary>
	private static  com.weldanix.corgi.protocol.UpdateAvatarStatisticsRes Read(com.weldanix.corgi.protocol.UpdateAvatarStatisticsRes value, ProtoBuf.ProtoReader source)
	{
		int field;
		while ((field = source.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
			case 1:
				if (null == value) { value = new com.weldanix.corgi.protocol.UpdateAvatarStatisticsRes(); ProtoBuf.ProtoReader.NoteObject(value, source); }
				value.result = source.ReadInt32();
				break;
			case 2:
				if (null == value) { value = new com.weldanix.corgi.protocol.UpdateAvatarStatisticsRes(); ProtoBuf.ProtoReader.NoteObject(value, source); }
				value.callback = source.ReadInt32();
				break;
			default:
				if (null == value) { value = new com.weldanix.corgi.protocol.UpdateAvatarStatisticsRes(); ProtoBuf.ProtoReader.NoteObject(value, source); }
				source.SkipField();
				break;
			}
		}
		// Guarantees a non-null return even when the stream held no fields, as in every Read
		// overload here.
		if (null == value) { value = new com.weldanix.corgi.protocol.UpdateAvatarStatisticsRes(); ProtoBuf.ProtoReader.NoteObject(value, source); }
		return value;
	}
}
