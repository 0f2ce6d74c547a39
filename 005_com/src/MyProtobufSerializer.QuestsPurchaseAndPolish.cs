/*
 * Encodes and decodes quest, in-app purchase and weapon-polish messages to and from the protobuf
 * wire format, as part of a hand-written protobuf-net TypeModel. Each message type gets a static
 * Write that emits its non-default fields in ascending field-number order, and a static Read that
 * loops over field headers and fills an instance. Nested messages such as Quest and Levelup are
 * handled by calling the matching Read or Write overload inside a length-prefixed sub-item. The
 * reader and writer passed in carry all state, so each call depends only on the stream position it
 * is given.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using ProtoBuf;
using ProtoBuf.Serializers;
using com.weldanix.corgi.protocol;

public sealed partial class MyProtobufSerializer : TypeModel 
{
	/// <summary>
	/// Decodes a QueryQuestRes. If the caller passes null, a new instance is built the first time a
	/// field is seen, or at the end when none is seen. If the caller passes an instance, fields are
	/// written into it, so values missing from the stream keep what the instance already held.
	/// </summary>
	private static global::com.weldanix.corgi.protocol.QueryQuestRes Read(global::com.weldanix.corgi.protocol.QueryQuestRes instance, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop. Each case reads exactly one field's payload, so the reader is back on a header
		// boundary before the next pass.
		while((fieldNumber = source.ReadFieldHeader()) > 0) { switch(fieldNumber) { 
		
		case 1 : {
			// The instance is created lazily in every case and registered with the reader through
			// NoteObject before any field is stored. This keeps creation in one place whichever
			// field number arrives first.
			if(instance == null) { global::com.weldanix.corgi.protocol.QueryQuestRes newObj = new global::com.weldanix.corgi.protocol.QueryQuestRes(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; }
			instance.callback = source.ReadInt32();
			break;}
		
		case 2 : {
			if(instance == null) { global::com.weldanix.corgi.protocol.QueryQuestRes newObj = new global::com.weldanix.corgi.protocol.QueryQuestRes(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; }
			instance.result = source.ReadInt32();
			break;}
		
		case 3 : {
			if(instance == null) { global::com.weldanix.corgi.protocol.QueryQuestRes newObj = new global::com.weldanix.corgi.protocol.QueryQuestRes(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; }
			// Decoded Quest items are appended to the list the instance already holds, so earlier
			// items are kept. A fresh list is made only when the field was null.
			List<global::com.weldanix.corgi.protocol.Quest> list = instance.quests;
			if(list == null) { list = new global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.Quest>(); }
			// The current field number (3) is remembered so the loop below can keep consuming
			// consecutive entries of the same repeated field without going back through the
			// switch.
			int num = source.FieldNumber;
			// One pass decodes one length-prefixed Quest. TryReadFieldHeader moves past the next
			// header only when it matches field 3. For example, three Quests in a row are read in
			// three passes, and a following field 1 stops the loop and is left for the outer
			// switch.
			do {
				global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.Quest> dummy = list;
				// StartSubItem reads the Quest's length prefix and bounds the reader to it, so the
				// nested Read stops at the Quest's end rather than at the end of the whole
				// message. EndSubItem must follow to restore the outer bounds.
				SubItemToken token = ProtoReader.StartSubItem(source);
				global::com.weldanix.corgi.protocol.Quest add = Read((global::com.weldanix.corgi.protocol.Quest)null, source);
				ProtoReader.EndSubItem(token, source);
				dummy.Add(add);
			} while(source.TryReadFieldHeader(num));
			break; }
			
		// Field numbers not handled above are skipped by their wire type rather than rejected.
		// This lets a message carrying newer fields still decode, although the skipped values are
		// dropped.
		default: { if(instance == null) { global::com.weldanix.corgi.protocol.QueryQuestRes newObj = new global::com.weldanix.corgi.protocol.QueryQuestRes(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; } source.SkipField(); break; } } }
		// Reached when the stream held no fields at all, for example a zero-length message. The
		// method then still returns an instance with every field at its default and never returns
		// null.
		if(instance == null) { global::com.weldanix.corgi.protocol.QueryQuestRes newObj = new global::com.weldanix.corgi.protocol.QueryQuestRes(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; }
		return instance;
	}
	
	/// <summary>
	/// Encodes a DoQuestReq. A field equal to its type's default (0, 0L or false) is not written,
	/// so a reader that starts from a new object recovers the same value for it.
	/// </summary>
	private static void Write(global::com.weldanix.corgi.protocol.DoQuestReq obj, global::ProtoBuf.ProtoWriter dest)
	{
		// Only the exact DoQuestReq type is accepted. A derived instance makes
		// ThrowUnexpectedSubtype throw before anything is written, so no partial message reaches
		// the writer.
		if(obj.GetType() != typeof(global::com.weldanix.corgi.protocol.DoQuestReq)) { TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.DoQuestReq), obj.GetType()); }
		
		
		// Int32 values go out as varints: callback 1 takes one header byte (0x08, which is field 1
		// shifted left by 3 with wire type 0) plus one value byte. A negative value such as -1 is
		// sign-extended to ten value bytes.
		if(obj.callback != default(int)) { 
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);ProtoWriter.WriteInt32(obj.callback, dest);
		}
		
		
		if(obj.questID != default(int)) { 
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);ProtoWriter.WriteInt32(obj.questID, dest);
		}
		
		
		// questPointTime uses Fixed64, so it always takes 8 value bytes after a header of 0x19
		// (field 3 shifted left by 3, plus wire type 1), whatever its size. The Read below must
		// use the same wire type.
		if(obj.questPointTime != default(long)) { 
			ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed64, dest);ProtoWriter.WriteInt64(obj.questPointTime, dest);
		}
		
		
		if(obj.remainingQuestPoint != default(int)) { 
			ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);ProtoWriter.WriteInt32(obj.remainingQuestPoint, dest);
		}
		
		
		// finished is written only when true, as a one-byte varint 1. False leaves the field out
		// entirely.
		if(obj.finished != default(bool)) { 
			ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);ProtoWriter.WriteBoolean(obj.finished, dest);
		}
		
		
		if(obj.questPointCost != default(int)) { 
			ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);ProtoWriter.WriteInt32(obj.questPointCost, dest);
		}
		
		
		if(obj.totalProgress != default(int)) { 
			ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);ProtoWriter.WriteInt32(obj.totalProgress, dest);
		}
		
	}

	/// <summary>
	/// Decodes a DoQuestReq using the same lazy-create and skip-unknown pattern as the other Read
	/// methods. Fields 1 through 7 match the numbers used in the DoQuestReq Write above.
	/// </summary>
	private static global::com.weldanix.corgi.protocol.DoQuestReq Read(global::com.weldanix.corgi.protocol.DoQuestReq instance, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0) { switch(fieldNumber) { 
		
		case 1 : {
			if(instance == null) { global::com.weldanix.corgi.protocol.DoQuestReq newObj = new global::com.weldanix.corgi.protocol.DoQuestReq(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; }
			instance.callback = source.ReadInt32();
			break;}
		
		case 2 : {
			if(instance == null) { global::com.weldanix.corgi.protocol.DoQuestReq newObj = new global::com.weldanix.corgi.protocol.DoQuestReq(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; }
			instance.questID = source.ReadInt32();
			break;}
		
		case 3 : {
			// Hint tells the reader to treat field 3 as Fixed64, so ReadInt64 takes exactly 8
			// little-endian bytes, matching the Write above. The time value is stored through
			// newObj_inst, which refers to the same object as instance.
			if(instance == null) { global::com.weldanix.corgi.protocol.DoQuestReq newObj = new global::com.weldanix.corgi.protocol.DoQuestReq(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; }global::com.weldanix.corgi.protocol.DoQuestReq newObj_inst = instance; source.Hint(global::ProtoBuf.WireType.Fixed64);newObj_inst.questPointTime = source.ReadInt64();
			break;}
		
		case 4 : {
			if(instance == null) { global::com.weldanix.corgi.protocol.DoQuestReq newObj = new global::com.weldanix.corgi.protocol.DoQuestReq(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; }
			instance.remainingQuestPoint = source.ReadInt32();
			break;}
		
		case 5 : {
			if(instance == null) { global::com.weldanix.corgi.protocol.DoQuestReq newObj = new global::com.weldanix.corgi.protocol.DoQuestReq(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; }
			// ReadBoolean decodes the varint 1 written for true. The field is set only when
			// present, so an instance passed in keeps its previous value when the stream omits it.
			instance.finished = source.ReadBoolean();
			break;}
		
		case 6 : {
			if(instance == null) { global::com.weldanix.corgi.protocol.DoQuestReq newObj = new global::com.weldanix.corgi.protocol.DoQuestReq(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; }
			instance.questPointCost = source.ReadInt32();
			break;}
		
		case 7 : {
			if(instance == null) { global::com.weldanix.corgi.protocol.DoQuestReq newObj = new global::com.weldanix.corgi.protocol.DoQuestReq(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; }
			instance.totalProgress = source.ReadInt32();
			break;}
		
		default: { if(instance == null) { global::com.weldanix.corgi.protocol.DoQuestReq newObj = new global::com.weldanix.corgi.protocol.DoQuestReq(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; } source.SkipField(); break; } } }
		if(instance == null) { global::com.weldanix.corgi.protocol.DoQuestReq newObj = new global::com.weldanix.corgi.protocol.DoQuestReq(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; }
		return instance;
	}
	
	/// <summary>
	/// Encodes a DoQuestRes. Field number 3 is never used: numbering goes 1, 2, then 4 to 10, and
	/// the Read below uses the same numbers. Each scalar is written only when non-zero.
	/// </summary>
	private static void Write(global::com.weldanix.corgi.protocol.DoQuestRes obj, global::ProtoBuf.ProtoWriter dest)
	{
		if(obj.GetType() != typeof(global::com.weldanix.corgi.protocol.DoQuestRes)) { TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.DoQuestRes), obj.GetType()); }
		
		
		if(obj.callback != default(int)) { 
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);ProtoWriter.WriteInt32(obj.callback, dest);
		}
		
		
		if(obj.result != default(int)) { 
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);ProtoWriter.WriteInt32(obj.result, dest);
		}
		
		
		// gold is written under field 4. The number on the wire, not the member's position, is
		// what the Read below matches on.
		if(obj.gold != default(int)) { 
			ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);ProtoWriter.WriteInt32(obj.gold, dest);
		}
		
		
		if(obj.coin != default(int)) { 
			ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);ProtoWriter.WriteInt32(obj.coin, dest);
		}
		
		
		if(obj.itemID != default(int)) { 
			ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);ProtoWriter.WriteInt32(obj.itemID, dest);
		}
		
		
		if(obj.itemCount != default(int)) { 
			ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);ProtoWriter.WriteInt32(obj.itemCount, dest);
		}
		
		
		if(obj.exp != default(int)) { 
			ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);ProtoWriter.WriteInt32(obj.exp, dest);
		}
		
		
		if(obj.questID != default(int)) { 
			ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);ProtoWriter.WriteInt32(obj.questID, dest);
		}
		
		// levelup is a nested message, written only when non-null, with wire type String
		// (length-delimited). Its header byte is 82 (field 10 shifted left by 3, plus wire type
		// 2).
		if(obj.levelup != null) { 
			ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
			// StartSubItem opens the length-prefixed region and EndSubItem closes it once the
			// nested Write has emitted the Levelup's fields, so the length covers exactly those
			// bytes. The two calls must stay paired around the nested Write.
			SubItemToken token_levelup = ProtoWriter.StartSubItem(obj.levelup, dest);
			Write(obj.levelup, dest);
			ProtoWriter.EndSubItem(token_levelup, dest);
		}
		
	}
	
	/// <summary>
	/// Decodes a DoQuestRes. Scalars overwrite the instance's fields one at a time. The nested
	/// Levelup in field 10 is read into the object already held there, if any.
	/// </summary>
	private static global::com.weldanix.corgi.protocol.DoQuestRes Read(global::com.weldanix.corgi.protocol.DoQuestRes instance, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0) { switch(fieldNumber) { 
		
		case 1 : {
			if(instance == null) { global::com.weldanix.corgi.protocol.DoQuestRes newObj = new global::com.weldanix.corgi.protocol.DoQuestRes(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; }
			instance.callback = source.ReadInt32();
			break;}
		
		case 2 : {
			if(instance == null) { global::com.weldanix.corgi.protocol.DoQuestRes newObj = new global::com.weldanix.corgi.protocol.DoQuestRes(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; }
			instance.result = source.ReadInt32();
			break;}
		
		case 4 : {
			if(instance == null) { global::com.weldanix.corgi.protocol.DoQuestRes newObj = new global::com.weldanix.corgi.protocol.DoQuestRes(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; }
			instance.gold = source.ReadInt32();
			break;}
		
		case 5 : {
			if(instance == null) { global::com.weldanix.corgi.protocol.DoQuestRes newObj = new global::com.weldanix.corgi.protocol.DoQuestRes(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; }
			instance.coin = source.ReadInt32();
			break;}
		
		case 6 : {
			if(instance == null) { global::com.weldanix.corgi.protocol.DoQuestRes newObj = new global::com.weldanix.corgi.protocol.DoQuestRes(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; }
			instance.itemID = source.ReadInt32();
			break;}
		
		case 7 : {
			if(instance == null) { global::com.weldanix.corgi.protocol.DoQuestRes newObj = new global::com.weldanix.corgi.protocol.DoQuestRes(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; }
			instance.itemCount = source.ReadInt32();
			break;}
		
		case 8 : {
			if(instance == null) { global::com.weldanix.corgi.protocol.DoQuestRes newObj = new global::com.weldanix.corgi.protocol.DoQuestRes(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; }
			instance.exp = source.ReadInt32();
			break;}
		
		case 9 : {
			if(instance == null) { global::com.weldanix.corgi.protocol.DoQuestRes newObj = new global::com.weldanix.corgi.protocol.DoQuestRes(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; }
			instance.questID = source.ReadInt32();
			break;}
		
		case 10 : {
			if(instance == null) { global::com.weldanix.corgi.protocol.DoQuestRes newObj = new global::com.weldanix.corgi.protocol.DoQuestRes(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; }global::com.weldanix.corgi.protocol.DoQuestRes newObj_inst = instance;
			// The existing Levelup is passed to the nested Read, so a second field 10 in the same
			// stream updates that object rather than replacing it, and fields absent from the
			// later occurrence keep their earlier values.
			global::com.weldanix.corgi.protocol.Levelup oldValLevelup = instance.levelup;
			SubItemToken token_levelup = ProtoReader.StartSubItem(source);
			global::com.weldanix.corgi.protocol.Levelup tmpLevelup = Read(oldValLevelup, source);ProtoReader.EndSubItem(token_levelup, source);
			// The nested Read returns the object it filled. Assigning only when it is non-null
			// leaves an existing levelup in place instead of clearing it.
			if(tmpLevelup != null) { newObj_inst.levelup = tmpLevelup;}
			break;}
		
		default: { if(instance == null) { global::com.weldanix.corgi.protocol.DoQuestRes newObj = new global::com.weldanix.corgi.protocol.DoQuestRes(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; } source.SkipField(); break; } } }
		if(instance == null) { global::com.weldanix.corgi.protocol.DoQuestRes newObj = new global::com.weldanix.corgi.protocol.DoQuestRes(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; }
		return instance;
	}
	
	/// <summary>
	/// Encodes an ApplePurchaseReq. The integer fields are sent only when non-zero, and receipt is
	/// sent as raw length-prefixed bytes under field 3.
	/// </summary>
	private static void Write(global::com.weldanix.corgi.protocol.ApplePurchaseReq obj, global::ProtoBuf.ProtoWriter dest)
	{
		if(obj.GetType() != typeof(global::com.weldanix.corgi.protocol.ApplePurchaseReq)) { TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.ApplePurchaseReq), obj.GetType()); }
		
		
		if(obj.commodityID != default(int)) { 
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);ProtoWriter.WriteInt32(obj.commodityID, dest);
		}
		
		
		if(obj.commodityCount != default(int)) { 
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);ProtoWriter.WriteInt32(obj.commodityCount, dest);
		}
		
		// A null receipt is omitted. A zero-length array is still written, as a header followed by
		// a length byte of 0.
		if(obj.receipt != null) { 
			ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);ProtoWriter.WriteBytes(obj.receipt, dest);
			
		}
		
		
		if(obj.callback != default(int)) { 
			ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);ProtoWriter.WriteInt32(obj.callback, dest);
		}
		
	}
	
	/// <summary>
	/// Decodes an ApplePurchaseReq. receipt is built through AppendBytes, while the three integers
	/// are plain overwrites.
	/// </summary>
	private static global::com.weldanix.corgi.protocol.ApplePurchaseReq Read(global::com.weldanix.corgi.protocol.ApplePurchaseReq instance, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0) { switch(fieldNumber) { 
		
		case 1 : {
			if(instance == null) { global::com.weldanix.corgi.protocol.ApplePurchaseReq newObj = new global::com.weldanix.corgi.protocol.ApplePurchaseReq(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; }
			instance.commodityID = source.ReadInt32();
			break;}
		
		case 2 : {
			if(instance == null) { global::com.weldanix.corgi.protocol.ApplePurchaseReq newObj = new global::com.weldanix.corgi.protocol.ApplePurchaseReq(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; }
			instance.commodityCount = source.ReadInt32();
			break;}
		
		case 3 : {
			if(instance == null) { global::com.weldanix.corgi.protocol.ApplePurchaseReq newObj = new global::com.weldanix.corgi.protocol.ApplePurchaseReq(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; }global::com.weldanix.corgi.protocol.ApplePurchaseReq newObj_inst = instance;
			byte[] oldValReceipt = instance.receipt;
			// AppendBytes reads the length-prefixed payload and appends it to the array already on
			// the instance. If field 3 appears twice, with 4 and then 6 bytes, receipt ends up
			// holding all 10 bytes in stream order.
			byte[] tmpReceipt = ProtoReader.AppendBytes(oldValReceipt, source);
			if(tmpReceipt != null) { newObj_inst.receipt = tmpReceipt;}
			break;}
		
		case 4 : {
			if(instance == null) { global::com.weldanix.corgi.protocol.ApplePurchaseReq newObj = new global::com.weldanix.corgi.protocol.ApplePurchaseReq(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; }
			instance.callback = source.ReadInt32();
			break;}
		
		default: { if(instance == null) { global::com.weldanix.corgi.protocol.ApplePurchaseReq newObj = new global::com.weldanix.corgi.protocol.ApplePurchaseReq(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; } source.SkipField(); break; } } }
		if(instance == null) { global::com.weldanix.corgi.protocol.ApplePurchaseReq newObj = new global::com.weldanix.corgi.protocol.ApplePurchaseReq(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; }
		return instance;
	}
	
	/// <summary>
	/// Encodes an ApplePurchaseRes. Note that result is field 1 here, while in DoQuestRes it is
	/// field 2, so numbers are per message type and must match that type's Read.
	/// </summary>
	private static void Write(global::com.weldanix.corgi.protocol.ApplePurchaseRes obj, global::ProtoBuf.ProtoWriter dest)
	{
		if(obj.GetType() != typeof(global::com.weldanix.corgi.protocol.ApplePurchaseRes)) { TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.ApplePurchaseRes), obj.GetType()); }
		
		
		if(obj.result != default(int)) { 
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);ProtoWriter.WriteInt32(obj.result, dest);
		}
		
		
		if(obj.commodityID != default(int)) { 
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);ProtoWriter.WriteInt32(obj.commodityID, dest);
		}
		
		
		if(obj.commodityCount != default(int)) { 
			ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);ProtoWriter.WriteInt32(obj.commodityCount, dest);
		}
		
		
		if(obj.callback != default(int)) { 
			ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);ProtoWriter.WriteInt32(obj.callback, dest);
		}
		
		// Both null and the empty string are left out, so a reader starting from a new object sees
		// the default for transactionIdentifier in either case. When present, the string is
		// written as UTF-8 with a length prefix.
		if(obj.transactionIdentifier != null && obj.transactionIdentifier != "") { 
			ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);ProtoWriter.WriteString(obj.transactionIdentifier, dest);
			
		}
		
	}
	
	/// <summary>
	/// Decodes an ApplePurchaseRes. Fields 1 to 4 are varint integers and field 5 is a
	/// length-prefixed string.
	/// </summary>
	private static global::com.weldanix.corgi.protocol.ApplePurchaseRes Read(global::com.weldanix.corgi.protocol.ApplePurchaseRes instance, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0) { switch(fieldNumber) { 
		
		case 1 : {
			if(instance == null) { global::com.weldanix.corgi.protocol.ApplePurchaseRes newObj = new global::com.weldanix.corgi.protocol.ApplePurchaseRes(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; }
			instance.result = source.ReadInt32();
			break;}
		
		case 2 : {
			if(instance == null) { global::com.weldanix.corgi.protocol.ApplePurchaseRes newObj = new global::com.weldanix.corgi.protocol.ApplePurchaseRes(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; }
			instance.commodityID = source.ReadInt32();
			break;}
		
		case 3 : {
			if(instance == null) { global::com.weldanix.corgi.protocol.ApplePurchaseRes newObj = new global::com.weldanix.corgi.protocol.ApplePurchaseRes(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; }
			instance.commodityCount = source.ReadInt32();
			break;}
		
		case 4 : {
			if(instance == null) { global::com.weldanix.corgi.protocol.ApplePurchaseRes newObj = new global::com.weldanix.corgi.protocol.ApplePurchaseRes(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; }
			instance.callback = source.ReadInt32();
			break;}
		
		case 5 : {
			if(instance == null) { global::com.weldanix.corgi.protocol.ApplePurchaseRes newObj = new global::com.weldanix.corgi.protocol.ApplePurchaseRes(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; }global::com.weldanix.corgi.protocol.ApplePurchaseRes newObj_inst = instance;
			// A repeated field 5 replaces the string rather than appending to it, unlike the byte
			// fields in this class. The null check keeps the existing value if nothing is
			// returned.
			string tmpTransactionIdentifier = source.ReadString();
			if(tmpTransactionIdentifier != null) { newObj_inst.transactionIdentifier = tmpTransactionIdentifier;}
			break;}
		
		default: { if(instance == null) { global::com.weldanix.corgi.protocol.ApplePurchaseRes newObj = new global::com.weldanix.corgi.protocol.ApplePurchaseRes(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; } source.SkipField(); break; } } }
		if(instance == null) { global::com.weldanix.corgi.protocol.ApplePurchaseRes newObj = new global::com.weldanix.corgi.protocol.ApplePurchaseRes(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; }
		return instance;
	}
	
	/// <summary>
	/// Encodes a PolishWeaponReq with callback, the guid bytes and stoneID as fields 1 to 3. Only
	/// non-default values are written.
	/// </summary>
	private static void Write(global::com.weldanix.corgi.protocol.PolishWeaponReq obj, global::ProtoBuf.ProtoWriter dest)
	{
		if(obj.GetType() != typeof(global::com.weldanix.corgi.protocol.PolishWeaponReq)) { TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.PolishWeaponReq), obj.GetType()); }
		
		
		if(obj.callback != default(int)) { 
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);ProtoWriter.WriteInt32(obj.callback, dest);
		}
		
		// guid is written as raw bytes with a length prefix, with no format conversion. A null
		// guid is omitted, while an empty array is written with length 0.
		if(obj.guid != null) { 
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);ProtoWriter.WriteBytes(obj.guid, dest);
			
		}
		
		
		if(obj.stoneID != default(int)) { 
			ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);ProtoWriter.WriteInt32(obj.stoneID, dest);
		}
		
	}
	
	/// <summary>
	/// Decodes a PolishWeaponReq. Like receipt, guid is built with AppendBytes, so several field 2
	/// entries are concatenated into one array.
	/// </summary>
	private static global::com.weldanix.corgi.protocol.PolishWeaponReq Read(global::com.weldanix.corgi.protocol.PolishWeaponReq instance, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0) { switch(fieldNumber) { 
		
		case 1 : {
			if(instance == null) { global::com.weldanix.corgi.protocol.PolishWeaponReq newObj = new global::com.weldanix.corgi.protocol.PolishWeaponReq(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; }
			instance.callback = source.ReadInt32();
			break;}
		
		case 2 : {
			if(instance == null) { global::com.weldanix.corgi.protocol.PolishWeaponReq newObj = new global::com.weldanix.corgi.protocol.PolishWeaponReq(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; }global::com.weldanix.corgi.protocol.PolishWeaponReq newObj_inst = instance;
			byte[] oldValGuid = instance.guid;
			// Any bytes already in guid on an instance passed in come first, followed by the newly
			// read bytes. To get only the stream's value, start with a new instance or a null
			// guid.
			byte[] tmpGuid = ProtoReader.AppendBytes(oldValGuid, source);
			if(tmpGuid != null) { newObj_inst.guid = tmpGuid;}
			break;}
		
		case 3 : {
			if(instance == null) { global::com.weldanix.corgi.protocol.PolishWeaponReq newObj = new global::com.weldanix.corgi.protocol.PolishWeaponReq(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; }
			instance.stoneID = source.ReadInt32();
			break;}
		
		default: { if(instance == null) { global::com.weldanix.corgi.protocol.PolishWeaponReq newObj = new global::com.weldanix.corgi.protocol.PolishWeaponReq(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; } source.SkipField(); break; } } }
		if(instance == null) { global::com.weldanix.corgi.protocol.PolishWeaponReq newObj = new global::com.weldanix.corgi.protocol.PolishWeaponReq(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; }
		return instance;
	}
	
	/// <summary>
	/// Encodes a PolishWeaponRes. polishTime is sent as Fixed64, the same encoding as
	/// questPointTime, so its cost is a fixed 9 bytes including the header.
	/// </summary>
	private static void Write(global::com.weldanix.corgi.protocol.PolishWeaponRes obj, global::ProtoBuf.ProtoWriter dest)
	{
		if(obj.GetType() != typeof(global::com.weldanix.corgi.protocol.PolishWeaponRes)) { TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.PolishWeaponRes), obj.GetType()); }
		
		
		if(obj.callback != default(int)) { 
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);ProtoWriter.WriteInt32(obj.callback, dest);
		}
		
		
		if(obj.result != default(int)) { 
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);ProtoWriter.WriteInt32(obj.result, dest);
		}
		
		
		// Zero is skipped like every other default, so a polishTime of 0L and an absent field
		// cannot be told apart after reading.
		if(obj.polishTime != default(long)) { 
			ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Fixed64, dest);ProtoWriter.WriteInt64(obj.polishTime, dest);
		}
		
	}
	
	/// <summary>
	/// Decodes a PolishWeaponRes, following the same loop, lazy creation and unknown-field skipping
	/// as the other Read methods.
	/// </summary>
	private static global::com.weldanix.corgi.protocol.PolishWeaponRes Read(global::com.weldanix.corgi.protocol.PolishWeaponRes instance, global::ProtoBuf.ProtoReader source)
	{
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0) { switch(fieldNumber) { 
		
		case 1 : {
			if(instance == null) { global::com.weldanix.corgi.protocol.PolishWeaponRes newObj = new global::com.weldanix.corgi.protocol.PolishWeaponRes(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; }
			instance.callback = source.ReadInt32();
			break;}
		
		case 2 : {
			if(instance == null) { global::com.weldanix.corgi.protocol.PolishWeaponRes newObj = new global::com.weldanix.corgi.protocol.PolishWeaponRes(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; }
			instance.result = source.ReadInt32();
			break;}
		
		case 3 : {
			// The Fixed64 hint must match the wire type used by the Write above. If the two
			// disagree, the 8 bytes are read under the wrong encoding and the fields after them
			// are misaligned.
			if(instance == null) { global::com.weldanix.corgi.protocol.PolishWeaponRes newObj = new global::com.weldanix.corgi.protocol.PolishWeaponRes(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; }global::com.weldanix.corgi.protocol.PolishWeaponRes newObj_inst = instance;source.Hint(global::ProtoBuf.WireType.Fixed64);newObj_inst.polishTime = source.ReadInt64();
			break;}
		
		default: { if(instance == null) { global::com.weldanix.corgi.protocol.PolishWeaponRes newObj = new global::com.weldanix.corgi.protocol.PolishWeaponRes(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; } source.SkipField(); break; } } }
		if(instance == null) { global::com.weldanix.corgi.protocol.PolishWeaponRes newObj = new global::com.weldanix.corgi.protocol.PolishWeaponRes(); global::ProtoBuf.ProtoReader.NoteObject(newObj, source); instance = newObj; }
		return instance;
	}
	
	/// <summary>
	/// Encodes a QueryWeaponCategoryReq, which carries only callback. When callback is 0, nothing
	/// at all is written and the message body is empty.
	/// </summary>
	private static void Write(global::com.weldanix.corgi.protocol.QueryWeaponCategoryReq obj, global::ProtoBuf.ProtoWriter dest)
	{
		if(obj.GetType() != typeof(global::com.weldanix.corgi.protocol.QueryWeaponCategoryReq)) { TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.QueryWeaponCategoryReq), obj.GetType()); }
		
		
		// callback uses field 1 as a varint, the same layout as the callback fields of the other
		// request types in this class.
		if(obj.callback != default(int)) { 
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);ProtoWriter.WriteInt32(obj.callback, dest);
		}
		
	}
	}
