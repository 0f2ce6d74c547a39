/*
 * Converts a combat response message and the combat, action and round records nested inside it to
 * and from the protobuf wire format, as part of a TypeModel serializer. Each Write method emits
 * fields in ascending field-number order and skips zero, false and null values, except for a few
 * ints that are always written. Nested messages go to the matching Write or Read overload inside a
 * StartSubItem/EndSubItem pair, so they are length-prefixed. Each Read method loops over field
 * headers until the current message or sub-item ends, and creates its target object only when it
 * first needs one. The overloads call one another recursively: CombatRes reaches CombatResult,
 * which reaches ActionRecord and CombatRecord.
 */
using com.weldanix.corgi.protocol;
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
    
public sealed partial class MyProtobufSerializer : global::ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Writes every populated CombatRes field as a tag plus payload. Nested messages and list
	/// elements are passed to the Write overload for their type.
	/// </summary>
	private static void Write(com.weldanix.corgi.protocol.CombatRes instance, global::ProtoBuf.ProtoWriter dest) {
		// Exact-type check: a subclass of CombatRes is rejected with an exception instead of being
		// written as its base type.
		if(instance.GetType() != typeof(com.weldanix.corgi.protocol.CombatRes)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.CombatRes), instance.GetType());
		// Field 1 is written unconditionally, so even result 0 costs two bytes on the wire (tag
		// byte 0x08 for field 1 as a varint, then 0x00). All later scalar fields are omitted when
		// they hold their zero value.
		int result = instance.result;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(result, dest);
		com.weldanix.corgi.protocol.CombatResult combatRecord = instance.combatRecord;
		// A null nested message simply leaves field 2 off the wire. The Read side then keeps
		// whatever combatRecord the target object already had.
		if(combatRecord != null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			// The token from StartSubItem must reach the matching EndSubItem, which closes out the
			// length prefix of the nested body. Interleaving another sub-item between them would
			// corrupt the framing.
			global::ProtoBuf.SubItemToken token2 = global::ProtoBuf.ProtoWriter.StartSubItem(combatRecord, dest);
			MyProtobufSerializer.Write(combatRecord, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
		}
		// Int32 values go out as plain varints, so a negative callback such as -1 is sign-extended
		// and takes ten bytes. Only originalHP below uses zigzag encoding.
		int callback = instance.callback;
		if(callback != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(callback, dest);
		}
		int combatType = instance.combatType;
		if(combatType != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(combatType, dest);
		}
		bool opponentHasFollower = instance.opponentHasFollower;
		if(opponentHasFollower) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(opponentHasFollower, dest);
		}
		// A null guid is omitted. An empty non-null array is still written, as a header plus a
		// zero length.
		byte[] guid = instance.guid;
		if(guid != null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteBytes(guid, dest);
		}
		System.Collections.Generic.List<com.weldanix.corgi.protocol.MasterFollowerUnit> follower = instance.follower;
		if(follower != null) {
			// A repeated field is encoded as one field-7 header per element, not as a single
			// packed block. An empty list writes nothing at all.
			using(System.Collections.Generic.List<com.weldanix.corgi.protocol.MasterFollowerUnit>.Enumerator enumerator1 = follower.GetEnumerator()) while(enumerator1.MoveNext()) {
				com.weldanix.corgi.protocol.MasterFollowerUnit serialized = enumerator1.Current;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token1 = global::ProtoBuf.ProtoWriter.StartSubItem(serialized, dest);
				MyProtobufSerializer.Write(serialized, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token1, dest);
			}
		}
		int additionPlayerID = instance.additionPlayerID;
		if(additionPlayerID != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(additionPlayerID, dest);
		}
		com.weldanix.corgi.protocol.SocialUnit dungeonOwner = instance.dungeonOwner;
		if(dungeonOwner != null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken token0 = global::ProtoBuf.ProtoWriter.StartSubItem(dungeonOwner, dest);
			MyProtobufSerializer.Write(dungeonOwner, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token0, dest);
		}
		com.weldanix.corgi.protocol.DungeonReward dungeonReward = instance.dungeonReward;
		if(dungeonReward != null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken token10 = global::ProtoBuf.ProtoWriter.StartSubItem(dungeonReward, dest);
			MyProtobufSerializer.Write(dungeonReward, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token10, dest);
		}
		int titleID = instance.titleID;
		if(titleID != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(titleID, dest);
		}
		// originalHP uses the SignedVariant wire type, which is zigzag encoding: -1 becomes 1, 1
		// becomes 2, and 300 becomes 600. Small negative values therefore stay short, and Read
		// must hint the same type to decode them.
		long originalHP = instance.originalHP;
		if(originalHP != 0) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.SignedVariant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt64(originalHP, dest);
		}
		com.weldanix.corgi.protocol.GuildCombat guildCombat = instance.guildCombat;
		if(guildCombat != null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken token13 = global::ProtoBuf.ProtoWriter.StartSubItem(guildCombat, dest);
			MyProtobufSerializer.Write(guildCombat, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token13, dest);
		}
		bool opponentHasMaster = instance.opponentHasMaster;
		if(opponentHasMaster) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteBoolean(opponentHasMaster, dest);
		}
	}
	/// <summary>
	/// Fills a CombatRes from the reader and returns it. When null is passed, a new CombatRes is
	/// created on the first field, or at the end if the message is empty. When an existing instance
	/// is passed, incoming fields are merged into it.
	/// </summary>
	private static com.weldanix.corgi.protocol.CombatRes Read(com.weldanix.corgi.protocol.CombatRes instance, global::ProtoBuf.ProtoReader source) {
		int num;
		// ReadFieldHeader returns 0 once the current message or enclosing sub-item is exhausted,
		// which ends the loop. Fields may arrive in any order and are handled one at a time.
		while((num = source.ReadFieldHeader()) > 0) switch(num) {
				case 1: {
						// Each case creates the instance lazily and registers it with NoteObject
						// before reading any payload. This keeps the reader's object tracking
						// pointed at the object that is actually being filled.
						if(instance == null) {
							com.weldanix.corgi.protocol.CombatRes obj0 = new com.weldanix.corgi.protocol.CombatRes();
							ProtoReader.NoteObject(obj0, source);
							instance = obj0;
						}
						instance.result = source.ReadInt32();
						break;
					}
				case 2: {
						if(instance == null) {
							com.weldanix.corgi.protocol.CombatRes obj1 = new com.weldanix.corgi.protocol.CombatRes();
							ProtoReader.NoteObject(obj1, source);
							instance = obj1;
						}
						com.weldanix.corgi.protocol.CombatRes target = instance;
						// The existing nested value is handed to Read so that a repeated field 2
						// merges into the same CombatResult. Nothing is created from scratch when
						// a value is already present.
						com.weldanix.corgi.protocol.CombatResult combatRecord = instance.combatRecord;
						global::ProtoBuf.SubItemToken token2 = ProtoReader.StartSubItem(source);
						com.weldanix.corgi.protocol.CombatResult readCombatRecord = MyProtobufSerializer.Read(combatRecord, source);
						ProtoReader.EndSubItem(token2, source);
						// Only a non-null result replaces the field, so a failed or empty nested
						// read leaves the previous combatRecord untouched.
						if(readCombatRecord != null) {
							target.combatRecord = readCombatRecord;
						}
						break;
					}
				case 3: {
						if(instance == null) {
							com.weldanix.corgi.protocol.CombatRes obj2 = new com.weldanix.corgi.protocol.CombatRes();
							ProtoReader.NoteObject(obj2, source);
							instance = obj2;
						}
						instance.callback = source.ReadInt32();
						break;
					}
				case 4: {
						if(instance == null) {
							com.weldanix.corgi.protocol.CombatRes obj3 = new com.weldanix.corgi.protocol.CombatRes();
							ProtoReader.NoteObject(obj3, source);
							instance = obj3;
						}
						instance.combatType = source.ReadInt32();
						break;
					}
				case 5: {
						if(instance == null) {
							com.weldanix.corgi.protocol.CombatRes obj4 = new com.weldanix.corgi.protocol.CombatRes();
							ProtoReader.NoteObject(obj4, source);
							instance = obj4;
						}
						instance.opponentHasFollower = source.ReadBoolean();
						break;
					}
				case 6: {
						if(instance == null) {
							com.weldanix.corgi.protocol.CombatRes obj5 = new com.weldanix.corgi.protocol.CombatRes();
							ProtoReader.NoteObject(obj5, source);
							instance = obj5;
						}
						com.weldanix.corgi.protocol.CombatRes target = instance;
						byte[] guid = instance.guid;
						// AppendBytes concatenates onto any existing array. If guid already held 4
						// bytes and a field-6 entry brings 2 more, the result is 6 bytes; with a
						// null guid it is just the incoming bytes.
						byte[] readGuid = ProtoReader.AppendBytes(guid, source);
						if(readGuid != null) {
							target.guid = readGuid;
						}
						break;
					}
				case 7: {
						if(instance == null) {
							com.weldanix.corgi.protocol.CombatRes obj6 = new com.weldanix.corgi.protocol.CombatRes();
							ProtoReader.NoteObject(obj6, source);
							instance = obj6;
						}
						// A missing list is replaced by a fresh List before the loop, so elements
						// always have a destination to be added to.
						List<com.weldanix.corgi.protocol.MasterFollowerUnit> followers = instance.follower;
						if(followers == null) {
							followers = new System.Collections.Generic.List<com.weldanix.corgi.protocol.MasterFollowerUnit>();
						}
						// The field number is captured so that TryReadFieldHeader below only
						// consumes a following header that is also field 7. This drains a run of
						// consecutive followers in one pass, and any other field falls back to the
						// outer switch.
						int field = source.FieldNumber;
						do {
							List<com.weldanix.corgi.protocol.MasterFollowerUnit> currentFollowers = followers;
							global::ProtoBuf.SubItemToken tokenObject = ProtoReader.StartSubItem(source);
							// Each element is read from null, so every follower is a new object
							// and is never merged into an earlier one.
							com.weldanix.corgi.protocol.MasterFollowerUnit follower = MyProtobufSerializer.Read((com.weldanix.corgi.protocol.MasterFollowerUnit)null, source);
							ProtoReader.EndSubItem(tokenObject, source);
							currentFollowers.Add(follower);
						} while(source.TryReadFieldHeader(field));
						break;
					}
				case 8: {
						if(instance == null) {
							com.weldanix.corgi.protocol.CombatRes obj7 = new com.weldanix.corgi.protocol.CombatRes();
							ProtoReader.NoteObject(obj7, source);
							instance = obj7;
						}
						instance.additionPlayerID = source.ReadInt32();
						break;
					}
				case 9: {
						if(instance == null) {
							com.weldanix.corgi.protocol.CombatRes obj8 = new com.weldanix.corgi.protocol.CombatRes();
							ProtoReader.NoteObject(obj8, source);
							instance = obj8;
						}
						com.weldanix.corgi.protocol.CombatRes target = instance;
						com.weldanix.corgi.protocol.SocialUnit dungeonOwner = instance.dungeonOwner;
						global::ProtoBuf.SubItemToken token0 = ProtoReader.StartSubItem(source);
						com.weldanix.corgi.protocol.SocialUnit readDungeonOwner = MyProtobufSerializer.Read(dungeonOwner, source);
						ProtoReader.EndSubItem(token0, source);
						if(readDungeonOwner != null) {
							target.dungeonOwner = readDungeonOwner;
						}
						break;
					}
				case 10: {
						if(instance == null) {
							com.weldanix.corgi.protocol.CombatRes obj9 = new com.weldanix.corgi.protocol.CombatRes();
							ProtoReader.NoteObject(obj9, source);
							instance = obj9;
						}
						com.weldanix.corgi.protocol.CombatRes target = instance;
						com.weldanix.corgi.protocol.DungeonReward dungeonReward = instance.dungeonReward;
						global::ProtoBuf.SubItemToken token10 = ProtoReader.StartSubItem(source);
						com.weldanix.corgi.protocol.DungeonReward readDungeonReward = MyProtobufSerializer.Read(dungeonReward, source);
						ProtoReader.EndSubItem(token10, source);
						if(readDungeonReward != null) {
							target.dungeonReward = readDungeonReward;
						}
						break;

					}
				case 11: {
						if(instance == null) {
							com.weldanix.corgi.protocol.CombatRes obj10 = new com.weldanix.corgi.protocol.CombatRes();
							ProtoReader.NoteObject(obj10, source);
							instance = obj10;
						}
						instance.titleID = source.ReadInt32();
						break;
					}
				case 12: {
						if(instance == null) {
							com.weldanix.corgi.protocol.CombatRes obj11 = new com.weldanix.corgi.protocol.CombatRes();
							ProtoReader.NoteObject(obj11, source);
							instance = obj11;
						}
						com.weldanix.corgi.protocol.CombatRes target = instance;
						// The hint tells the reader to zigzag-decode the next varint, matching the
						// SignedVariant used on write. Without it, a stored 1 would read back as 1
						// instead of -1.
						source.Hint(global::ProtoBuf.WireType.SignedVariant);
						target.originalHP = source.ReadInt64();
						break;
					}
				case 13: {
						if(instance == null) {
							com.weldanix.corgi.protocol.CombatRes obj12 = new com.weldanix.corgi.protocol.CombatRes();
							ProtoReader.NoteObject(obj12, source);
							instance = obj12;
						}
						com.weldanix.corgi.protocol.CombatRes target = instance;
						com.weldanix.corgi.protocol.GuildCombat guildCombat = instance.guildCombat;
						global::ProtoBuf.SubItemToken token13 = ProtoReader.StartSubItem(source);
						com.weldanix.corgi.protocol.GuildCombat readGuildCombat = MyProtobufSerializer.Read(guildCombat, source);
						ProtoReader.EndSubItem(token13, source);
						if(readGuildCombat != null) {
							target.guildCombat = readGuildCombat;
						}
						break;
					}
				case 14: {
						if(instance == null) {
							com.weldanix.corgi.protocol.CombatRes obj13 = new com.weldanix.corgi.protocol.CombatRes();
							ProtoReader.NoteObject(obj13, source);
							instance = obj13;
						}
						instance.opponentHasMaster = source.ReadBoolean();
						break;
					}
				// Unknown field numbers are skipped with SkipField and not kept. Re-serializing
				// the object therefore drops them, but the instance is still created so the caller
				// gets a non-null result.
				default: {
						if(instance == null) {
							com.weldanix.corgi.protocol.CombatRes obj14 = new com.weldanix.corgi.protocol.CombatRes();
							ProtoReader.NoteObject(obj14, source);
							instance = obj14;
						}
						source.SkipField();
						break;
					}
			}
		// Reached when the message had no fields at all, for example a zero-length sub-item. The
		// caller still receives a new, registered CombatRes rather than null.
		if(instance == null) {
			com.weldanix.corgi.protocol.CombatRes obj15 = new com.weldanix.corgi.protocol.CombatRes();
			ProtoReader.NoteObject(obj15, source);
			instance = obj15;
		}
		return instance;
	}
	/// <summary>
	/// Writes an ActionRecord: three ints, followed by its event records as a repeated nested field
	/// 4.
	/// </summary>
	private static void Write(com.weldanix.corgi.protocol.ActionRecord instance, global::ProtoBuf.ProtoWriter dest) {
		if(instance.GetType() != typeof(com.weldanix.corgi.protocol.ActionRecord)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.ActionRecord), instance.GetType());
		// Fields 1 to 3 are always written, including zeros. A record with every field at zero
		// still encodes six bytes: three one-byte tags, each followed by a one-byte zero value.
		int actionID = instance.actionID;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(actionID, dest);
		int srcAvatarIndex = instance.srcAvatarIndex;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(srcAvatarIndex, dest);
		int targetAvatarIndex = instance.targetAvatarIndex;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(targetAvatarIndex, dest);
		// Each EventRecord is framed as its own length-prefixed field-4 entry. A null list and an
		// empty list both write nothing.
		System.Collections.Generic.List<com.weldanix.corgi.protocol.EventRecord> eventRecords = instance.eventRecords;
		if(eventRecords != null) {
			using(System.Collections.Generic.List<com.weldanix.corgi.protocol.EventRecord>.Enumerator enumerator2 = eventRecords.GetEnumerator()) while(enumerator2.MoveNext()) {
				com.weldanix.corgi.protocol.EventRecord serialized = enumerator2.Current;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token3 = global::ProtoBuf.ProtoWriter.StartSubItem(serialized, dest);
				MyProtobufSerializer.Write(serialized, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token3, dest);
			}
		}
	}
	/// <summary>
	/// Reads an ActionRecord with the same lazy-create, merge and skip rules as the CombatRes
	/// reader.
	/// </summary>
	private static com.weldanix.corgi.protocol.ActionRecord Read(com.weldanix.corgi.protocol.ActionRecord instance, global::ProtoBuf.ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) switch(num) {
				case 1: {
						if(instance == null) {
							com.weldanix.corgi.protocol.ActionRecord obj0 = new com.weldanix.corgi.protocol.ActionRecord();
							ProtoReader.NoteObject(obj0, source);
							instance = obj0;
						}
						instance.actionID = source.ReadInt32();
						break;
					}
				case 2: {
						if(instance == null) {
							com.weldanix.corgi.protocol.ActionRecord obj1 = new com.weldanix.corgi.protocol.ActionRecord();
							ProtoReader.NoteObject(obj1, source);
							instance = obj1;
						}
						instance.srcAvatarIndex = source.ReadInt32();
						break;
					}
				case 3: {
						if(instance == null) {
							com.weldanix.corgi.protocol.ActionRecord obj2 = new com.weldanix.corgi.protocol.ActionRecord();
							ProtoReader.NoteObject(obj2, source);
							instance = obj2;
						}
						instance.targetAvatarIndex = source.ReadInt32();
						break;
					}
				case 4: {
						if(instance == null) {
							com.weldanix.corgi.protocol.ActionRecord obj3 = new com.weldanix.corgi.protocol.ActionRecord();
							ProtoReader.NoteObject(obj3, source);
							instance = obj3;
						}
						List<com.weldanix.corgi.protocol.EventRecord> eventRecords = instance.eventRecords;
						if(eventRecords == null) {
							eventRecords = new System.Collections.Generic.List<com.weldanix.corgi.protocol.EventRecord>();
						}
						// Consecutive field-4 headers are consumed in this inner loop. If another
						// field interrupts the run, a later field-4 header re-enters this case and
						// appends to the list obtained there.
						int field = source.FieldNumber;
						do {
							List<com.weldanix.corgi.protocol.EventRecord> currentEventRecords = eventRecords;
							global::ProtoBuf.SubItemToken token3 = ProtoReader.StartSubItem(source);
							com.weldanix.corgi.protocol.EventRecord eventRecord = MyProtobufSerializer.Read((com.weldanix.corgi.protocol.EventRecord)null, source);
							ProtoReader.EndSubItem(token3, source);
							currentEventRecords.Add(eventRecord);
						} while(source.TryReadFieldHeader(field));
						break;
					}
				default: {
						if(instance == null) {
							com.weldanix.corgi.protocol.ActionRecord obj4 = new com.weldanix.corgi.protocol.ActionRecord();
							ProtoReader.NoteObject(obj4, source);
							instance = obj4;
						}
						source.SkipField();
						break;
					}
			}
		if(instance == null) {
			com.weldanix.corgi.protocol.ActionRecord obj5 = new com.weldanix.corgi.protocol.ActionRecord();
			ProtoReader.NoteObject(obj5, source);
			instance = obj5;
		}
		return instance;
	}
	/// <summary>
	/// Writes a CombatRecord, whose only content is repeated field 1. A record with no rounds
	/// therefore serializes to zero bytes.
	/// </summary>
	private static void Write(com.weldanix.corgi.protocol.CombatRecord instance, global::ProtoBuf.ProtoWriter dest) {
		if(instance.GetType() != typeof(com.weldanix.corgi.protocol.CombatRecord)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.CombatRecord), instance.GetType());
		System.Collections.Generic.List<com.weldanix.corgi.protocol.RoundRecord> roundRecords = instance.roundRecords;
		// Rounds are emitted in list order, and the reader appends them in the order it meets
		// them, so the round sequence is preserved.
		if(roundRecords != null) {
			using(System.Collections.Generic.List<com.weldanix.corgi.protocol.RoundRecord>.Enumerator enumerator3 = roundRecords.GetEnumerator()) while(enumerator3.MoveNext()) {
				com.weldanix.corgi.protocol.RoundRecord serialized = enumerator3.Current;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token4 = global::ProtoBuf.ProtoWriter.StartSubItem(serialized, dest);
				MyProtobufSerializer.Write(serialized, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token4, dest);
			}
		}
	}
	/// <summary>
	/// Reads a CombatRecord. Field 1 is the only known number, and everything else is skipped.
	/// </summary>
	private static com.weldanix.corgi.protocol.CombatRecord Read(com.weldanix.corgi.protocol.CombatRecord instance, global::ProtoBuf.ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) switch(num) {
				case 1: {
						if(instance == null) {
							com.weldanix.corgi.protocol.CombatRecord obj0 = new com.weldanix.corgi.protocol.CombatRecord();
							ProtoReader.NoteObject(obj0, source);
							instance = obj0;
						}
						List<com.weldanix.corgi.protocol.RoundRecord> roundRecords = instance.roundRecords;
						if(roundRecords == null) {
							roundRecords = new System.Collections.Generic.List<com.weldanix.corgi.protocol.RoundRecord>();
						}
						// Captured for TryReadFieldHeader, so that back-to-back round entries are
						// read without returning to the outer switch each time.
						int field = source.FieldNumber;
						do {
							List<com.weldanix.corgi.protocol.RoundRecord> currentRoundRecords = roundRecords;
							global::ProtoBuf.SubItemToken token4 = ProtoReader.StartSubItem(source);
							// Each round is read into a new RoundRecord. The nested Read call
							// stops at the sub-item boundary, and EndSubItem then checks that the
							// whole length was consumed.
							com.weldanix.corgi.protocol.RoundRecord roundRecord = MyProtobufSerializer.Read((com.weldanix.corgi.protocol.RoundRecord)null, source);
							ProtoReader.EndSubItem(token4, source);
							currentRoundRecords.Add(roundRecord);
						} while(source.TryReadFieldHeader(field));
						break;
					}
				default: {
						if(instance == null) {
							com.weldanix.corgi.protocol.CombatRecord obj1 = new com.weldanix.corgi.protocol.CombatRecord();
							ProtoReader.NoteObject(obj1, source);
							instance = obj1;
						}
						source.SkipField();
						break;
					}
			}
		// An empty CombatRecord message yields a new, registered instance instead of null.
		if(instance == null) {
			com.weldanix.corgi.protocol.CombatRecord obj2 = new com.weldanix.corgi.protocol.CombatRecord();
			ProtoReader.NoteObject(obj2, source);
			instance = obj2;
		}
		return instance;
	}
	/// <summary>
	/// Writes a CombatResult. mapID is always written, then the player data, attribute and action
	/// lists, the nested combat record, the result list and the level-up message, in field order 1
	/// to 7.
	/// </summary>
	private static void Write(com.weldanix.corgi.protocol.CombatResult instance, global::ProtoBuf.ProtoWriter dest) {
		if(instance.GetType() != typeof(com.weldanix.corgi.protocol.CombatResult)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.CombatResult), instance.GetType());
		// mapID has no zero check, so map 0 is still placed on the wire as field 1.
		int mapID = instance.mapID;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(mapID, dest);
		System.Collections.Generic.List<com.weldanix.corgi.protocol.PlayerData> playerDatas = instance.playerDatas;
		if(playerDatas != null) {
			using(System.Collections.Generic.List<com.weldanix.corgi.protocol.PlayerData>.Enumerator enumerator4 = playerDatas.GetEnumerator()) while(enumerator4.MoveNext()) {
				com.weldanix.corgi.protocol.PlayerData serialized = enumerator4.Current;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token13 = global::ProtoBuf.ProtoWriter.StartSubItem(serialized, dest);
				MyProtobufSerializer.Write(serialized, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token13, dest);
			}
		}
		System.Collections.Generic.List<com.weldanix.corgi.protocol.CombatAttribute> playerCombatAttribs = instance.playerCombatAttribs;
		if(playerCombatAttribs != null) {
			using(System.Collections.Generic.List<com.weldanix.corgi.protocol.CombatAttribute>.Enumerator enumerator5 = playerCombatAttribs.GetEnumerator()) while(enumerator5.MoveNext()) {
				com.weldanix.corgi.protocol.CombatAttribute serialized = enumerator5.Current;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token14 = global::ProtoBuf.ProtoWriter.StartSubItem(serialized, dest);
				MyProtobufSerializer.Write(serialized, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token14, dest);
			}
		}
		// Each ActionRecord becomes a field-4 sub-item and recurses into the ActionRecord writer,
		// which in turn recurses into the event records.
		System.Collections.Generic.List<com.weldanix.corgi.protocol.ActionRecord> matchinActions = instance.matchinActions;
		if(matchinActions != null) {
			using(System.Collections.Generic.List<com.weldanix.corgi.protocol.ActionRecord>.Enumerator enumerator6 = matchinActions.GetEnumerator()) while(enumerator6.MoveNext()) {
				com.weldanix.corgi.protocol.ActionRecord serialized = enumerator6.Current;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token7 = global::ProtoBuf.ProtoWriter.StartSubItem(serialized, dest);
				MyProtobufSerializer.Write(serialized, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token7, dest);
			}
		}
		// Field 5 nests a whole CombatRecord, so all of its rounds are written inside this one
		// length-prefixed sub-item.
		com.weldanix.corgi.protocol.CombatRecord combatRecord = instance.combatRecord;
		if(combatRecord != null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken token17 = global::ProtoBuf.ProtoWriter.StartSubItem(combatRecord, dest);
			MyProtobufSerializer.Write(combatRecord, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token17, dest);
		}
		// Elements of the nested Result type are written one sub-item each under field 6, using
		// the same per-element header pattern as the other lists.
		System.Collections.Generic.List<com.weldanix.corgi.protocol.CombatResult.Result> results = instance.results;
		if(results != null) {
			using(System.Collections.Generic.List<com.weldanix.corgi.protocol.CombatResult.Result>.Enumerator enumerator7 = results.GetEnumerator()) while(enumerator7.MoveNext()) {
				com.weldanix.corgi.protocol.CombatResult.Result serialized = enumerator7.Current;
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
				global::ProtoBuf.SubItemToken token15 = global::ProtoBuf.ProtoWriter.StartSubItem(serialized, dest);
				MyProtobufSerializer.Write(serialized, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(token15, dest);
			}
		}
		// A null levelup leaves field 7 off the wire entirely.
		com.weldanix.corgi.protocol.Levelup levelup = instance.levelup;
		if(levelup != null) {
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.SubItemToken token16 = global::ProtoBuf.ProtoWriter.StartSubItem(levelup, dest);
			MyProtobufSerializer.Write(levelup, dest);
			global::ProtoBuf.ProtoWriter.EndSubItem(token16, dest);
		}
	}
}
