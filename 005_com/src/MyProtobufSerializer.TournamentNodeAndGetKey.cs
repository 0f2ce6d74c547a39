/*
 * Converts TournamentNode objects to and from the protobuf wire format by hand, and maps types to
 * integer keys for the model. Write emits fields 1 to 5 in order and skips zero integers and null
 * references. The miniSocialUnit field is nested as a length-prefixed sub-message through another
 * Write overload. Read loops over field headers until its message ends, creating the node lazily
 * or merging into one passed in. GetKeyImpl turns a Type into its position in knownTypes.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

using com.weldanix.corgi.protocol;

public sealed partial class MyProtobufSerializer : ProtoBuf.Meta.TypeModel
{
    static void Write(TournamentNode value, ProtoBuf.ProtoWriter writer)
    {
        // Only an exact TournamentNode is accepted; a derived instance makes
        // ThrowUnexpectedSubtype abort the write rather than silently dropping whatever the
        // subclass adds.
        if (value.GetType() != typeof(com.weldanix.corgi.protocol.TournamentNode))
        {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.TournamentNode), value.GetType());
        }
        var tmpnodeID = value.nodeID;
        // Zero is the default and is left off the wire, so reading into an existing node never
        // overwrites its nodeID with 0; for example, nodeID 7 is written as tag byte 8 ((1<<3)|0)
        // followed by varint 7.
        if (tmpnodeID != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(tmpnodeID, writer);
        }
        {
            var tmpminiSocialUnit = value.miniSocialUnit;
            if (tmpminiSocialUnit != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                // The token from StartSubItem must go back to EndSubItem after the inner Write so
                // the length prefix covers exactly the nested message's bytes.
                ProtoBuf.SubItemToken token_tmpminiSocialUnit = ProtoBuf.ProtoWriter.StartSubItem(tmpminiSocialUnit, writer);
                Write(tmpminiSocialUnit, writer);
                ProtoBuf.ProtoWriter.EndSubItem(token_tmpminiSocialUnit, writer);
            }
        }
        {
            var tmpcombatGuid = value.combatGuid;
            if (tmpcombatGuid != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                // A non-null but empty array is still written, as a length of zero, while null
                // omits field 3 entirely.
                ProtoBuf.ProtoWriter.WriteBytes(tmpcombatGuid, writer);
            }
        }

        var tmpleft = value.left;
        if (tmpleft != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(tmpleft, writer);
        }
        var tmpright = value.right;
        if (tmpright != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(tmpright, writer);
        }
    }


    /// <summary>
    /// The value is null for a fresh read or an existing node to merge into, and the possibly new
    /// instance is returned.
    /// </summary>
    static TournamentNode Read(com.weldanix.corgi.protocol.TournamentNode value, ProtoBuf.ProtoReader reader)
    {
        int fieldNumber;
        // ReadFieldHeader yields 0 at the end of the current message or sub-item, which ends the
        // loop.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            switch (fieldNumber)
            {
                case 1:
                    {
                        // The node is created only once a field arrives, and NoteObject registers
                        // the new instance with the reader immediately after creation.
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.TournamentNode();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        value.nodeID = reader.ReadInt32();
                    }
                    break;
                case 2:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.TournamentNode();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        var tmp_value = value;
                        var tmpminiSocialUnit = value.miniSocialUnit;
                        ProtoBuf.SubItemToken token_tmpminiSocialUnit = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // Passing the current miniSocialUnit lets a repeated field 2 merge into
                        // the same object, and a null result keeps the existing reference.
                        var tmpminiSocialUnitResult = Read(tmpminiSocialUnit, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token_tmpminiSocialUnit, reader);
                        if (tmpminiSocialUnitResult != null)
                        {
                            tmp_value.miniSocialUnit = tmpminiSocialUnitResult;
                        }
                    }
                    break;
                case 3:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.TournamentNode();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        var tmp_value = value;
                        // AppendBytes adds to the existing combatGuid, so two occurrences of field
                        // 3 produce their bytes joined together.
                        var tmpcombatGuid = ProtoBuf.ProtoReader.AppendBytes(value.combatGuid, reader);
                        if (tmpcombatGuid != null)
                        {
                            tmp_value.combatGuid = tmpcombatGuid;
                        }
                    }
                    break;
                case 4:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.TournamentNode();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        // Integer fields follow last-one-wins: if field 4 appears twice, the later
                        // value stays.
                        value.left = reader.ReadInt32();
                    }
                    break;
                case 5:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.TournamentNode();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        value.right = reader.ReadInt32();
                    }
                    break;
                default:
                    {
                        if (value == null)
                        {
                            value = new com.weldanix.corgi.protocol.TournamentNode();
                            ProtoBuf.ProtoReader.NoteObject(value, reader);
                        }
                        // Unrecognised field numbers are skipped instead of raising an error,
                        // though the node is still created.
                        reader.SkipField();
                    }
                    break;
            }
        }
        // A message with no fields still yields a default node rather than null.
        if (value == null)
        {
            value = new com.weldanix.corgi.protocol.TournamentNode();
            ProtoBuf.ProtoReader.NoteObject(value, reader);
        }
        return value;
    }
    protected override int GetKeyImpl(Type type)
    {
        // Array.IndexOf gives -1 for a type that is not in knownTypes.
        return Array.IndexOf(knownTypes, type);
    }
}
