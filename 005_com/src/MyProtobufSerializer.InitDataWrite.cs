/*
 * Encodes a QueryInitDataRes as protocol buffer wire data through protobuf-net's ProtoWriter, one
 * field at a time in ascending field-number order from 1 to 32. Scalar int fields are written as
 * varints only when nonzero, and the single string field only when it is non-null and non-empty.
 * Each nested message, whether single or a list element, follows the same sequence: a
 * length-delimited header, then StartSubItem, then the Write overload chosen by the element's
 * static type, then EndSubItem. Repeated int fields are written unpacked, with one header per
 * element. Null lists are skipped entirely.
 */
using System;
    using System.Collections.Generic;
    using ProtoBuf;
    using ProtoBuf.Meta;
    
public sealed partial class MyProtobufSerializer : TypeModel
{
    /// <summary>
    /// Writes only the body of the message; any enclosing field header and length prefix belong to
    /// the caller. The message must not be null, because the first statement calls GetType on it.
    /// The fields are emitted straight from the object's current values. Nothing is buffered apart
    /// from what StartSubItem and EndSubItem handle for nested lengths.
    /// </summary>
    private static void Write(com.weldanix.corgi.protocol.QueryInitDataRes message, ProtoWriter writer){
        
        // The comparison is for an exact type match, not an assignable one, so a derived instance
        // is rejected. Such an instance would carry fields this method does not know about.
        // ThrowUnexpectedSubtype throws, so control never reaches the field writes in that case.
        if (message.GetType() != typeof(com.weldanix.corgi.protocol.QueryInitDataRes))
        {
            TypeModel.ThrowUnexpectedSubtype(typeof(com.weldanix.corgi.protocol.QueryInitDataRes), message.GetType());
        }

        // A zero value is omitted because a reader that finds the field absent defaults it to 0,
        // so the value still round-trips. For example, callback = 5 yields tag byte 0x08 ((1 << 3)
        // | 0) followed by 0x05. A negative value would be written as a ten-byte varint, as
        // protobuf int32 encoding requires.
        int callback = message.callback;
        if (callback != 0)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(callback, writer);
        }

