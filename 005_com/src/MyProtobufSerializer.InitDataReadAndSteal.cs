/*
 * Turns protobuf wire data into objects of three message types and back, using the ProtoBuf reader
 * and writer directly. Each Read loops over field headers and switches on the field number. It
 * creates the target object when it first needs it, decodes nested messages with the Read overload
 * for their type inside a sub-item bracket, skips unknown fields, and never returns null. Each
 * Write checks the exact runtime type, then writes fields in ascending tag order and leaves out
 * some zero-valued fields. Nested calls pick their overload by the static type of the first
 * argument, so a null argument is cast to the wanted message type.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;
using com.weldanix.corgi.protocol;
using Object = System.Object;

public sealed partial class MyProtobufSerializer : TypeModel
{
    #region P 2 G Serializers for com.weldanix.corgi.protocol.QueryInitDataRes
    /// <summary>
    /// Fills a QueryInitDataRes from the reader, either merging into the instance passed in or
    /// building a new one when null is passed. Scalars are overwritten. Strings and the nested
    /// parameter object are replaced only by non-null results. Repeated fields add each decoded
    /// item to a list taken from the field. Fields missing from the stream keep their earlier
    /// value. Reading stops when ReadFieldHeader returns zero, which happens at the end of the
    /// stream or, when this is called nested, at the end of the enclosing sub-item.
    /// </summary>
    private static global::com.weldanix.corgi.protocol.QueryInitDataRes Read(global::com.weldanix.corgi.protocol.QueryInitDataRes instance, global::ProtoBuf.ProtoReader source)
    {
        // Holds the current field number. ReadFieldHeader also records the wire type on the
        // reader, and the packed-list cases check it.
        int num;
        // Example: a message carrying only field 2 with value 5 makes one pass with num 2, then
        // the zero ends the loop. Fields may arrive in any order and may repeat. A repeated scalar
        // field is simply overwritten, so its last occurrence wins.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            // Each case number is the field's tag in the wire schema. A case body has to read the
            // same wire type the sender used for that tag, or every later read goes out of step.
            switch (num)
            {
                case 1:
                {
                    // The cast to object makes this a reference comparison, so any == operator the
                    // message type defines is bypassed. The object is only created once a field
                    // arrives, and the same guard sits in every case because any field may come
                    // first.
                    if (((object) instance) == null)
                    {
                        var allocateInstance = new global::com.weldanix.corgi.protocol.QueryInitDataRes();
                        // NoteObject registers the new object with the reader before its fields
                        // are filled. The call sits next to every allocation, so the reader learns
                        // of the object whichever field causes its creation.
                        global::ProtoBuf.ProtoReader.NoteObject(allocateInstance, source);
                        instance = allocateInstance;
                    }

                    // Field 1 is a varint read as a signed 32-bit integer. A later field 1 in the
                    // same message replaces this value.
                    instance.callback = source.ReadInt32();
                    break;
                }
                case 2:
                {
                    if (((object) instance) == null)
                    {
                        var allocateInstance = new global::com.weldanix.corgi.protocol.QueryInitDataRes();
                        global::ProtoBuf.ProtoReader.NoteObject(allocateInstance, source);
                        instance = allocateInstance;
                    }

                    // Field 2 takes the same varint path as field 1.
                    instance.result = source.ReadInt32();
                    break;
                }
                case 3:
                {
                    if (((object) instance) == null)
                    {
                        var allocateInstance = new global::com.weldanix.corgi.protocol.QueryInitDataRes();
                        global::ProtoBuf.ProtoReader.NoteObject(allocateInstance, source);
                        instance = allocateInstance;
                    }
                    // Field 3 is a repeated nested message. Each element arrives as its own
                    // length-delimited record tagged 3, and each decoded element is added to the
                    // list taken here.
                    List<global::com.weldanix.corgi.protocol.MasterFollowerUnit> followers = instance.followers;
                    if (followers == null)
                    {
                        followers = new List<global::com.weldanix.corgi.protocol.MasterFollowerUnit>();
                    }

                    // The field number is kept so the do-while can consume consecutive records
                    // with the same tag without going back through the outer switch.
                    // TryReadFieldHeader consumes the next header only when it carries this
                    // number; otherwise it leaves the header for the outer loop.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        List<global::com.weldanix.corgi.protocol.MasterFollowerUnit> item = followers;
                        // StartSubItem reads the length prefix and limits the reader to that many
                        // bytes, so the nested Read stops at the element's end when its own
                        // ReadFieldHeader returns zero. Example: header, length 4, then four bytes
                        // of element fields; the inner loop sees zero after the fourth byte.
                        var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::com.weldanix.corgi.protocol.MasterFollowerUnit masterFollowerUnit =
                            Read((global::com.weldanix.corgi.protocol.MasterFollowerUnit) null, source);
                        // EndSubItem takes the token from the matching StartSubItem and restores
                        // the outer limit. It has to run before the next header is read, or that
                        // header would be read inside the finished element's bounds.
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                        // The element is added only after its bytes are fully consumed, so if
                        // reading an element throws, the earlier elements stay in the list and
                        // this one is not added.
                        item.Add(masterFollowerUnit);
                    } while (source.TryReadFieldHeader(fieldNumber));

                    break;
                }
                case 4:
                {
                    if (((object) instance) == null)
                    {
                        var allocateInstance = new global::com.weldanix.corgi.protocol.QueryInitDataRes();
                        global::ProtoBuf.ProtoReader.NoteObject(allocateInstance, source);
                        instance = allocateInstance;
                    }
                    // Field 4 uses the same record-per-element pattern as field 3, and each
                    // FollowerWorkInfo is decoded fresh by its own overload.
                    List<global::com.weldanix.corgi.protocol.FollowerWorkInfo> followerWorkInfos =
                        instance.followerWorkInfos;
                    if (followerWorkInfos == null)
                    {
                        followerWorkInfos =
                            new List<global::com.weldanix.corgi.protocol.FollowerWorkInfo>();
                    }

                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        // item is a second reference to the same list object as followerWorkInfos,
                        // so adding through it adds to that list.
                        List<global::com.weldanix.corgi.protocol.FollowerWorkInfo> item = followerWorkInfos;
                        var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::com.weldanix.corgi.protocol.FollowerWorkInfo followerWorkInfo =
                            Read((global::com.weldanix.corgi.protocol.FollowerWorkInfo) null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                        item.Add(followerWorkInfo);
                    } while (source.TryReadFieldHeader(fieldNumber));

                    break;
                }
                case 5:
                {
                    if (((object) instance) == null)
                    {
                        var allocateInstance = new global::com.weldanix.corgi.protocol.QueryInitDataRes();
                        global::ProtoBuf.ProtoReader.NoteObject(allocateInstance, source);
                        instance = allocateInstance;
                    }
                    // Field 5 collects CombatMessage elements the same way, and elements keep the
                    // order in which they appear on the wire.
                    List<global::com.weldanix.corgi.protocol.CombatMessage> combatMessages = instance.combatMessages;
                    if (combatMessages == null)
                    {
                        combatMessages =
                            new List<global::com.weldanix.corgi.protocol.CombatMessage>();
                    }

                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        List<global::com.weldanix.corgi.protocol.CombatMessage> item = combatMessages;
                        var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::com.weldanix.corgi.protocol.CombatMessage combatMessage =
                            Read((global::com.weldanix.corgi.protocol.CombatMessage) null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                        item.Add(combatMessage);
                    } while (source.TryReadFieldHeader(fieldNumber));

                    break;
                }
                case 6:
                {
                    if (((object) instance) == null)
                    {
                        var allocateInstance = new global::com.weldanix.corgi.protocol.QueryInitDataRes();
                        global::ProtoBuf.ProtoReader.NoteObject(allocateInstance, source);
                        instance = allocateInstance;
                    }
                    // Fields 6, 8 and 9 all hold Quest elements and share one Quest overload, but
                    // each fills a different list, so the field number alone decides which list a
                    // quest joins.
                    List<global::com.weldanix.corgi.protocol.Quest> storyQuests = instance.storyQuests;
                    if (storyQuests == null)
                    {
                        storyQuests = new List<global::com.weldanix.corgi.protocol.Quest>();
                    }

                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        List<global::com.weldanix.corgi.protocol.Quest> item = storyQuests;
                        var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::com.weldanix.corgi.protocol.Quest quest =
                            Read((global::com.weldanix.corgi.protocol.Quest) null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                        item.Add(quest);
                    } while (source.TryReadFieldHeader(fieldNumber));

                    break;
                }
                case 7:
                {
                    if (((object) instance) == null)
                    {
                        var allocateInstance = new global::com.weldanix.corgi.protocol.QueryInitDataRes();
                        global::ProtoBuf.ProtoReader.NoteObject(allocateInstance, source);
                        instance = allocateInstance;
                    }
                    // Field 7 is a repeated int32 that may arrive packed or unpacked, and both
                    // encodings are accepted for the same field.
                    List<int> intList = instance.finishedStoryQuests;
                    if (intList == null)
                    {
                        intList = new List<int>();
                    }

                    // A wire type other than String means unpacked, where every value has its own
                    // header. Example for values 3 and 5 on field 7: header byte 0x38, 3, header
                    // byte 0x38, 5. The first value is read here, TryReadFieldHeader matches the
                    // second header, and two values are added.
                    if (source.WireType != ProtoBuf.WireType.String)
                    {
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            intList.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        // Packed form is one header with the String wire type, a length, then bare
                        // varints. For 3 and 5 that is header byte 0x3A, length 2, then 3 and 5.
                        // The sub-item bounds the loop to those two bytes.
                        var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // HasSubValue reports whether bytes remain inside the current sub-item, so
                        // an empty packed block of length 0 adds nothing and ends at once.
                        while (global::ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                            intList.Add(source.ReadInt32());
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    }

                    break;
                }
                case 8:
                {
                    if (((object) instance) == null)
                    {
                        var allocateInstance = new global::com.weldanix.corgi.protocol.QueryInitDataRes();
                        global::ProtoBuf.ProtoReader.NoteObject(allocateInstance, source);
                        instance = allocateInstance;
                    }
                    // Field 8 reuses the Quest element path of field 6 but fills jobQuests.
                    List<global::com.weldanix.corgi.protocol.Quest> jobQuests = instance.jobQuests;
                    if (jobQuests == null)
                    {
                        jobQuests = new List<global::com.weldanix.corgi.protocol.Quest>();
                    }

                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        List<global::com.weldanix.corgi.protocol.Quest> item = jobQuests;
                        var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::com.weldanix.corgi.protocol.Quest quest =
                            Read((global::com.weldanix.corgi.protocol.Quest) null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                        item.Add(quest);
                    } while (source.TryReadFieldHeader(fieldNumber));

                    break;
                }
                case 9:
                {
                    if (((object) instance) == null)
                    {
                        var allocateInstance = new global::com.weldanix.corgi.protocol.QueryInitDataRes();
                        global::ProtoBuf.ProtoReader.NoteObject(allocateInstance, source);
                        instance = allocateInstance;
                    }
                    // Field 9 is the third Quest list, helpQuests. A Quest decoded here is a
                    // separate object from any quest with the same contents in fields 6 or 8.
                    List<global::com.weldanix.corgi.protocol.Quest> helpQuests = instance.helpQuests;
                    if (helpQuests == null)
                    {
                        helpQuests = new List<global::com.weldanix.corgi.protocol.Quest>();
                    }

                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        List<global::com.weldanix.corgi.protocol.Quest> item = helpQuests;
                        var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::com.weldanix.corgi.protocol.Quest quest =
                            Read((global::com.weldanix.corgi.protocol.Quest) null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                        item.Add(quest);
                    } while (source.TryReadFieldHeader(fieldNumber));

                    break;
                }
                case 10:
                {
                    if (((object) instance) == null)
                    {
                        var allocateInstance = new global::com.weldanix.corgi.protocol.QueryInitDataRes();
                        global::ProtoBuf.ProtoReader.NoteObject(allocateInstance, source);
                        instance = allocateInstance;
                    }
                    // Field 10 accepts the same packed and unpacked int32 encodings as field 7.
                    List<int> intList = instance.finishedHelpQuests;
                    if (intList == null)
                    {
                        intList = new List<int>();
                    }

                    if (source.WireType != ProtoBuf.WireType.String)
                    {
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            intList.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        // Packed branch for field 10: an empty block leaves the list unchanged,
                        // and EndSubItem then returns the reader to the outer message.
                        var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                            intList.Add(source.ReadInt32());
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    }

                    break;
                }
                case 11:
                {
                    if (((object) instance) == null)
                    {
                        var allocateInstance = new global::com.weldanix.corgi.protocol.QueryInitDataRes();
                        global::ProtoBuf.ProtoReader.NoteObject(allocateInstance, source);
                        instance = allocateInstance;
                    }
                    // Field 11 gathers Announcement elements one length-delimited record at a
                    // time.
                    List<global::com.weldanix.corgi.protocol.Announcement> announcements = instance.announcements;
                    if (announcements == null)
                    {
                        announcements =
                            new List<global::com.weldanix.corgi.protocol.Announcement>();
                    }

                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        List<global::com.weldanix.corgi.protocol.Announcement> item = announcements;
                        var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::com.weldanix.corgi.protocol.Announcement announcement =
                            Read((global::com.weldanix.corgi.protocol.Announcement) null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                        item.Add(announcement);
                    } while (source.TryReadFieldHeader(fieldNumber));

                    break;
                }
                case 12:
                {
                    if (((object) instance) == null)
                    {
                        var allocateInstance = new global::com.weldanix.corgi.protocol.QueryInitDataRes();
                        global::ProtoBuf.ProtoReader.NoteObject(allocateInstance, source);
                        instance = allocateInstance;
                    }

                    // Field 12 is a plain varint scalar like fields 1 and 2.
                    instance.announcementPopupTimes = source.ReadInt32();
                    break;
                }
                case 13:
                {
                    if (((object) instance) == null)
                    {
                        var allocateInstance = new global::com.weldanix.corgi.protocol.QueryInitDataRes();
                        global::ProtoBuf.ProtoReader.NoteObject(allocateInstance, source);
                        instance = allocateInstance;
                    }
                    // Field 13 gathers AvatarStatistics elements. The local name ending in 1 only
                    // keeps the element apart from the list variable.
                    List<global::com.weldanix.corgi.protocol.AvatarStatistics> avatarStatistics =
                        instance.avatarStatistics;
                    if (avatarStatistics == null)
                    {
                        avatarStatistics =
                            new List<global::com.weldanix.corgi.protocol.AvatarStatistics>();
                    }

                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        List<global::com.weldanix.corgi.protocol.AvatarStatistics> item = avatarStatistics;
                        var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::com.weldanix.corgi.protocol.AvatarStatistics avatarStatistics1 =
                            Read((global::com.weldanix.corgi.protocol.AvatarStatistics) null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                        item.Add(avatarStatistics1);
                    } while (source.TryReadFieldHeader(fieldNumber));

                    break;
                }
                case 14:
                {
                    if (((object) instance) == null)
                    {
                        var allocateInstance = new global::com.weldanix.corgi.protocol.QueryInitDataRes();
                        global::ProtoBuf.ProtoReader.NoteObject(allocateInstance, source);
                        instance = allocateInstance;
                    }
                    // Field 14 gathers WeaponCategory elements with the same per-record sub-item
                    // bracketing.
                    List<global::com.weldanix.corgi.protocol.WeaponCategory> weaponCategories =
                        instance.weaponCategories;
                    if (weaponCategories == null)
                    {
                        weaponCategories =
                            new List<global::com.weldanix.corgi.protocol.WeaponCategory>();
                    }

                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        List<global::com.weldanix.corgi.protocol.WeaponCategory> item = weaponCategories;
                        var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::com.weldanix.corgi.protocol.WeaponCategory weaponCategory =
                            Read((global::com.weldanix.corgi.protocol.WeaponCategory) null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                        item.Add(weaponCategory);
                    } while (source.TryReadFieldHeader(fieldNumber));

                    break;
                }
                case 15:
                {
                    if (((object) instance) == null)
                    {
                        var allocateInstance = new global::com.weldanix.corgi.protocol.QueryInitDataRes();
                        global::ProtoBuf.ProtoReader.NoteObject(allocateInstance, source);
                        instance = allocateInstance;
                    }

                    // The string is assigned only when ReadString returns non-null. Otherwise
                    // downloadURL keeps its earlier value instead of becoming null.
                    string str = source.ReadString();
                    if (str != null)
                        instance.downloadURL = str;
                    break;
                }
                case 16:
                {
                    if (((object) instance) == null)
                    {
                        var allocateInstance = new global::com.weldanix.corgi.protocol.QueryInitDataRes();
                        global::ProtoBuf.ProtoReader.NoteObject(allocateInstance, source);
                        instance = allocateInstance;
                    }

                    // Field 16 is a single nested message. Unlike the list fields, the existing
                    // serverControlParameters object is passed to its Read overload, so that
                    // overload receives it as the instance to fill rather than null.
                    global::com.weldanix.corgi.protocol.ServerControlParameters original =
                        instance.serverControlParameters;
                    var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    global::com.weldanix.corgi.protocol.ServerControlParameters controlParameters =
                        Read(original, source);
                    global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    // Only a non-null result is stored, so this case never clears the field.
                    if (controlParameters != null)
                        instance.serverControlParameters = controlParameters;
                    break;
                }
                case 17:
                {
                    if (((object) instance) == null)
                    {
                        var allocateInstance = new global::com.weldanix.corgi.protocol.QueryInitDataRes();
                        global::ProtoBuf.ProtoReader.NoteObject(allocateInstance, source);
                        instance = allocateInstance;
                    }
                    // Field 17 gathers Dungeon elements, each built fresh.
                    List<global::com.weldanix.corgi.protocol.Dungeon> dungeons = instance.dungeons;
                    if (dungeons == null)
                    {
                        dungeons = new List<global::com.weldanix.corgi.protocol.Dungeon>();
                    }

                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        List<global::com.weldanix.corgi.protocol.Dungeon> item = dungeons;
                        var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::com.weldanix.corgi.protocol.Dungeon dungeon =
                            Read((global::com.weldanix.corgi.protocol.Dungeon) null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                        item.Add(dungeon);
                    } while (source.TryReadFieldHeader(fieldNumber));

                    break;
                }
                case 18:
                {
                    if (((object) instance) == null)
                    {
                        var allocateInstance = new global::com.weldanix.corgi.protocol.QueryInitDataRes();
                        global::ProtoBuf.ProtoReader.NoteObject(allocateInstance, source);
                        instance = allocateInstance;
                    }
                    // Field 18 holds SocialUnit elements in dungeonMaster, which is a list
                    // although the name looks singular.
                    List<global::com.weldanix.corgi.protocol.SocialUnit> dungeonMaster = instance.dungeonMaster;
                    if (dungeonMaster == null)
                    {
                        dungeonMaster =
                            new List<global::com.weldanix.corgi.protocol.SocialUnit>();
                    }

                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        List<global::com.weldanix.corgi.protocol.SocialUnit> item = dungeonMaster;
                        var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::com.weldanix.corgi.protocol.SocialUnit socialUnit =
                            Read((global::com.weldanix.corgi.protocol.SocialUnit) null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                        item.Add(socialUnit);
                    } while (source.TryReadFieldHeader(fieldNumber));

                    break;
                }
                case 19:
                {
                    if (((object) instance) == null)
                    {
                        var allocateInstance = new global::com.weldanix.corgi.protocol.QueryInitDataRes();
                        global::ProtoBuf.ProtoReader.NoteObject(allocateInstance, source);
                        instance = allocateInstance;
                    }
                    // Field 19 gathers ChatMessage elements. As with the other lists, separate
                    // runs of tag 19 in the stream are each handled by this case in turn.
                    List<global::com.weldanix.corgi.protocol.ChatMessage> chatMessage = instance.chatMessage;
                    if (chatMessage == null)
                    {
                        chatMessage =
                            new List<global::com.weldanix.corgi.protocol.ChatMessage>();
                    }

                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        List<global::com.weldanix.corgi.protocol.ChatMessage> item = chatMessage;
                        var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::com.weldanix.corgi.protocol.ChatMessage chatMessage1 =
                            Read((global::com.weldanix.corgi.protocol.ChatMessage) null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                        item.Add(chatMessage1);
                    } while (source.TryReadFieldHeader(fieldNumber));

                    break;
                }
                case 20:
                {
                    if (((object) instance) == null)
                    {
                        var allocateInstance = new global::com.weldanix.corgi.protocol.QueryInitDataRes();
                        global::ProtoBuf.ProtoReader.NoteObject(allocateInstance, source);
                        instance = allocateInstance;
                    }

                    // Fields 20 to 23 are independent varint scalars, each overwritten by its last
                    // occurrence.
                    instance.worldChatRemainingFreeTimes = source.ReadInt32();
                    break;
                }
                case 21:
                {
                    if (((object) instance) == null)
                    {
                        var allocateInstance = new global::com.weldanix.corgi.protocol.QueryInitDataRes();
                        global::ProtoBuf.ProtoReader.NoteObject(allocateInstance, source);
                        instance = allocateInstance;
                    }

                    instance.worldChatRemainingPaidTimes = source.ReadInt32();
                    break;
                }
                case 22:
                {
                    if (((object) instance) == null)
                    {
                        var allocateInstance = new global::com.weldanix.corgi.protocol.QueryInitDataRes();
                        global::ProtoBuf.ProtoReader.NoteObject(allocateInstance, source);
                        instance = allocateInstance;
                    }

                    // avatarID is read as a signed 32-bit value like the other scalars, and no
                    // range check is applied here.
                    instance.avatarID = source.ReadInt32();
                    break;
                }
                case 23:
                {
                    if (((object) instance) == null)
                    {
                        var allocateInstance = new global::com.weldanix.corgi.protocol.QueryInitDataRes();
                        global::ProtoBuf.ProtoReader.NoteObject(allocateInstance, source);
                        instance = allocateInstance;
                    }

                    instance.remainingFreeRefreshSkillTimes = source.ReadInt32();
                    break;
                }
                case 24:
                {
                    if (((object) instance) == null)
                    {
                        var allocateInstance = new global::com.weldanix.corgi.protocol.QueryInitDataRes();
                        global::ProtoBuf.ProtoReader.NoteObject(allocateInstance, source);
                        instance = allocateInstance;
                    }
                    // Field 24 gathers ExchangeSetting elements.
                    List<global::com.weldanix.corgi.protocol.ExchangeSetting> exchangeSetting = instance.exchangeSetting;
                    if (exchangeSetting == null)
                    {
                        exchangeSetting =
                            new List<global::com.weldanix.corgi.protocol.ExchangeSetting>();
                    }

                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        List<global::com.weldanix.corgi.protocol.ExchangeSetting> item = exchangeSetting;
                        var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::com.weldanix.corgi.protocol.ExchangeSetting exchangeSetting1 =
                            Read((global::com.weldanix.corgi.protocol.ExchangeSetting) null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                        item.Add(exchangeSetting1);
                    } while (source.TryReadFieldHeader(fieldNumber));

                    break;
                }
                case 25:
                {
                    if (((object) instance) == null)
                    {
                        var allocateInstance = new global::com.weldanix.corgi.protocol.QueryInitDataRes();
                        global::ProtoBuf.ProtoReader.NoteObject(allocateInstance, source);
                        instance = allocateInstance;
                    }
                    // Field 25 gathers BonusSetting elements into the field spelled bounsSetting.
                    // The tag number, not the field name, ties it to the wire data.
                    List<global::com.weldanix.corgi.protocol.BonusSetting> bounsSetting = instance.bounsSetting;
                    if (bounsSetting == null)
                    {
                        bounsSetting =
                            new List<global::com.weldanix.corgi.protocol.BonusSetting>();
                    }

                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        List<global::com.weldanix.corgi.protocol.BonusSetting> item = bounsSetting;
                        var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::com.weldanix.corgi.protocol.BonusSetting bonusSetting =
                            Read((global::com.weldanix.corgi.protocol.BonusSetting) null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                        item.Add(bonusSetting);
                    } while (source.TryReadFieldHeader(fieldNumber));

                    break;
                }
                case 26:
                {
                    if (((object) instance) == null)
                    {
                        var allocateInstance = new global::com.weldanix.corgi.protocol.QueryInitDataRes();
                        global::ProtoBuf.ProtoReader.NoteObject(allocateInstance, source);
                        instance = allocateInstance;
                    }

                    // Fields 26 to 28 are int32 varints. The start and end times are stored as
                    // read, with no check that the start comes before the end.
                    instance.currentTournamentID = source.ReadInt32();
                    break;
                }
                case 27:
                {
                    if (((object) instance) == null)
                    {
                        var allocateInstance = new global::com.weldanix.corgi.protocol.QueryInitDataRes();
                        global::ProtoBuf.ProtoReader.NoteObject(allocateInstance, source);
                        instance = allocateInstance;
                    }

                    // A negative value on the wire takes ten varint bytes but still decodes to a
                    // 32-bit value here.
                    instance.tournamentStartTime = source.ReadInt32();
                    break;
                }
                case 28:
                {
                    if (((object) instance) == null)
                    {
                        var allocateInstance = new global::com.weldanix.corgi.protocol.QueryInitDataRes();
                        global::ProtoBuf.ProtoReader.NoteObject(allocateInstance, source);
                        instance = allocateInstance;
                    }

                    instance.tournamentEndTime = source.ReadInt32();
                    break;
                }
                case 29:
                {
                    if (((object) instance) == null)
                    {
                        var allocateInstance = new global::com.weldanix.corgi.protocol.QueryInitDataRes();
                        global::ProtoBuf.ProtoReader.NoteObject(allocateInstance, source);
                        instance = allocateInstance;
                    }
                    // Field 29 is the third repeated int32 field and accepts both packed and
                    // unpacked input, like fields 7 and 10.
                    List<int> intList = instance.tournamentID;
                    if (intList == null)
                    {
                        intList = new List<int>();
                    }

                    if (source.WireType != ProtoBuf.WireType.String)
                    {
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            intList.Add(source.ReadInt32());
                        } while (source.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        // Packed branch for field 29: values are added until the length-prefixed
                        // block is used up.
                        var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        while (global::ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                            intList.Add(source.ReadInt32());
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                    }

                    break;
                }
                case 30:
                {
                    if (((object) instance) == null)
                    {
                        var allocateInstance = new global::com.weldanix.corgi.protocol.QueryInitDataRes();
                        global::ProtoBuf.ProtoReader.NoteObject(allocateInstance, source);
                        instance = allocateInstance;
                    }
                    // Fields 30 to 32 all hold DefaultMessage elements and share one overload. The
                    // tag alone sends each element to statusMessage, guildMessage or guildEvent.
                    List<global::com.weldanix.corgi.protocol.DefaultMessage> statusMessage = instance.statusMessage;
                    if (statusMessage == null)
                    {
                        statusMessage =
                            new List<global::com.weldanix.corgi.protocol.DefaultMessage>();
                    }

                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        List<global::com.weldanix.corgi.protocol.DefaultMessage> item = statusMessage;
                        var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::com.weldanix.corgi.protocol.DefaultMessage defaultMessage =
                            Read((global::com.weldanix.corgi.protocol.DefaultMessage) null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                        item.Add(defaultMessage);
                    } while (source.TryReadFieldHeader(fieldNumber));

                    break;
                }
                case 31:
                {
                    if (((object) instance) == null)
                    {
                        var allocateInstance = new global::com.weldanix.corgi.protocol.QueryInitDataRes();
                        global::ProtoBuf.ProtoReader.NoteObject(allocateInstance, source);
                        instance = allocateInstance;
                    }
                    // Field 31 fills guildMessage with separately decoded DefaultMessage objects.
                    List<global::com.weldanix.corgi.protocol.DefaultMessage> guildMessage = instance.guildMessage;
                    if (guildMessage == null)
                    {
                        guildMessage =
                            new List<global::com.weldanix.corgi.protocol.DefaultMessage>();
                    }

                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        List<global::com.weldanix.corgi.protocol.DefaultMessage> item = guildMessage;
                        var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::com.weldanix.corgi.protocol.DefaultMessage defaultMessage =
                            Read((global::com.weldanix.corgi.protocol.DefaultMessage) null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                        item.Add(defaultMessage);
                    } while (source.TryReadFieldHeader(fieldNumber));

                    break;
                }
                case 32:
                {
                    if (((object) instance) == null)
                    {
                        var allocateInstance = new global::com.weldanix.corgi.protocol.QueryInitDataRes();
                        global::ProtoBuf.ProtoReader.NoteObject(allocateInstance, source);
                        instance = allocateInstance;
                    }
                    // Field 32 fills guildEvent, and it is the highest tag this method handles.
                    List<global::com.weldanix.corgi.protocol.DefaultMessage> guildEvent = instance.guildEvent;
                    if (guildEvent == null)
                    {
                        guildEvent =
                            new List<global::com.weldanix.corgi.protocol.DefaultMessage>();
                    }

                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        List<global::com.weldanix.corgi.protocol.DefaultMessage> item = guildEvent;
                        var subItemToken = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        global::com.weldanix.corgi.protocol.DefaultMessage defaultMessage =
                            Read((global::com.weldanix.corgi.protocol.DefaultMessage) null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(subItemToken, source);
                        item.Add(defaultMessage);
                    } while (source.TryReadFieldHeader(fieldNumber));

                    break;
                }
                // Any other field number is skipped according to its wire type, so unknown data
                // neither fails the read nor shifts later fields. The instance is still created
                // first, so such a message yields an object.
                default:
                {
                    if (((object) instance) == null)
                    {
                        var allocateInstance = new global::com.weldanix.corgi.protocol.QueryInitDataRes();
                        global::ProtoBuf.ProtoReader.NoteObject(allocateInstance, source);
                        instance = allocateInstance;
                    }

                    // SkipField uses the wire type from the last header to decide how many bytes
                    // to pass over, for example a varint up to its final byte, or a
                    // length-delimited field by its length.
                    source.SkipField();
                    break;
                }
            }
        }

        // Reached with null when no field was read at all, for example a zero-length input or an
        // empty nested record. A default instance is created here so callers always get an object
        // back.
        if (((object) instance) == null)
        {
            var allocateInstance = new global::com.weldanix.corgi.protocol.QueryInitDataRes();
            global::ProtoBuf.ProtoReader.NoteObject(allocateInstance, source);
            instance = allocateInstance;
        }

        // Returns the same reference that was passed in when it was non-null, so a caller merging
        // into an existing object gets that object back.
        return instance;
    }
    #endregion
    
	#region P 2 G Serializers for com.weldanix.corgi.protocol.StealFollowerWorkIncomeReq
	/// <summary>
	/// Writes a StealFollowerWorkIncomeReq as three varint fields in tag order 1, 2, 3. The
	/// instance must be non-null, because GetType on a null reference throws before anything is
	/// written.
	/// </summary>
	private static void Write(global::com.weldanix.corgi.protocol.StealFollowerWorkIncomeReq instance, global::ProtoBuf.ProtoWriter dest)
	{
		// Only the exact type is accepted. For a subclass, ThrowUnexpectedSubtype raises an error,
		// because this method writes only the fields declared here.
		if (((object) instance).GetType() != typeof (global::com.weldanix.corgi.protocol.StealFollowerWorkIncomeReq))
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::com.weldanix.corgi.protocol.StealFollowerWorkIncomeReq), ((object) instance).GetType());
		// callback is left out when it is zero, which a reader sees as an absent field 1 and
		// leaves at its default. Example: callback 7 writes header byte 0x08 and then 0x07, while
		// callback 0 writes no bytes for field 1.
		int callback = instance.callback;
		if (callback != 0)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			global::ProtoBuf.ProtoWriter.WriteInt32(callback, dest);
		}

		// accountID and workID are written even when they are zero, so both fields always appear
		// in the output. A zero accountID takes two bytes: header 0x10 and value 0x00.
		int accountID = instance.accountID;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(accountID, dest);
		// workID goes last with tag 3. The Read below accepts the three fields in any order.
		int workID = instance.workID;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
		global::ProtoBuf.ProtoWriter.WriteInt32(workID, dest);
	}

	/// <summary>
	/// Reads the same three tags as the Write above. Any other tag is skipped, and an instance is
	/// returned even for empty input.
	/// </summary>
	private static global::com.weldanix.corgi.protocol.StealFollowerWorkIncomeReq Read(global::com.weldanix.corgi.protocol.StealFollowerWorkIncomeReq instance, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                {
                    // Here the null test uses the type's own == operator rather than a reference
                    // cast. The result is the same unless that type defines its own ==.
                    if (instance == null)
                    {
                        var allocateInstance = new global::com.weldanix.corgi.protocol.StealFollowerWorkIncomeReq();
                        global::ProtoBuf.ProtoReader.NoteObject(allocateInstance, source);
                        instance = allocateInstance;
                    }

                    // A missing field 1 leaves callback at its earlier value, which matches the
                    // writer leaving out a zero callback.
                    instance.callback = source.ReadInt32();
                    break;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        var allocateInstance = new global::com.weldanix.corgi.protocol.StealFollowerWorkIncomeReq();
                        global::ProtoBuf.ProtoReader.NoteObject(allocateInstance, source);
                        instance = allocateInstance;
                    }

                    // accountID is overwritten by each occurrence of field 2.
                    instance.accountID = source.ReadInt32();
                    break;
                }
                case 3:
                {
                    if (instance == null)
                    {
                        var allocateInstance = new global::com.weldanix.corgi.protocol.StealFollowerWorkIncomeReq();
                        global::ProtoBuf.ProtoReader.NoteObject(allocateInstance, source);
                        instance = allocateInstance;
                    }

                    instance.workID = source.ReadInt32();
                    break;
                }
                default:
                {
                    if (instance == null)
                    {
                        var allocateInstance = new global::com.weldanix.corgi.protocol.StealFollowerWorkIncomeReq();
                        global::ProtoBuf.ProtoReader.NoteObject(allocateInstance, source);
                        instance = allocateInstance;
                    }
                    // Unknown tags are passed over, so input carrying extra fields can still be
                    // read.
                    source.SkipField();
                    break;
                }
            }
        }

        // Gives a non-null result when the stream carried no fields.
        if (instance == null)
        {
            var allocateInstance = new global::com.weldanix.corgi.protocol.StealFollowerWorkIncomeReq();
            global::ProtoBuf.ProtoReader.NoteObject(allocateInstance, source);
            instance = allocateInstance;
        }
        return instance;
    }
    #endregion

    #region P 2 G Serializers for com.weldanix.corgi.protocol.StealFollowerWorkIncomeRes
    /// <summary>
    /// Writes a StealFollowerWorkIncomeRes. Its tag layout differs from the request: result is on
    /// tag 1 and callback is on tag 3.
    /// </summary>
    private static void Write(global::com.weldanix.corgi.protocol.StealFollowerWorkIncomeRes instance, global::ProtoBuf.ProtoWriter dest)
    {
        // Same exact-type guard as the request writer, with the same need for a non-null instance.
        if (((object) instance).GetType() != typeof(global::com.weldanix.corgi.protocol.StealFollowerWorkIncomeRes))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::com.weldanix.corgi.protocol.StealFollowerWorkIncomeRes), ((object) instance).GetType());
        // result is written on tag 1 every time, including when it is zero.
        int result = instance.result;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        global::ProtoBuf.ProtoWriter.WriteInt32(result, dest);
        // income is left out when it is zero, and a reader then keeps its own default for field 2.
        int income = instance.income;
        if (income != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(income, dest);
        }

        // callback uses tag 3 here, not tag 1 as in the request, and is likewise left out when
        // zero.
        int callback = instance.callback;
        if (callback != 0)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            global::ProtoBuf.ProtoWriter.WriteInt32(callback, dest);
        }

        // The nested followerWorkInfo is the last field, so returning early when it is null skips
        // nothing else. A null simply means no tag 4 appears in the output.
        global::com.weldanix.corgi.protocol.FollowerWorkInfo followerWorkInfo = instance.followerWorkInfo;
        if (followerWorkInfo == null)
            return;
        // Tag 4 uses the String wire type, which means a length prefix followed by the nested
        // message's own fields.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
        // StartSubItem is given the object being nested, and EndSubItem completes the length
        // prefix once the nested bytes are known. The token ties the two calls together, so they
        // must stay paired.
        var token = global::ProtoBuf.ProtoWriter.StartSubItem((object)followerWorkInfo, dest);
        // Calls the FollowerWorkInfo Write overload, chosen by the static type of the argument,
        // which writes that object's fields between the two sub-item calls.
        Write(followerWorkInfo, dest);
        global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
    }
    #endregion
}
