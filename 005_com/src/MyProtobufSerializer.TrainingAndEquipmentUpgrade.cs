/*
 * Converts training, proficiency and equipment-upgrade request and response messages to and from
 * the protobuf wire format for one typed serializer model. Each message type has a Write overload,
 * a Read overload, or both, chosen by overload resolution on the static type of the first
 * argument. The Write overloads emit fields in ascending field-number order and omit zero integers
 * and null references. The Read overloads loop over field headers until the reader reports the end
 * of the current message, creating the target object lazily and registering it with the reader
 * before any field is stored. Nested messages and repeated elements call the matching overloads
 * for their element types between StartSubItem and EndSubItem calls.
 */
using System;
using System.Collections.Generic;
using com.weldanix.corgi.protocol;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class MyProtobufSerializer : TypeModel
{
	/// <summary>
	/// Rebuilds a TrainPlayerPropertyReq from field 1 (callback), 2 (trainType), 3 (isSave) and 4
	/// (repeated DeltaValue). When a non-null instance is passed in, its fields are overwritten or
	/// merged in place; when null is passed, the first header that is read creates a fresh
	/// instance.
	/// </summary>
	private static TrainPlayerPropertyReq Read(TrainPlayerPropertyReq trainPlayerPropertyReq, ProtoReader protoReader)
	{
		int num;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, so this loop
		// stops there; a positive value is the field number of the next field.
		while ((num = protoReader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							// Field numbers other than 1 to 4 still create the instance, so the
							// method returns an object even if the input holds only fields it does
							// not know.
							if (trainPlayerPropertyReq == null)
							{
								TrainPlayerPropertyReq obj = new TrainPlayerPropertyReq();
								// NoteObject registers the new object with the reader before any
								// of its fields are read, so reference tracking inside the reader
								// can resolve to this instance.
								ProtoReader.NoteObject(obj, protoReader);
								trainPlayerPropertyReq = obj;
							}
							// SkipField consumes the unknown field's payload according to its wire
							// type, so the next ReadFieldHeader starts at a real header.
							protoReader.SkipField();
						}
						else
						{
							if (trainPlayerPropertyReq == null)
							{
								TrainPlayerPropertyReq obj2 = new TrainPlayerPropertyReq();
								ProtoReader.NoteObject(obj2, protoReader);
								trainPlayerPropertyReq = obj2;
							}
							List<DeltaValue> list = trainPlayerPropertyReq.deltaValues;
							if (list == null)
							{
								list = new List<DeltaValue>();
							}
							// The field number is captured so the loop below can keep consuming
							// further elements that carry the same tag, without going back through
							// the outer dispatch.
							int fieldNumber = protoReader.FieldNumber;
							// TryReadFieldHeader only consumes the next header if it matches
							// fieldNumber. Three consecutive field-4 entries are therefore read in
							// one pass, and a different tag is left for the outer loop.
							do
							{
								List<DeltaValue> list2 = list;
								// Each element is length-delimited; StartSubItem limits the reader
								// to that element so the nested Read sees its end as header 0.
								SubItemToken subItemToken = ProtoReader.StartSubItem(protoReader);
								// Passing null makes the DeltaValue overload create a new element
								// for every entry rather than reuse one.
								DeltaValue item = Read((DeltaValue)null, protoReader);
								ProtoReader.EndSubItem(subItemToken, protoReader);
								list2.Add(item);
							}
							while (protoReader.TryReadFieldHeader(fieldNumber));
						}
					}
					else
					{
						if (trainPlayerPropertyReq == null)
						{
							TrainPlayerPropertyReq obj3 = new TrainPlayerPropertyReq();
							ProtoReader.NoteObject(obj3, protoReader);
							trainPlayerPropertyReq = obj3;
						}
						// ReadBoolean decodes the varint payload, so any nonzero value reads as
						// true.
						trainPlayerPropertyReq.isSave = protoReader.ReadBoolean();
					}
				}
				else
				{
					if (trainPlayerPropertyReq == null)
					{
						TrainPlayerPropertyReq obj4 = new TrainPlayerPropertyReq();
						ProtoReader.NoteObject(obj4, protoReader);
						trainPlayerPropertyReq = obj4;
					}
					trainPlayerPropertyReq.trainType = protoReader.ReadInt32();
				}
			}
			else
			{
				if (trainPlayerPropertyReq == null)
				{
					TrainPlayerPropertyReq obj5 = new TrainPlayerPropertyReq();
					ProtoReader.NoteObject(obj5, protoReader);
					trainPlayerPropertyReq = obj5;
				}
				trainPlayerPropertyReq.callback = protoReader.ReadInt32();
			}
		}
		// On empty input the loop body never runs, and this block guarantees that a default
		// instance is still returned rather than null.
		if (trainPlayerPropertyReq == null)
		{
			TrainPlayerPropertyReq obj6 = new TrainPlayerPropertyReq();
			ProtoReader.NoteObject(obj6, protoReader);
			trainPlayerPropertyReq = obj6;
		}
		return trainPlayerPropertyReq;
	}

	/// <summary>
	/// Writes field 1 (callback) and field 2 (result) as varints. The instance must be non-null
	/// because GetType is called on it first.
	/// </summary>
	private static void Write(TrainPlayerPropertyRes trainPlayerPropertyRes, ProtoWriter protoWriter)
	{
		// Only the exact type is accepted; a derived class makes ThrowUnexpectedSubtype throw
		// instead of silently losing the subtype's own fields.
		if (trainPlayerPropertyRes.GetType() != typeof(TrainPlayerPropertyRes))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(TrainPlayerPropertyRes), trainPlayerPropertyRes.GetType());
		}
		int callback = trainPlayerPropertyRes.callback;
		// Zero is the default and is not written. For callback = 5 and result = 0, the output is
		// the tag byte 0x08 followed by 0x05, and reading it back leaves result at 0 because the
		// field is absent.
		if (callback != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
			ProtoWriter.WriteInt32(callback, protoWriter);
		}
		int result = trainPlayerPropertyRes.result;
		if (result != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, protoWriter);
			ProtoWriter.WriteInt32(result, protoWriter);
		}
	}

	/// <summary>
	/// Decodes the two varint fields written by the matching Write overload, using the same field
	/// numbers. A field that appears more than once keeps its last value.
	/// </summary>
	private static TrainPlayerPropertyRes Read(TrainPlayerPropertyRes trainPlayerPropertyRes, ProtoReader protoReader)
	{
		int num;
		while ((num = protoReader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (trainPlayerPropertyRes == null)
					{
						TrainPlayerPropertyRes obj = new TrainPlayerPropertyRes();
						ProtoReader.NoteObject(obj, protoReader);
						trainPlayerPropertyRes = obj;
					}
					protoReader.SkipField();
				}
				else
				{
					if (trainPlayerPropertyRes == null)
					{
						TrainPlayerPropertyRes obj2 = new TrainPlayerPropertyRes();
						ProtoReader.NoteObject(obj2, protoReader);
						trainPlayerPropertyRes = obj2;
					}
					trainPlayerPropertyRes.result = protoReader.ReadInt32();
				}
			}
			else
			{
				if (trainPlayerPropertyRes == null)
				{
					TrainPlayerPropertyRes obj3 = new TrainPlayerPropertyRes();
					ProtoReader.NoteObject(obj3, protoReader);
					trainPlayerPropertyRes = obj3;
				}
				trainPlayerPropertyRes.callback = protoReader.ReadInt32();
			}
		}
		if (trainPlayerPropertyRes == null)
		{
			TrainPlayerPropertyRes obj4 = new TrainPlayerPropertyRes();
			ProtoReader.NoteObject(obj4, protoReader);
			trainPlayerPropertyRes = obj4;
		}
		return trainPlayerPropertyRes;
	}

	/// <summary>
	/// In this request proficientType is field 1 and callback is field 2. This differs from most
	/// other messages here, so changing the order on one side breaks the pairing with Read.
	/// </summary>
	private static void Write(ChooseProficientReq chooseProficientReq, ProtoWriter protoWriter)
	{
		if (chooseProficientReq.GetType() != typeof(ChooseProficientReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(ChooseProficientReq), chooseProficientReq.GetType());
		}
		int proficientType = chooseProficientReq.proficientType;
		if (proficientType != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
			ProtoWriter.WriteInt32(proficientType, protoWriter);
		}
		int callback = chooseProficientReq.callback;
		if (callback != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, protoWriter);
			ProtoWriter.WriteInt32(callback, protoWriter);
		}
	}

	/// <summary>
	/// Mirrors the Write overload above: field 1 goes to proficientType, field 2 goes to callback,
	/// and anything else is skipped.
	/// </summary>
	private static ChooseProficientReq Read(ChooseProficientReq chooseProficientReq, ProtoReader protoReader)
	{
		int num;
		while ((num = protoReader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (chooseProficientReq == null)
					{
						ChooseProficientReq obj = new ChooseProficientReq();
						ProtoReader.NoteObject(obj, protoReader);
						chooseProficientReq = obj;
					}
					protoReader.SkipField();
				}
				else
				{
					if (chooseProficientReq == null)
					{
						ChooseProficientReq obj2 = new ChooseProficientReq();
						ProtoReader.NoteObject(obj2, protoReader);
						chooseProficientReq = obj2;
					}
					chooseProficientReq.callback = protoReader.ReadInt32();
				}
			}
			else
			{
				if (chooseProficientReq == null)
				{
					ChooseProficientReq obj3 = new ChooseProficientReq();
					ProtoReader.NoteObject(obj3, protoReader);
					chooseProficientReq = obj3;
				}
				chooseProficientReq.proficientType = protoReader.ReadInt32();
			}
		}
		if (chooseProficientReq == null)
		{
			ChooseProficientReq obj4 = new ChooseProficientReq();
			ProtoReader.NoteObject(obj4, protoReader);
			chooseProficientReq = obj4;
		}
		return chooseProficientReq;
	}

	/// <summary>
	/// Writes result (1), the equipment list as repeated field 2, avatarProperty as nested field 3,
	/// and callback (4). A null list or a null avatarProperty is omitted entirely.
	/// </summary>
	private static void Write(ChooseProficientRes chooseProficientRes, ProtoWriter protoWriter)
	{
		if (chooseProficientRes.GetType() != typeof(ChooseProficientRes))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(ChooseProficientRes), chooseProficientRes.GetType());
		}
		int result = chooseProficientRes.result;
		if (result != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
			ProtoWriter.WriteInt32(result, protoWriter);
		}
		List<Equipment> equipment = chooseProficientRes.equipment;
		if (equipment != null)
		{
			// An empty list writes nothing, so after a round trip it cannot be told apart from a
			// null list.
			using (List<Equipment>.Enumerator enumerator = equipment.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					Equipment instance = enumerator.Current;
					// Every element gets its own field-2 header with the length-delimited wire
					// type; the elements are not packed into one block.
					ProtoWriter.WriteFieldHeader(2, WireType.String, protoWriter);
					// StartSubItem reserves the length prefix, which EndSubItem fills in once the
					// nested Write has produced the element's bytes.
					SubItemToken token = ProtoWriter.StartSubItem(instance, protoWriter);
					// Overload resolution selects the Equipment writer, which is declared in
					// another part of this class.
					Write(instance, protoWriter);
					ProtoWriter.EndSubItem(token, protoWriter);
				}
			}
		}
		AvatarProperty avatarProperty = chooseProficientRes.avatarProperty;
		if (avatarProperty != null)
		{
			// The nested AvatarProperty is written as a single length-delimited field using the
			// same StartSubItem and EndSubItem pairing as the list elements.
			ProtoWriter.WriteFieldHeader(3, WireType.String, protoWriter);
			SubItemToken token2 = ProtoWriter.StartSubItem(avatarProperty, protoWriter);
			Write(avatarProperty, protoWriter);
			ProtoWriter.EndSubItem(token2, protoWriter);
		}
		int callback = chooseProficientRes.callback;
		if (callback != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, protoWriter);
			ProtoWriter.WriteInt32(callback, protoWriter);
		}
	}

	/// <summary>
	/// Decodes result (1), repeated equipment (2), nested avatarProperty (3) and callback (4); this
	/// numbering matches the Write overload.
	/// </summary>
	private static ChooseProficientRes Read(ChooseProficientRes chooseProficientRes, ProtoReader protoReader)
	{
		int num;
		while ((num = protoReader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (chooseProficientRes == null)
							{
								ChooseProficientRes obj = new ChooseProficientRes();
								ProtoReader.NoteObject(obj, protoReader);
								chooseProficientRes = obj;
							}
							protoReader.SkipField();
						}
						else
						{
							if (chooseProficientRes == null)
							{
								ChooseProficientRes obj2 = new ChooseProficientRes();
								ProtoReader.NoteObject(obj2, protoReader);
								chooseProficientRes = obj2;
							}
							chooseProficientRes.callback = protoReader.ReadInt32();
						}
					}
					else
					{
						if (chooseProficientRes == null)
						{
							ChooseProficientRes obj3 = new ChooseProficientRes();
							ProtoReader.NoteObject(obj3, protoReader);
							chooseProficientRes = obj3;
						}
						ChooseProficientRes chooseProficientRes2 = chooseProficientRes;
						// The current avatarProperty is passed to the nested Read, so a second
						// field-3 occurrence merges into the existing object instead of replacing
						// it.
						AvatarProperty avatarProperty = chooseProficientRes.avatarProperty;
						SubItemToken token = ProtoReader.StartSubItem(protoReader);
						AvatarProperty avatarProperty2 = Read(avatarProperty, protoReader);
						ProtoReader.EndSubItem(token, protoReader);
						// The result is only stored when non-null, so an existing value is kept
						// rather than cleared.
						if (avatarProperty2 != null)
						{
							chooseProficientRes2.avatarProperty = avatarProperty2;
						}
					}
				}
				else
				{
					if (chooseProficientRes == null)
					{
						ChooseProficientRes obj4 = new ChooseProficientRes();
						ProtoReader.NoteObject(obj4, protoReader);
						chooseProficientRes = obj4;
					}
					List<Equipment> list = chooseProficientRes.equipment;
					if (list == null)
					{
						list = new List<Equipment>();
					}
					// As with DeltaValue, consecutive field-2 entries are consumed in one do-while
					// pass, and each entry is read into a fresh Equipment.
					int fieldNumber = protoReader.FieldNumber;
					do
					{
						List<Equipment> list2 = list;
						SubItemToken subItemToken = ProtoReader.StartSubItem(protoReader);
						Equipment item = Read((Equipment)null, protoReader);
						ProtoReader.EndSubItem(subItemToken, protoReader);
						list2.Add(item);
					}
					while (protoReader.TryReadFieldHeader(fieldNumber));
				}
			}
			else
			{
				if (chooseProficientRes == null)
				{
					ChooseProficientRes obj5 = new ChooseProficientRes();
					ProtoReader.NoteObject(obj5, protoReader);
					chooseProficientRes = obj5;
				}
				chooseProficientRes.result = protoReader.ReadInt32();
			}
		}
		if (chooseProficientRes == null)
		{
			ChooseProficientRes obj6 = new ChooseProficientRes();
			ProtoReader.NoteObject(obj6, protoReader);
			chooseProficientRes = obj6;
		}
		return chooseProficientRes;
	}

	/// <summary>
	/// Writes callback (1) and the guid byte array (2). A null guid is omitted, but an empty array
	/// is still written as a zero-length field because only null is checked.
	/// </summary>
	private static void Write(UpgradeEquipmentLevelReq upgradeEquipmentLevelReq, ProtoWriter protoWriter)
	{
		if (upgradeEquipmentLevelReq.GetType() != typeof(UpgradeEquipmentLevelReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(UpgradeEquipmentLevelReq), upgradeEquipmentLevelReq.GetType());
		}
		int callback = upgradeEquipmentLevelReq.callback;
		if (callback != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
			ProtoWriter.WriteInt32(callback, protoWriter);
		}
		byte[] guid = upgradeEquipmentLevelReq.guid;
		if (guid != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, protoWriter);
			ProtoWriter.WriteBytes(guid, protoWriter);
		}
	}

	/// <summary>
	/// Decodes callback (1) and guid (2) for an equipment-level upgrade request; other fields are
	/// skipped.
	/// </summary>
	private static UpgradeEquipmentLevelReq Read(UpgradeEquipmentLevelReq upgradeEquipmentLevelReq, ProtoReader protoReader)
	{
		int num;
		while ((num = protoReader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (upgradeEquipmentLevelReq == null)
					{
						UpgradeEquipmentLevelReq obj = new UpgradeEquipmentLevelReq();
						ProtoReader.NoteObject(obj, protoReader);
						upgradeEquipmentLevelReq = obj;
					}
					protoReader.SkipField();
				}
				else
				{
					if (upgradeEquipmentLevelReq == null)
					{
						UpgradeEquipmentLevelReq obj2 = new UpgradeEquipmentLevelReq();
						ProtoReader.NoteObject(obj2, protoReader);
						upgradeEquipmentLevelReq = obj2;
					}
					UpgradeEquipmentLevelReq upgradeEquipmentLevelReq2 = upgradeEquipmentLevelReq;
					// AppendBytes appends the incoming bytes to the current array. If field 2
					// arrives twice, with 3 bytes and then 2 bytes, guid ends up 5 bytes long
					// instead of holding only the last value.
					byte[] array = ProtoReader.AppendBytes(upgradeEquipmentLevelReq.guid, protoReader);
					if (array != null)
					{
						upgradeEquipmentLevelReq2.guid = array;
					}
				}
			}
			else
			{
				if (upgradeEquipmentLevelReq == null)
				{
					UpgradeEquipmentLevelReq obj3 = new UpgradeEquipmentLevelReq();
					ProtoReader.NoteObject(obj3, protoReader);
					upgradeEquipmentLevelReq = obj3;
				}
				upgradeEquipmentLevelReq.callback = protoReader.ReadInt32();
			}
		}
		if (upgradeEquipmentLevelReq == null)
		{
			UpgradeEquipmentLevelReq obj4 = new UpgradeEquipmentLevelReq();
			ProtoReader.NoteObject(obj4, protoReader);
			upgradeEquipmentLevelReq = obj4;
		}
		return upgradeEquipmentLevelReq;
	}

	/// <summary>
	/// Same layout as the other result messages: callback in field 1 and result in field 2, each
	/// omitted when zero.
	/// </summary>
	private static void Write(UpgradeEquipmentLevelRes upgradeEquipmentLevelRes, ProtoWriter protoWriter)
	{
		if (upgradeEquipmentLevelRes.GetType() != typeof(UpgradeEquipmentLevelRes))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(UpgradeEquipmentLevelRes), upgradeEquipmentLevelRes.GetType());
		}
		int callback = upgradeEquipmentLevelRes.callback;
		if (callback != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
			ProtoWriter.WriteInt32(callback, protoWriter);
		}
		int result = upgradeEquipmentLevelRes.result;
		if (result != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, protoWriter);
			ProtoWriter.WriteInt32(result, protoWriter);
		}
	}

	/// <summary>
	/// Reads callback (1) and result (2) back. Fields from a newer layout are skipped, so older
	/// readers still succeed.
	/// </summary>
	private static UpgradeEquipmentLevelRes Read(UpgradeEquipmentLevelRes upgradeEquipmentLevelRes, ProtoReader protoReader)
	{
		int num;
		while ((num = protoReader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (upgradeEquipmentLevelRes == null)
					{
						UpgradeEquipmentLevelRes obj = new UpgradeEquipmentLevelRes();
						ProtoReader.NoteObject(obj, protoReader);
						upgradeEquipmentLevelRes = obj;
					}
					protoReader.SkipField();
				}
				else
				{
					if (upgradeEquipmentLevelRes == null)
					{
						UpgradeEquipmentLevelRes obj2 = new UpgradeEquipmentLevelRes();
						ProtoReader.NoteObject(obj2, protoReader);
						upgradeEquipmentLevelRes = obj2;
					}
					upgradeEquipmentLevelRes.result = protoReader.ReadInt32();
				}
			}
			else
			{
				if (upgradeEquipmentLevelRes == null)
				{
					UpgradeEquipmentLevelRes obj3 = new UpgradeEquipmentLevelRes();
					ProtoReader.NoteObject(obj3, protoReader);
					upgradeEquipmentLevelRes = obj3;
				}
				upgradeEquipmentLevelRes.callback = protoReader.ReadInt32();
			}
		}
		if (upgradeEquipmentLevelRes == null)
		{
			UpgradeEquipmentLevelRes obj4 = new UpgradeEquipmentLevelRes();
			ProtoReader.NoteObject(obj4, protoReader);
			upgradeEquipmentLevelRes = obj4;
		}
		return upgradeEquipmentLevelRes;
	}

	/// <summary>
	/// The quality-upgrade request shares its wire layout with the level-upgrade request: varint
	/// callback in field 1 and bytes guid in field 2.
	/// </summary>
	private static void Write(UpgradeEquipmentQualityReq upgradeEquipmentQualityReq, ProtoWriter protoWriter)
	{
		if (upgradeEquipmentQualityReq.GetType() != typeof(UpgradeEquipmentQualityReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(UpgradeEquipmentQualityReq), upgradeEquipmentQualityReq.GetType());
		}
		int callback = upgradeEquipmentQualityReq.callback;
		if (callback != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
			ProtoWriter.WriteInt32(callback, protoWriter);
		}
		byte[] guid = upgradeEquipmentQualityReq.guid;
		if (guid != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, protoWriter);
			ProtoWriter.WriteBytes(guid, protoWriter);
		}
	}

	/// <summary>
	/// Decodes the quality-upgrade request. Repeated guid fields are concatenated through
	/// AppendBytes, and the result is stored only when non-null.
	/// </summary>
	private static UpgradeEquipmentQualityReq Read(UpgradeEquipmentQualityReq upgradeEquipmentQualityReq, ProtoReader protoReader)
	{
		int num;
		while ((num = protoReader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (upgradeEquipmentQualityReq == null)
					{
						UpgradeEquipmentQualityReq obj = new UpgradeEquipmentQualityReq();
						ProtoReader.NoteObject(obj, protoReader);
						upgradeEquipmentQualityReq = obj;
					}
					protoReader.SkipField();
				}
				else
				{
					if (upgradeEquipmentQualityReq == null)
					{
						UpgradeEquipmentQualityReq obj2 = new UpgradeEquipmentQualityReq();
						ProtoReader.NoteObject(obj2, protoReader);
						upgradeEquipmentQualityReq = obj2;
					}
					UpgradeEquipmentQualityReq upgradeEquipmentQualityReq2 = upgradeEquipmentQualityReq;
					// When the instance was just created, guid is null, so the first occurrence
					// simply becomes the array.
					byte[] array = ProtoReader.AppendBytes(upgradeEquipmentQualityReq.guid, protoReader);
					if (array != null)
					{
						upgradeEquipmentQualityReq2.guid = array;
					}
				}
			}
			else
			{
				if (upgradeEquipmentQualityReq == null)
				{
					UpgradeEquipmentQualityReq obj3 = new UpgradeEquipmentQualityReq();
					ProtoReader.NoteObject(obj3, protoReader);
					upgradeEquipmentQualityReq = obj3;
				}
				upgradeEquipmentQualityReq.callback = protoReader.ReadInt32();
			}
		}
		if (upgradeEquipmentQualityReq == null)
		{
			UpgradeEquipmentQualityReq obj4 = new UpgradeEquipmentQualityReq();
			ProtoReader.NoteObject(obj4, protoReader);
			upgradeEquipmentQualityReq = obj4;
		}
		return upgradeEquipmentQualityReq;
	}

	/// <summary>
	/// Writes the quality-upgrade response; callback and result are each skipped when they are
	/// zero.
	/// </summary>
	private static void Write(UpgradeEquipmentQualityRes upgradeEquipmentQualityRes, ProtoWriter protoWriter)
	{
		if (upgradeEquipmentQualityRes.GetType() != typeof(UpgradeEquipmentQualityRes))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(UpgradeEquipmentQualityRes), upgradeEquipmentQualityRes.GetType());
		}
		int callback = upgradeEquipmentQualityRes.callback;
		if (callback != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
			ProtoWriter.WriteInt32(callback, protoWriter);
		}
		int result = upgradeEquipmentQualityRes.result;
		if (result != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, protoWriter);
			ProtoWriter.WriteInt32(result, protoWriter);
		}
	}

	/// <summary>
	/// Reads the quality-upgrade response. A missing field keeps the value it had on entry, which
	/// is zero for a newly created instance.
	/// </summary>
	private static UpgradeEquipmentQualityRes Read(UpgradeEquipmentQualityRes upgradeEquipmentQualityRes, ProtoReader protoReader)
	{
		int num;
		while ((num = protoReader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (upgradeEquipmentQualityRes == null)
					{
						UpgradeEquipmentQualityRes obj = new UpgradeEquipmentQualityRes();
						ProtoReader.NoteObject(obj, protoReader);
						upgradeEquipmentQualityRes = obj;
					}
					protoReader.SkipField();
				}
				else
				{
					if (upgradeEquipmentQualityRes == null)
					{
						UpgradeEquipmentQualityRes obj2 = new UpgradeEquipmentQualityRes();
						ProtoReader.NoteObject(obj2, protoReader);
						upgradeEquipmentQualityRes = obj2;
					}
					upgradeEquipmentQualityRes.result = protoReader.ReadInt32();
				}
			}
			else
			{
				if (upgradeEquipmentQualityRes == null)
				{
					UpgradeEquipmentQualityRes obj3 = new UpgradeEquipmentQualityRes();
					ProtoReader.NoteObject(obj3, protoReader);
					upgradeEquipmentQualityRes = obj3;
				}
				upgradeEquipmentQualityRes.callback = protoReader.ReadInt32();
			}
		}
		if (upgradeEquipmentQualityRes == null)
		{
			UpgradeEquipmentQualityRes obj4 = new UpgradeEquipmentQualityRes();
			ProtoReader.NoteObject(obj4, protoReader);
			upgradeEquipmentQualityRes = obj4;
		}
		return upgradeEquipmentQualityRes;
	}

	/// <summary>
	/// Writes callback (1), inheritGuid (2) and beInheritGuid (3). The two byte arrays are
	/// independent, and either one may be omitted when null.
	/// </summary>
	private static void Write(InheritEquipmentReq inheritEquipmentReq, ProtoWriter protoWriter)
	{
		if (inheritEquipmentReq.GetType() != typeof(InheritEquipmentReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(InheritEquipmentReq), inheritEquipmentReq.GetType());
		}
		int callback = inheritEquipmentReq.callback;
		if (callback != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
			ProtoWriter.WriteInt32(callback, protoWriter);
		}
		byte[] inheritGuid = inheritEquipmentReq.inheritGuid;
		if (inheritGuid != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, protoWriter);
			ProtoWriter.WriteBytes(inheritGuid, protoWriter);
		}
		byte[] beInheritGuid = inheritEquipmentReq.beInheritGuid;
		if (beInheritGuid != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, protoWriter);
			ProtoWriter.WriteBytes(beInheritGuid, protoWriter);
		}
	}

	/// <summary>
	/// Decodes the three fields of the inherit request. Fields 2 and 3 each accumulate through
	/// AppendBytes into their own array, so the two guids never share bytes.
	/// </summary>
	private static InheritEquipmentReq Read(InheritEquipmentReq inheritEquipmentReq, ProtoReader protoReader)
	{
		int num;
		while ((num = protoReader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (inheritEquipmentReq == null)
						{
							InheritEquipmentReq obj = new InheritEquipmentReq();
							ProtoReader.NoteObject(obj, protoReader);
							inheritEquipmentReq = obj;
						}
						protoReader.SkipField();
					}
					else
					{
						if (inheritEquipmentReq == null)
						{
							InheritEquipmentReq obj2 = new InheritEquipmentReq();
							ProtoReader.NoteObject(obj2, protoReader);
							inheritEquipmentReq = obj2;
						}
						InheritEquipmentReq inheritEquipmentReq2 = inheritEquipmentReq;
						// Field 3 is appended onto the existing beInheritGuid, following the same
						// concatenation rule as the other byte fields.
						byte[] array = ProtoReader.AppendBytes(inheritEquipmentReq.beInheritGuid, protoReader);
						if (array != null)
						{
							inheritEquipmentReq2.beInheritGuid = array;
						}
					}
				}
				else
				{
					if (inheritEquipmentReq == null)
					{
						InheritEquipmentReq obj3 = new InheritEquipmentReq();
						ProtoReader.NoteObject(obj3, protoReader);
						inheritEquipmentReq = obj3;
					}
					InheritEquipmentReq inheritEquipmentReq3 = inheritEquipmentReq;
					byte[] array2 = ProtoReader.AppendBytes(inheritEquipmentReq.inheritGuid, protoReader);
					if (array2 != null)
					{
						inheritEquipmentReq3.inheritGuid = array2;
					}
				}
			}
			else
			{
				if (inheritEquipmentReq == null)
				{
					InheritEquipmentReq obj4 = new InheritEquipmentReq();
					ProtoReader.NoteObject(obj4, protoReader);
					inheritEquipmentReq = obj4;
				}
				inheritEquipmentReq.callback = protoReader.ReadInt32();
			}
		}
		if (inheritEquipmentReq == null)
		{
			InheritEquipmentReq obj5 = new InheritEquipmentReq();
			ProtoReader.NoteObject(obj5, protoReader);
			inheritEquipmentReq = obj5;
		}
		return inheritEquipmentReq;
	}

	/// <summary>
	/// Writes the inherit response as two varints, callback then result, leaving out any that are
	/// zero.
	/// </summary>
	private static void Write(InheritEquipmentRes inheritEquipmentRes, ProtoWriter protoWriter)
	{
		if (inheritEquipmentRes.GetType() != typeof(InheritEquipmentRes))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(InheritEquipmentRes), inheritEquipmentRes.GetType());
		}
		int callback = inheritEquipmentRes.callback;
		if (callback != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
			ProtoWriter.WriteInt32(callback, protoWriter);
		}
		int result = inheritEquipmentRes.result;
		if (result != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, protoWriter);
			ProtoWriter.WriteInt32(result, protoWriter);
		}
	}

	/// <summary>
	/// Reads the inherit response. The final block ensures that even an empty message produces a
	/// non-null instance.
	/// </summary>
	private static InheritEquipmentRes Read(InheritEquipmentRes inheritEquipmentRes, ProtoReader protoReader)
	{
		int num;
		while ((num = protoReader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (inheritEquipmentRes == null)
					{
						InheritEquipmentRes obj = new InheritEquipmentRes();
						ProtoReader.NoteObject(obj, protoReader);
						inheritEquipmentRes = obj;
					}
					protoReader.SkipField();
				}
				else
				{
					if (inheritEquipmentRes == null)
					{
						InheritEquipmentRes obj2 = new InheritEquipmentRes();
						ProtoReader.NoteObject(obj2, protoReader);
						inheritEquipmentRes = obj2;
					}
					inheritEquipmentRes.result = protoReader.ReadInt32();
				}
			}
			else
			{
				if (inheritEquipmentRes == null)
				{
					InheritEquipmentRes obj3 = new InheritEquipmentRes();
					ProtoReader.NoteObject(obj3, protoReader);
					inheritEquipmentRes = obj3;
				}
				inheritEquipmentRes.callback = protoReader.ReadInt32();
			}
		}
		if (inheritEquipmentRes == null)
		{
			InheritEquipmentRes obj4 = new InheritEquipmentRes();
			ProtoReader.NoteObject(obj4, protoReader);
			inheritEquipmentRes = obj4;
		}
		return inheritEquipmentRes;
	}

	/// <summary>
	/// Writes the sell request: callback as a varint in field 1 and guid as length-delimited bytes
	/// in field 2.
	/// </summary>
	private static void Write(SellEquipmentReq sellEquipmentReq, ProtoWriter protoWriter)
	{
		if (sellEquipmentReq.GetType() != typeof(SellEquipmentReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SellEquipmentReq), sellEquipmentReq.GetType());
		}
		int callback = sellEquipmentReq.callback;
		if (callback != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, protoWriter);
			ProtoWriter.WriteInt32(callback, protoWriter);
		}
		// The guid is emitted whenever the reference is non-null, whatever its length.
		byte[] guid = sellEquipmentReq.guid;
		if (guid != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, protoWriter);
			ProtoWriter.WriteBytes(guid, protoWriter);
		}
	}
}