        int result = message.result;
        if (result != 0)
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(result, writer);
        }

        // A null list and an empty list both produce no bytes for field 3. A reader therefore
        // cannot tell them apart.
        List<com.weldanix.corgi.protocol.MasterFollowerUnit> followers = message.followers;
        List<com.weldanix.corgi.protocol.MasterFollowerUnit> list = followers;
        if (followers != null)
        {
            // The explicit enumerator with try/finally behaves like a foreach over the List. If
            // the list is modified while it is being written, MoveNext throws
            // InvalidOperationException. The finally block still runs in that case.
            List<com.weldanix.corgi.protocol.MasterFollowerUnit>.Enumerator enumerator = list.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    com.weldanix.corgi.protocol.MasterFollowerUnit current = enumerator.Current;
                    // WireType.String marks the field as length-delimited, which is used for
                    // nested messages and not only text. For field 3 the tag byte is (3 << 3) | 2
                    // = 0x1A. The header is repeated for every element, which is how a repeated
                    // message field is encoded.
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    // StartSubItem and EndSubItem must be paired with the same token, and the
                    // nested content must be written between them. The length prefix for the
                    // element is only completed at EndSubItem. Skipping the end call, or
                    // interleaving two sub-items, would leave the outer length wrong.
                    SubItemToken token = ProtoWriter.StartSubItem(current, writer);
                    // This call recurses into the overload for MasterFollowerUnit. The same
                    // overloading pattern resolves every nested Write call in this method by the
                    // element's declared type.
                    Write(current, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            finally
            {
                enumerator.Dispose();
            }
        }

        // Field 4 follows the same pattern as field 3: one length-delimited entry per
        // FollowerWorkInfo, and nothing at all when the list is null.
        List<com.weldanix.corgi.protocol.FollowerWorkInfo> followerWorkInfos = message.followerWorkInfos;
        if (followerWorkInfos != null)
        {
            List<com.weldanix.corgi.protocol.FollowerWorkInfo> list2 = followerWorkInfos;
            List<com.weldanix.corgi.protocol.FollowerWorkInfo>.Enumerator enumerator2 = list2.GetEnumerator();
            try
            {
                while (enumerator2.MoveNext())
                {
                    com.weldanix.corgi.protocol.FollowerWorkInfo current2 = enumerator2.Current;
                    ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                    SubItemToken token2 = ProtoWriter.StartSubItem(current2, writer);
                    Write(current2, writer);
                    ProtoWriter.EndSubItem(token2, writer);
                }
            }
            finally
            {
                enumerator2.Dispose();
            }
        }

        // Field 5 holds CombatMessage entries, with the tag byte (5 << 3) | 2 = 0x2A repeated
        // before each one.
        List<com.weldanix.corgi.protocol.CombatMessage> combatMessages = message.combatMessages;
        if (combatMessages != null)
        {
            List<com.weldanix.corgi.protocol.CombatMessage> list3 = combatMessages;
            List<com.weldanix.corgi.protocol.CombatMessage>.Enumerator enumerator3 = list3.GetEnumerator();
            try
            {
                while (enumerator3.MoveNext())
                {
                    com.weldanix.corgi.protocol.CombatMessage current3 = enumerator3.Current;
                    ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                    SubItemToken token3 = ProtoWriter.StartSubItem(current3, writer);
                    Write(current3, writer);
                    ProtoWriter.EndSubItem(token3, writer);
                }
            }
            finally
            {
                enumerator3.Dispose();
            }
        }

        // Quest elements are written under three separate field numbers: 6 here, 8 for jobQuests,
        // and 9 for helpQuests. Only the field number tells a reader which list an element belongs
        // to, so these numbers must not be swapped.
        List<com.weldanix.corgi.protocol.Quest> storyQuests = message.storyQuests;
        if (storyQuests != null)
        {
            List<com.weldanix.corgi.protocol.Quest> list4 = storyQuests;
            List<com.weldanix.corgi.protocol.Quest>.Enumerator enumerator4 = list4.GetEnumerator();
            try
            {
                while (enumerator4.MoveNext())
                {
                    com.weldanix.corgi.protocol.Quest current4 = enumerator4.Current;
                    ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                    SubItemToken token4 = ProtoWriter.StartSubItem(current4, writer);
                    Write(current4, writer);
                    ProtoWriter.EndSubItem(token4, writer);
                }
            }
            finally
            {
                enumerator4.Dispose();
            }
        }

        // Repeated ints are written unpacked, with a varint header before every element. Unlike
        // the scalar int fields, zero elements are still written. For example, [3, 0] becomes 0x38
        // 0x03 0x38 0x00, using tag (7 << 3) | 0 = 0x38.
        List<int> finishedStoryQuests = message.finishedStoryQuests;
        if (finishedStoryQuests != null)
        {
            List<int> list5 = finishedStoryQuests;
            List<int>.Enumerator enumerator5 = list5.GetEnumerator();
            try
            {
                while (enumerator5.MoveNext())
                {
                    int current5 = enumerator5.Current;
                    ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(current5, writer);
                }
            }
            finally
            {
                enumerator5.Dispose();
            }
        }

        // Field 8 uses the same Quest overload as field 6. Only the header number distinguishes
        // the two lists on the wire.
        List<com.weldanix.corgi.protocol.Quest> jobQuests = message.jobQuests;
        if (jobQuests != null)
        {
            List<com.weldanix.corgi.protocol.Quest> list6 = jobQuests;
            List<com.weldanix.corgi.protocol.Quest>.Enumerator enumerator6 = list6.GetEnumerator();
            try
            {
                while (enumerator6.MoveNext())
                {
                    com.weldanix.corgi.protocol.Quest current6 = enumerator6.Current;
                    ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                    SubItemToken token5 = ProtoWriter.StartSubItem(current6, writer);
                    Write(current6, writer);
                    ProtoWriter.EndSubItem(token5, writer);
                }
            }
            finally
            {
                enumerator6.Dispose();
            }
        }

        // Field 9 is the third Quest list, with tag byte (9 << 3) | 2 = 0x4A before each element.
        List<com.weldanix.corgi.protocol.Quest> helpQuests = message.helpQuests;
        if (helpQuests != null)
        {
            List<com.weldanix.corgi.protocol.Quest> list7 = helpQuests;
            List<com.weldanix.corgi.protocol.Quest>.Enumerator enumerator7 = list7.GetEnumerator();
            try
            {
                while (enumerator7.MoveNext())
                {
                    com.weldanix.corgi.protocol.Quest current7 = enumerator7.Current;
                    ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                    SubItemToken token6 = ProtoWriter.StartSubItem(current7, writer);
                    Write(current7, writer);
                    ProtoWriter.EndSubItem(token6, writer);
                }
            }
            finally
            {
                enumerator7.Dispose();
            }
        }

        // Field 10 is unpacked in the same way as field 7, with tag byte (10 << 3) | 0 = 0x50
        // before every int, zeros included.
        List<int> finishedHelpQuests = message.finishedHelpQuests;
        if (finishedHelpQuests != null)
        {
            List<int> list8 = finishedHelpQuests;
            List<int>.Enumerator enumerator8 = list8.GetEnumerator();
            try
            {
                while (enumerator8.MoveNext())
                {
                    int current8 = enumerator8.Current;
                    ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(current8, writer);
                }
            }
            finally
            {
                enumerator8.Dispose();
            }
        }

        // Field 11 writes each Announcement as a length-delimited sub-item, with tag byte (11 <<
        // 3) | 2 = 0x5A.
        List<com.weldanix.corgi.protocol.Announcement> announcements = message.announcements;
        if (announcements != null)
        {
            List<com.weldanix.corgi.protocol.Announcement> list9 = announcements;
            List<com.weldanix.corgi.protocol.Announcement>.Enumerator enumerator9 = list9.GetEnumerator();
            try
            {
                while (enumerator9.MoveNext())
                {
                    com.weldanix.corgi.protocol.Announcement current9 = enumerator9.Current;
                    ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
                    SubItemToken token7 = ProtoWriter.StartSubItem(current9, writer);
                    Write(current9, writer);
                    ProtoWriter.EndSubItem(token7, writer);
                }
            }
            finally
            {
                enumerator9.Dispose();
            }
        }

        // This is a scalar int, so it is written only when nonzero. The absent-means-zero
        // convention used by fields 1 and 2 also applies here.
        int announcementPopupTimes = message.announcementPopupTimes;
        if (announcementPopupTimes != 0)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
            ProtoWriter.WriteInt32(announcementPopupTimes, writer);
        }

        // Field 13 writes one AvatarStatistics sub-item per list element, in list order.
        List<com.weldanix.corgi.protocol.AvatarStatistics> avatarStatistics = message.avatarStatistics;
        if (avatarStatistics != null)
        {
            List<com.weldanix.corgi.protocol.AvatarStatistics> list10 = avatarStatistics;
            List<com.weldanix.corgi.protocol.AvatarStatistics>.Enumerator enumerator10 = list10.GetEnumerator();
            try
            {
                while (enumerator10.MoveNext())
                {
                    com.weldanix.corgi.protocol.AvatarStatistics current10 = enumerator10.Current;
                    ProtoWriter.WriteFieldHeader(13, WireType.String, writer);
                    SubItemToken token8 = ProtoWriter.StartSubItem(current10, writer);
                    Write(current10, writer);
                    ProtoWriter.EndSubItem(token8, writer);
                }
            }
            finally
            {
                enumerator10.Dispose();
            }
        }

        // Field 14 writes each WeaponCategory as a length-delimited sub-item, with tag byte (14 <<
        // 3) | 2 = 0x72.
        List<com.weldanix.corgi.protocol.WeaponCategory> weaponCategories = message.weaponCategories;
        if (weaponCategories != null)
        {
            List<com.weldanix.corgi.protocol.WeaponCategory> list11 = weaponCategories;
            List<com.weldanix.corgi.protocol.WeaponCategory>.Enumerator enumerator11 = list11.GetEnumerator();
            try
            {
                while (enumerator11.MoveNext())
                {
                    com.weldanix.corgi.protocol.WeaponCategory current11 = enumerator11.Current;
                    ProtoWriter.WriteFieldHeader(14, WireType.String, writer);
                    SubItemToken token9 = ProtoWriter.StartSubItem(current11, writer);
                    Write(current11, writer);
                    ProtoWriter.EndSubItem(token9, writer);
                }
            }
            finally
            {
                enumerator11.Dispose();
            }
        }

        // The string is omitted when it is null or equals "". A reader then sees it as absent
        // rather than empty. A nonempty value is written with tag byte (15 << 3) | 2 = 0x7A,
        // followed by its length-prefixed encoded bytes.
        string downloadURL = message.downloadURL;
        if (downloadURL != null && downloadURL != "")
        {
            ProtoWriter.WriteFieldHeader(15, WireType.String, writer);
            ProtoWriter.WriteString(downloadURL, writer);
        }

        // This is a single nested message, not a list, so it is written at most once. A null
        // reference leaves field 16 out entirely.
        com.weldanix.corgi.protocol.ServerControlParameters serverControlParameters = message.serverControlParameters;
        if (serverControlParameters != null)
        {
            // Field numbers from 16 upward need a two-byte tag varint. For example, (16 << 3) | 2
            // = 130 is encoded as 0x82 0x01.
            ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
            SubItemToken token10 = ProtoWriter.StartSubItem(serverControlParameters, writer);
            Write(serverControlParameters, writer);
            ProtoWriter.EndSubItem(token10, writer);
        }

        // Field 17 holds Dungeon elements, and each one carries the two-byte tag 0x8A 0x01 ((17 <<
        // 3) | 2 = 138).
        List<com.weldanix.corgi.protocol.Dungeon> dungeons = message.dungeons;
        if (dungeons != null)
        {
            List<com.weldanix.corgi.protocol.Dungeon> list12 = dungeons;
            List<com.weldanix.corgi.protocol.Dungeon>.Enumerator enumerator12 = list12.GetEnumerator();
            try
            {
                while (enumerator12.MoveNext())
                {
                    com.weldanix.corgi.protocol.Dungeon current12 = enumerator12.Current;
                    ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
                    SubItemToken token11 = ProtoWriter.StartSubItem(current12, writer);
                    Write(current12, writer);
                    ProtoWriter.EndSubItem(token11, writer);
                }
            }
            finally
            {
                enumerator12.Dispose();
            }
        }

        // The element type here is SocialUnit even though the field is named dungeonMaster. The
        // Write overload is selected by that type, not by the field name.
        List<com.weldanix.corgi.protocol.SocialUnit> dungeonMaster = message.dungeonMaster;
        if (dungeonMaster != null)
        {
            List<com.weldanix.corgi.protocol.SocialUnit> list13 = dungeonMaster;
            List<com.weldanix.corgi.protocol.SocialUnit>.Enumerator enumerator13 = list13.GetEnumerator();
            try
            {
                while (enumerator13.MoveNext())
                {
                    com.weldanix.corgi.protocol.SocialUnit current13 = enumerator13.Current;
                    ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
                    SubItemToken token12 = ProtoWriter.StartSubItem(current13, writer);
                    Write(current13, writer);
                    ProtoWriter.EndSubItem(token12, writer);
                }
            }
            finally
            {
                enumerator13.Dispose();
            }
        }

        // Field 19 writes each ChatMessage as its own length-delimited entry, preserving list
        // order.
        List<com.weldanix.corgi.protocol.ChatMessage> chatMessage = message.chatMessage;
        if (chatMessage != null)
        {
            List<com.weldanix.corgi.protocol.ChatMessage> list14 = chatMessage;
            List<com.weldanix.corgi.protocol.ChatMessage>.Enumerator enumerator14 = list14.GetEnumerator();
            try
            {
                while (enumerator14.MoveNext())
                {
                    com.weldanix.corgi.protocol.ChatMessage current14 = enumerator14.Current;
                    ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
                    SubItemToken token13 = ProtoWriter.StartSubItem(current14, writer);
                    Write(current14, writer);
                    ProtoWriter.EndSubItem(token13, writer);
                }
            }
            finally
            {
                enumerator14.Dispose();
            }
        }

        // Fields 20 through 23 are plain int scalars. Each one is skipped when zero and otherwise
        // written as a varint with a two-byte tag.
        int worldChatRemainingFreeTimes = message.worldChatRemainingFreeTimes;
        if (worldChatRemainingFreeTimes != 0)
        {
            ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
            ProtoWriter.WriteInt32(worldChatRemainingFreeTimes, writer);
        }

        // Field 21 follows the same rule as field 20: it is written only when nonzero.
        int worldChatRemainingPaidTimes = message.worldChatRemainingPaidTimes;
        if (worldChatRemainingPaidTimes != 0)
        {
            ProtoWriter.WriteFieldHeader(21, WireType.Variant, writer);
            ProtoWriter.WriteInt32(worldChatRemainingPaidTimes, writer);
        }

        // Field 22 is omitted when avatarID is 0. A reader therefore treats 0 and "not set" as the
        // same value.
        int avatarID = message.avatarID;
        if (avatarID != 0)
        {
            ProtoWriter.WriteFieldHeader(22, WireType.Variant, writer);
            ProtoWriter.WriteInt32(avatarID, writer);
        }

        // Field 23 is written only when nonzero, with tag (23 << 3) | 0 = 184, encoded as 0xB8
        // 0x01.
        int remainingFreeRefreshSkillTimes = message.remainingFreeRefreshSkillTimes;
        if (remainingFreeRefreshSkillTimes != 0)
        {
            ProtoWriter.WriteFieldHeader(23, WireType.Variant, writer);
            ProtoWriter.WriteInt32(remainingFreeRefreshSkillTimes, writer);
        }

        // Field 24 writes each ExchangeSetting as a length-delimited sub-item.
        List<com.weldanix.corgi.protocol.ExchangeSetting> exchangeSetting = message.exchangeSetting;
        if (exchangeSetting != null)
        {
            List<com.weldanix.corgi.protocol.ExchangeSetting> list15 = exchangeSetting;
            List<com.weldanix.corgi.protocol.ExchangeSetting>.Enumerator enumerator15 = list15.GetEnumerator();
            try
            {
                while (enumerator15.MoveNext())
                {
                    com.weldanix.corgi.protocol.ExchangeSetting current15 = enumerator15.Current;
                    ProtoWriter.WriteFieldHeader(24, WireType.String, writer);
                    SubItemToken token14 = ProtoWriter.StartSubItem(current15, writer);
                    Write(current15, writer);
                    ProtoWriter.EndSubItem(token14, writer);
                }
            }
            finally
            {
                enumerator15.Dispose();
            }
        }

        // Field 25 reads message.bounsSetting as named, and its elements are BonusSetting values
        // written through the BonusSetting overload.
        List<com.weldanix.corgi.protocol.BonusSetting> bounsSetting = message.bounsSetting;
        if (bounsSetting != null)
        {
            List<com.weldanix.corgi.protocol.BonusSetting> list16 = bounsSetting;
            List<com.weldanix.corgi.protocol.BonusSetting>.Enumerator enumerator16 = list16.GetEnumerator();
            try
            {
                while (enumerator16.MoveNext())
                {
                    com.weldanix.corgi.protocol.BonusSetting current16 = enumerator16.Current;
                    ProtoWriter.WriteFieldHeader(25, WireType.String, writer);
                    SubItemToken token15 = ProtoWriter.StartSubItem(current16, writer);
                    Write(current16, writer);
                    ProtoWriter.EndSubItem(token15, writer);
                }
            }
            finally
            {
                enumerator16.Dispose();
            }
        }

        // Fields 26 to 28 are int scalars with the same zero-omission rule. A time value of 0 is
        // therefore indistinguishable from an unset one on the wire.
        int currentTournamentID = message.currentTournamentID;
        if (currentTournamentID != 0)
        {
            ProtoWriter.WriteFieldHeader(26, WireType.Variant, writer);
            ProtoWriter.WriteInt32(currentTournamentID, writer);
        }

        // Field 27 is written as a signed int32 varint only when tournamentStartTime is nonzero.
        int tournamentStartTime = message.tournamentStartTime;
        if (tournamentStartTime != 0)
        {
            ProtoWriter.WriteFieldHeader(27, WireType.Variant, writer);
            ProtoWriter.WriteInt32(tournamentStartTime, writer);
        }

        // Field 28 follows the same rule for tournamentEndTime.
        int tournamentEndTime = message.tournamentEndTime;
        if (tournamentEndTime != 0)
        {
            ProtoWriter.WriteFieldHeader(28, WireType.Variant, writer);
            ProtoWriter.WriteInt32(tournamentEndTime, writer);
        }

        // Field 29 is a repeated int written unpacked, like fields 7 and 10, so every element,
        // including 0, gets its own header: (29 << 3) | 0 = 232, encoded as 0xE8 0x01.
        List<int> tournamentID = message.tournamentID;
        if (tournamentID != null)
        {
            List<int> list17 = tournamentID;
            List<int>.Enumerator enumerator17 = list17.GetEnumerator();
            try
            {
                while (enumerator17.MoveNext())
                {
                    int current17 = enumerator17.Current;
                    ProtoWriter.WriteFieldHeader(29, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(current17, writer);
                }
            }
            finally
            {
                enumerator17.Dispose();
            }
        }

        // DefaultMessage is used for three lists: 30 here, 31 for guildMessage, and 32 for
        // guildEvent. The field number alone separates them on the wire.
        List<com.weldanix.corgi.protocol.DefaultMessage> statusMessage = message.statusMessage;
        List<com.weldanix.corgi.protocol.DefaultMessage> list18 = statusMessage;
        if (statusMessage != null)
        {
            List<com.weldanix.corgi.protocol.DefaultMessage>.Enumerator enumerator18 = list18.GetEnumerator();
            try
            {
                while (enumerator18.MoveNext())
                {
                    com.weldanix.corgi.protocol.DefaultMessage current18 = enumerator18.Current;
                    ProtoWriter.WriteFieldHeader(30, WireType.String, writer);
                    SubItemToken token16 = ProtoWriter.StartSubItem(current18, writer);
                    Write(current18, writer);
                    ProtoWriter.EndSubItem(token16, writer);
                }
            }
            finally
            {
                enumerator18.Dispose();
            }
        }

        // Field 31 repeats the DefaultMessage pattern, with tag (31 << 3) | 2 = 250, encoded as
        // 0xFA 0x01.
        List<com.weldanix.corgi.protocol.DefaultMessage> guildMessage = message.guildMessage;
        if (guildMessage != null)
        {
            List<com.weldanix.corgi.protocol.DefaultMessage> list19 = guildMessage;
            List<com.weldanix.corgi.protocol.DefaultMessage>.Enumerator enumerator19 = list19.GetEnumerator();
            try
            {
                while (enumerator19.MoveNext())
                {
                    com.weldanix.corgi.protocol.DefaultMessage current19 = enumerator19.Current;
                    ProtoWriter.WriteFieldHeader(31, WireType.String, writer);
                    SubItemToken token17 = ProtoWriter.StartSubItem(current19, writer);
                    Write(current19, writer);
                    ProtoWriter.EndSubItem(token17, writer);
                }
            }
            finally
            {
                enumerator19.Dispose();
            }
        }

        // Field 32 is the last one written. Its tag is (32 << 3) | 2 = 258, encoded as 0x82 0x02.
        // Because fields are emitted in ascending number order, a new field should be appended
        // after this block to keep that order.
        List<com.weldanix.corgi.protocol.DefaultMessage> guildEvent = message.guildEvent;
        if (guildEvent != null)
        {
            List<com.weldanix.corgi.protocol.DefaultMessage> list20 = guildEvent;
            List<com.weldanix.corgi.protocol.DefaultMessage>.Enumerator enumerator20 = list20.GetEnumerator();
            try
            {
                while (enumerator20.MoveNext())
                {
                    com.weldanix.corgi.protocol.DefaultMessage current20 = enumerator20.Current;
                    ProtoWriter.WriteFieldHeader(32, WireType.String, writer);
                    SubItemToken token18 = ProtoWriter.StartSubItem(current20, writer);
                    Write(current20, writer);
                    ProtoWriter.EndSubItem(token18, writer);
                }
            }
            finally
            {
                enumerator20.Dispose();
            }
        }
    }
}
