/*
 * Pairs of static Write and Read routines convert protocol message objects to and from protobuf
 * wire format through protobuf-net's ProtoWriter and ProtoReader, with one overload per message
 * type inside a TypeModel subclass. Each Write rejects derived types, then emits the fields in
 * field-number order, skipping zero integers, false booleans and null references. Each Read loops
 * over field headers until the current message ends, dispatches on the field number, creates the
 * target object the first time it is needed, and skips field numbers it does not know. Nested
 * messages and list elements travel as length-prefixed sub-items, handled by calling the overload
 * chosen by the static type of the argument.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using com.weldanix.corgi.protocol;

public sealed partial class MyProtobufSerializer : TypeModel
{
	/// <summary>
	/// Decodes an AddGuildChatMessage in which field 1 holds repeated ChatMessage entries, each a
	/// length-delimited sub-item. Any other field number is skipped, and a message with no fields
	/// still produces a default object.
	/// </summary>
	private static AddGuildChatMessage Read(AddGuildChatMessage instance, ProtoReader reader)
	{
		int num;
		// ReadFieldHeader returns 0 once the current message or sub-item is exhausted, which ends
		// the loop, so a nested call never reads past its parent's length limit.
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				// The object is created lazily on the first header, and NoteObject registers it
				// with the reader; each branch repeats this so that whichever field arrives first
				// builds the instance.
				if (instance == null)
				{
					instance = new AddGuildChatMessage();
					ProtoReader.NoteObject(instance, reader);
				}
				// SkipField uses the wire type in the header to step over the unknown field's
				// payload, so extra fields from another schema version do not stop decoding.
				reader.SkipField();
			}
			else
			{
				if (instance == null)
				{
					instance = new AddGuildChatMessage();
					ProtoReader.NoteObject(instance, reader);
				}
				List<ChatMessage> chatMessage = instance.chatMessage;
				if (chatMessage == null)
				{
					chatMessage = new List<ChatMessage>();
				}
				// The current field number is kept so that TryReadFieldHeader can keep consuming
				// immediately following headers with the same number as further list entries; a
				// header with any other number ends the inner loop and goes back to the outer
				// dispatch.
				int fieldNumber = reader.FieldNumber;
				do
				{
					List<ChatMessage> list = chatMessage;
					// StartSubItem reads the length prefix and limits the reader to that span, and
					// EndSubItem checks that the nested read stopped exactly at its end. Passing
					// null makes the nested Read build a fresh ChatMessage for each entry.
					SubItemToken token = ProtoReader.StartSubItem(reader);
					ChatMessage item = Read((ChatMessage)null, reader);
					ProtoReader.EndSubItem(token, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
			}
		}
		// Covers input with no fields at all, for example a zero-length sub-item, so callers
		// always get a non-null object back.
		if (instance == null)
		{
			instance = new AddGuildChatMessage();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// ThrowUnexpectedSubtype throws when the runtime type is a subclass, because this routine only
	/// writes the fields of AddSystemMessage itself. The same guard opens every Write here.
	/// </summary>
	private static void Write(AddSystemMessage instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(AddSystemMessage))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(AddSystemMessage), instance.GetType());
		}
		List<SystemMessage> list = instance.systemMessage;
		// A null list writes nothing, and so does an empty list, because the loop never runs. The
		// entries are not packed: each element gets its own field 2 header.
		if (list != null)
		{
			List<SystemMessage> list2 = list;
			using (List<SystemMessage>.Enumerator enumerator = list2.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					SystemMessage systemMessage = enumerator.Current;
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					// StartSubItem opens a length-prefixed region for the nested message, and
					// EndSubItem closes it once the nested Write has produced its bytes, so the
					// reader can find where each SystemMessage ends.
					SubItemToken token = ProtoWriter.StartSubItem(systemMessage, writer);
					Write(systemMessage, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
	}

	/// <summary>
	/// Mirror of the writer above: field 2 holds repeated SystemMessage sub-items, read with the
	/// same consecutive-header loop, and every other field is skipped.
	/// </summary>
	private static AddSystemMessage Read(AddSystemMessage instance, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 2)
			{
				if (instance == null)
				{
					instance = new AddSystemMessage();
					ProtoReader.NoteObject(instance, reader);
				}
				reader.SkipField();
			}
			else
			{
				if (instance == null)
				{
					instance = new AddSystemMessage();
					ProtoReader.NoteObject(instance, reader);
				}
				List<SystemMessage> systemMessage = instance.systemMessage;
				if (systemMessage == null)
				{
					systemMessage = new List<SystemMessage>();
				}
				int fieldNumber = reader.FieldNumber;
				do
				{
					List<SystemMessage> list = systemMessage;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					SystemMessage item = Read((SystemMessage)null, reader);
					ProtoReader.EndSubItem(token, reader);
					list.Add(item);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
			}
		}
		if (instance == null)
		{
			instance = new AddSystemMessage();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Writes callback as field 1 and facadeID as field 2, both as varints. Zero values are left
	/// out entirely, which decodes back to zero because a new object's int fields default to 0.
	/// Example: callback = 7 and facadeID = 0 encode as the two bytes 0x08 0x07, where 0x08 is (1
	/// &lt;&lt; 3) | 0 for field 1 with varint wire type.
	/// </summary>
	private static void Write(SellFacadeReq instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(SellFacadeReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SellFacadeReq), instance.GetType());
		}
		int num = instance.callback;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			// Under the varint wire type a negative int32 is sign-extended to ten bytes, so
			// negative callbacks cost more space than small positive ones.
			ProtoWriter.WriteInt32(num, writer);
		}
		int num2 = instance.facadeID;
		if (num2 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num2, writer);
		}
	}

	/// <summary>
	/// The nested ifs send field 1 to callback, field 2 to facadeID and anything else to SkipField.
	/// Fields may arrive in any order, and if a number appears twice the later value overwrites the
	/// earlier one.
	/// </summary>
	private static SellFacadeReq Read(SellFacadeReq instance, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (instance == null)
					{
						instance = new SellFacadeReq();
						ProtoReader.NoteObject(instance, reader);
					}
					reader.SkipField();
				}
				else
				{
					if (instance == null)
					{
						instance = new SellFacadeReq();
						ProtoReader.NoteObject(instance, reader);
					}
					instance.facadeID = reader.ReadInt32();
				}
			}
			else
			{
				if (instance == null)
				{
					instance = new SellFacadeReq();
					ProtoReader.NoteObject(instance, reader);
				}
				instance.callback = reader.ReadInt32();
			}
		}
		if (instance == null)
		{
			instance = new SellFacadeReq();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Same layout as the request, with result in place of facadeID in field 2; a result of 0 is
	/// never written, so it cannot be told apart from an absent result.
	/// </summary>
	private static void Write(SellFacadeRes instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(SellFacadeRes))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SellFacadeRes), instance.GetType());
		}
		int num = instance.callback;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num, writer);
		}
		int num2 = instance.result;
		if (num2 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num2, writer);
		}
	}

	/// <summary>
	/// Field 1 fills callback and field 2 fills result; any other field is skipped, and fields not
	/// present keep their default of 0.
	/// </summary>
	private static SellFacadeRes Read(SellFacadeRes instance, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (instance == null)
					{
						instance = new SellFacadeRes();
						ProtoReader.NoteObject(instance, reader);
					}
					reader.SkipField();
				}
				else
				{
					if (instance == null)
					{
						instance = new SellFacadeRes();
						ProtoReader.NoteObject(instance, reader);
					}
					instance.result = reader.ReadInt32();
				}
			}
			else
			{
				if (instance == null)
				{
					instance = new SellFacadeRes();
					ProtoReader.NoteObject(instance, reader);
				}
				instance.callback = reader.ReadInt32();
			}
		}
		if (instance == null)
		{
			instance = new SellFacadeRes();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// The request carries only callback in field 1; with callback 0 the encoded message is empty.
	/// </summary>
	private static void Write(SynchronizeMoneyReq instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(SynchronizeMoneyReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SynchronizeMoneyReq), instance.GetType());
		}
		int num = instance.callback;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num, writer);
		}
	}

	/// <summary>
	/// Only field 1 is recognized; an empty payload still yields a new SynchronizeMoneyReq with
	/// callback 0.
	/// </summary>
	private static SynchronizeMoneyReq Read(SynchronizeMoneyReq instance, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (instance == null)
				{
					instance = new SynchronizeMoneyReq();
					ProtoReader.NoteObject(instance, reader);
				}
				reader.SkipField();
			}
			else
			{
				if (instance == null)
				{
					instance = new SynchronizeMoneyReq();
					ProtoReader.NoteObject(instance, reader);
				}
				instance.callback = reader.ReadInt32();
			}
		}
		if (instance == null)
		{
			instance = new SynchronizeMoneyReq();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Writes five int32 varints in order: callback 1, result 2, gameMoney 3, realMoney 4, vip 5.
	/// Each is omitted when zero. Example: gameMoney = 300 alone becomes header 0x18 followed by
	/// the varint bytes 0xAC 0x02.
	/// </summary>
	private static void Write(SynchronizeMoneyRes instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(SynchronizeMoneyRes))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SynchronizeMoneyRes), instance.GetType());
		}
		int num = instance.callback;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num, writer);
		}
		int num2 = instance.result;
		if (num2 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num2, writer);
		}
		int num3 = instance.gameMoney;
		if (num3 != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num3, writer);
		}
		int num4 = instance.realMoney;
		if (num4 != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num4, writer);
		}
		int num5 = instance.vip;
		if (num5 != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num5, writer);
		}
	}

	/// <summary>
	/// The nested ifs test field numbers 1 to 5 in turn, and any number outside that range falls
	/// through to SkipField. Because absent fields stay 0, a zero balance written by Write reads
	/// back unchanged.
	/// </summary>
	private static SynchronizeMoneyRes Read(SynchronizeMoneyRes instance, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (num != 5)
							{
								if (instance == null)
								{
									instance = new SynchronizeMoneyRes();
									ProtoReader.NoteObject(instance, reader);
								}
								reader.SkipField();
							}
							else
							{
								if (instance == null)
								{
									instance = new SynchronizeMoneyRes();
									ProtoReader.NoteObject(instance, reader);
								}
								instance.vip = reader.ReadInt32();
							}
						}
						else
						{
							if (instance == null)
							{
								instance = new SynchronizeMoneyRes();
								ProtoReader.NoteObject(instance, reader);
							}
							instance.realMoney = reader.ReadInt32();
						}
					}
					else
					{
						if (instance == null)
						{
							instance = new SynchronizeMoneyRes();
							ProtoReader.NoteObject(instance, reader);
						}
						instance.gameMoney = reader.ReadInt32();
					}
				}
				else
				{
					if (instance == null)
					{
						instance = new SynchronizeMoneyRes();
						ProtoReader.NoteObject(instance, reader);
					}
					instance.result = reader.ReadInt32();
				}
			}
			else
			{
				if (instance == null)
				{
					instance = new SynchronizeMoneyRes();
					ProtoReader.NoteObject(instance, reader);
				}
				instance.callback = reader.ReadInt32();
			}
		}
		if (instance == null)
		{
			instance = new SynchronizeMoneyRes();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Writes callback as field 1 and tournamentID as field 2 as varints, omitting zeros.
	/// </summary>
	private static void Write(QueryTournamentReq instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(QueryTournamentReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(QueryTournamentReq), instance.GetType());
		}
		int num = instance.callback;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num, writer);
		}
		int num2 = instance.tournamentID;
		if (num2 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num2, writer);
		}
	}

	/// <summary>
	/// Field 1 fills callback and field 2 fills tournamentID, and anything else is skipped.
	/// </summary>
	private static QueryTournamentReq Read(QueryTournamentReq instance, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (instance == null)
					{
						instance = new QueryTournamentReq();
						ProtoReader.NoteObject(instance, reader);
					}
					reader.SkipField();
				}
				else
				{
					if (instance == null)
					{
						instance = new QueryTournamentReq();
						ProtoReader.NoteObject(instance, reader);
					}
					instance.tournamentID = reader.ReadInt32();
				}
			}
			else
			{
				if (instance == null)
				{
					instance = new QueryTournamentReq();
					ProtoReader.NoteObject(instance, reader);
				}
				instance.callback = reader.ReadInt32();
			}
		}
		if (instance == null)
		{
			instance = new QueryTournamentReq();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// The three ints callback, result and status go out first as fields 1 to 3. Then tournament,
	/// tournamentApplyingInfo and tournamentResult follow as fields 4 to 6 with the String
	/// (length-delimited) wire type, each wrapped in a sub-item; a null reference leaves its field
	/// out.
	/// </summary>
	private static void Write(QueryTournamentRes instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(QueryTournamentRes))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(QueryTournamentRes), instance.GetType());
		}
		int num = instance.callback;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num, writer);
		}
		int num2 = instance.result;
		if (num2 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num2, writer);
		}
		int num3 = instance.status;
		if (num3 != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num3, writer);
		}
		Tournament tournament = instance.tournament;
		if (tournament != null)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(tournament, writer);
			Write(tournament, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		TournamentApplyingInfo tournamentApplyingInfo = instance.tournamentApplyingInfo;
		if (tournamentApplyingInfo != null)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
			SubItemToken token2 = ProtoWriter.StartSubItem(tournamentApplyingInfo, writer);
			Write(tournamentApplyingInfo, writer);
			ProtoWriter.EndSubItem(token2, writer);
		}
		TournamentResult tournamentResult = instance.tournamentResult;
		if (tournamentResult != null)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			SubItemToken token3 = ProtoWriter.StartSubItem(tournamentResult, writer);
			Write(tournamentResult, writer);
			ProtoWriter.EndSubItem(token3, writer);
		}
	}

	/// <summary>
	/// Scalar fields 1 to 3 are read directly. Fields 4 to 6 are nested messages, each read within
	/// its own sub-item limit by the Read overload for its type.
	/// </summary>
	private static QueryTournamentRes Read(QueryTournamentRes instance, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (num != 5)
							{
								if (num != 6)
								{
									if (instance == null)
									{
										instance = new QueryTournamentRes();
										ProtoReader.NoteObject(instance, reader);
									}
									reader.SkipField();
								}
								else
								{
									if (instance == null)
									{
										instance = new QueryTournamentRes();
										ProtoReader.NoteObject(instance, reader);
									}
									QueryTournamentRes queryTournamentRes = instance;
									// The current value is handed to the nested Read, so if field
									// 6 occurs more than once, the later occurrence is read into
									// the object already held rather than replacing it; when the
									// current value is null, the nested Read is passed null
									// instead.
									TournamentResult oldValue = instance.tournamentResult;
									SubItemToken token = ProtoReader.StartSubItem(reader);
									TournamentResult tournamentResult = Read(oldValue, reader);
									ProtoReader.EndSubItem(token, reader);
									// The property is assigned only when the nested Read returned
									// an object, so an existing value is never replaced by null.
									if (tournamentResult != null)
									{
										queryTournamentRes.tournamentResult = tournamentResult;
									}
								}
							}
							else
							{
								if (instance == null)
								{
									instance = new QueryTournamentRes();
									ProtoReader.NoteObject(instance, reader);
								}
								QueryTournamentRes queryTournamentRes2 = instance;
								// Field 5 follows the same pattern as field 6: the existing
								// TournamentApplyingInfo, if any, is passed in so that repeated
								// occurrences are read into it.
								TournamentApplyingInfo oldValue2 = instance.tournamentApplyingInfo;
								SubItemToken token2 = ProtoReader.StartSubItem(reader);
								TournamentApplyingInfo tournamentApplyingInfo = Read(oldValue2, reader);
								ProtoReader.EndSubItem(token2, reader);
								if (tournamentApplyingInfo != null)
								{
									queryTournamentRes2.tournamentApplyingInfo = tournamentApplyingInfo;
								}
							}
						}
						else
						{
							if (instance == null)
							{
								instance = new QueryTournamentRes();
								ProtoReader.NoteObject(instance, reader);
							}
							QueryTournamentRes queryTournamentRes3 = instance;
							// Field 4 uses the same pattern for Tournament.
							Tournament oldValue3 = instance.tournament;
							SubItemToken token3 = ProtoReader.StartSubItem(reader);
							Tournament tournament = Read(oldValue3, reader);
							ProtoReader.EndSubItem(token3, reader);
							if (tournament != null)
							{
								queryTournamentRes3.tournament = tournament;
							}
						}
					}
					else
					{
						if (instance == null)
						{
							instance = new QueryTournamentRes();
							ProtoReader.NoteObject(instance, reader);
						}
						instance.status = reader.ReadInt32();
					}
				}
				else
				{
					if (instance == null)
					{
						instance = new QueryTournamentRes();
						ProtoReader.NoteObject(instance, reader);
					}
					instance.result = reader.ReadInt32();
				}
			}
			else
			{
				if (instance == null)
				{
					instance = new QueryTournamentRes();
					ProtoReader.NoteObject(instance, reader);
				}
				instance.callback = reader.ReadInt32();
			}
		}
		if (instance == null)
		{
			instance = new QueryTournamentRes();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Writes callback, levelID, gameMoneyWager and realMoneyWager as int32 varints in fields 1 to
	/// 4, skipping zeros, and buffOpen as field 5 only when it is true.
	/// </summary>
	private static void Write(ApplyTournamentReq instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(ApplyTournamentReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(ApplyTournamentReq), instance.GetType());
		}
		int num = instance.callback;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num, writer);
		}
		int num2 = instance.levelID;
		if (num2 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num2, writer);
		}
		int num3 = instance.gameMoneyWager;
		if (num3 != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num3, writer);
		}
		int num4 = instance.realMoneyWager;
		if (num4 != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num4, writer);
		}
		bool flag = instance.buffOpen;
		if (flag)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			// WriteBoolean emits true as the varint 1, so a set flag adds the two bytes 0x28 0x01,
			// and false adds nothing.
			ProtoWriter.WriteBoolean(flag, writer);
		}
	}

	/// <summary>
	/// Fields 1 to 4 are read as int32 and field 5 with ReadBoolean; a missing field 5 leaves
	/// buffOpen false, matching what Write omits.
	/// </summary>
	private static ApplyTournamentReq Read(ApplyTournamentReq instance, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (num != 5)
							{
								if (instance == null)
								{
									instance = new ApplyTournamentReq();
									ProtoReader.NoteObject(instance, reader);
								}
								reader.SkipField();
							}
							else
							{
								if (instance == null)
								{
									instance = new ApplyTournamentReq();
									ProtoReader.NoteObject(instance, reader);
								}
								instance.buffOpen = reader.ReadBoolean();
							}
						}
						else
						{
							if (instance == null)
							{
								instance = new ApplyTournamentReq();
								ProtoReader.NoteObject(instance, reader);
							}
							instance.realMoneyWager = reader.ReadInt32();
						}
					}
					else
					{
						if (instance == null)
						{
							instance = new ApplyTournamentReq();
							ProtoReader.NoteObject(instance, reader);
						}
						instance.gameMoneyWager = reader.ReadInt32();
					}
				}
				else
				{
					if (instance == null)
					{
						instance = new ApplyTournamentReq();
						ProtoReader.NoteObject(instance, reader);
					}
					instance.levelID = reader.ReadInt32();
				}
			}
			else
			{
				if (instance == null)
				{
					instance = new ApplyTournamentReq();
					ProtoReader.NoteObject(instance, reader);
				}
				instance.callback = reader.ReadInt32();
			}
		}
		if (instance == null)
		{
			instance = new ApplyTournamentReq();
			ProtoReader.NoteObject(instance, reader);
		}
		return instance;
	}

	/// <summary>
	/// Writes callback as field 1 and result as field 2, both as varints and both omitted when
	/// zero, after the usual exact-type check.
	/// </summary>
	private static void Write(ApplyTournamentRes instance, ProtoWriter writer)
	{
		if (instance.GetType() != typeof(ApplyTournamentRes))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(ApplyTournamentRes), instance.GetType());
		}
		int num = instance.callback;
		if (num != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num, writer);
		}
		int num2 = instance.result;
		if (num2 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(num2, writer);
		}
	}
}
