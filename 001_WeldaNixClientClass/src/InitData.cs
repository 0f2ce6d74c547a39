/*
 * Builds the client's startup state from the whole init data reply in one pass. Each repeated
 * protocol list is converted item by item into its client type and appended to a matching list.
 * Scalar counters and tournament times are copied, and chat messages are bucketed by conversation
 * partner. The lists are created with the object and handed out by reference. FromProtoBufClass
 * never clears them, so a second call on the same instance appends every entry again. AddQuests
 * and AddMessages share the conversion loop for the three quest lists and the three message lists.
 */
using System.Collections.Generic;

namespace WeldaNix.ClientClass
{
    /// <summary>
    /// Everything the game loads once after login, converted from the whole init data reply. Chat
    /// messages are grouped by the other party's account ID, the one of sender and receiver that
    /// is not the avatar.
    /// </summary>
    public class InitData
    {
        private List<FollowerWorkInfo> followerWorkInfos = new List<FollowerWorkInfo>();
        private List<CombatMessage> combatMessages = new List<CombatMessage>();
        /// <summary>
        /// Keyed by the other party's account ID; each value list keeps its messages in reply
        /// order.
        /// </summary>
        private Dictionary<int, List<ChatMessage>> chatMessageDict = new Dictionary<int, List<ChatMessage>>();
        private List<Quest> storyQuests = new List<Quest>();
        private List<int> finishedStoryQuests = new List<int>();
        private List<Quest> jobQuests = new List<Quest>();
        private List<Quest> helpQuests = new List<Quest>();
        private List<int> finishedHelpQuests = new List<int>();
        private List<Announcement> announcements = new List<Announcement>();
        private List<Dungeon> dungeonList = new List<Dungeon>();
        private List<SocialUnit> dungeonMasterList = new List<SocialUnit>();
        private List<DefaultMessage> guildMessage = new List<DefaultMessage>();
        private List<DefaultMessage> statusMessage = new List<DefaultMessage>();
        private List<DefaultMessage> guildEvent = new List<DefaultMessage>();
        private List<AvatarStatistics> avatarStatisticses = new List<AvatarStatistics>();
        private List<WeaponCategory> weaponCategories = new List<WeaponCategory>();
        private List<int> tournamentIDList = new List<int>();

        /// <summary>
        /// Getter-only list properties return the live lists, so the reference never changes but
        /// callers can read and alter the contents.
        /// </summary>
        public List<FollowerWorkInfo> FollowerWorkInfos { get { return followerWorkInfos; } }
        public List<CombatMessage> CombatMessages { get { return combatMessages; } }
        public Dictionary<int, List<ChatMessage>> ChatMessageDict { get { return chatMessageDict; } }
        public int WorldChatRemainingFreeTimes { get; set; }
        public int WorldChatRemainingPaidTimes { get; set; }
        public List<Quest> StoryQuests { get { return storyQuests; } }
        public List<int> FinishedStoryQuests { get { return finishedStoryQuests; } }
        public List<Quest> JobQuests { get { return jobQuests; } }
        public List<Quest> HelpQuests { get { return helpQuests; } }
        public List<int> FinishedHelpQuests { get { return finishedHelpQuests; } }
        public List<Announcement> Announcements { get { return announcements; } }
        public int AnnouncementsPopupTimes { get; set; }
        public List<Dungeon> DungeonList { get { return dungeonList; } }
        public List<SocialUnit> DungeonMasterList { get { return dungeonMasterList; } }
        public List<DefaultMessage> GuildMessage { get { return guildMessage; } }
        public List<DefaultMessage> StatusMessage { get { return statusMessage; } }
        public List<DefaultMessage> GuildEvent { get { return guildEvent; } }
        public string DownloadURL { get; set; }
        public List<AvatarStatistics> AvatarStatisticses { get { return avatarStatisticses; } }
        public List<WeaponCategory> WeaponCategories { get { return weaponCategories; } }
        public int CurrentTournamentID { get; set; }
        public long TournamentStartTime { get; set; }
        public long TournamentEndTime { get; set; }
        public List<int> TournamentIDList { get { return tournamentIDList; } }

        public void FromProtoBufClass(com.weldanix.corgi.protocol.QueryInitDataRes res)
        {
            foreach (var item in res.followerWorkInfos)
            {
                FollowerWorkInfo info = new FollowerWorkInfo();
                info.FromProtoBufClass(item);
                followerWorkInfos.Add(info);
            }
            foreach (var item in res.combatMessages)
            {
                CombatMessage message = new CombatMessage();
                message.FromProtoBufClass(item);
                combatMessages.Add(message);
            }
            foreach (var item in res.chatMessage)
            {
                ChatMessage message = new ChatMessage();
                // The message converts itself before its account IDs are read, because the
                // dictionary key is derived from them.
                message.fromProtobufClass(item);
                // Picks the partner: if the avatar sent the message, the key is the receiver,
                // otherwise the sender. Example: with avatarID 7, sender 7 and receiver 12 give
                // key 12, and sender 12 and receiver 7 also give 12, so both directions land in
                // one conversation. A message the avatar sent to itself is keyed by its own ID.
                int otherID = message.SenderAccountID == res.avatarID ? message.ReceiverAccountID : message.SenderAccountID;
                // The first message from a partner creates that partner's list; later ones reuse
                // it, keeping arrival order.
                if (!chatMessageDict.ContainsKey(otherID))
                    chatMessageDict.Add(otherID, new List<ChatMessage>());
                chatMessageDict[otherID].Add(message);
            }
            WorldChatRemainingFreeTimes = res.worldChatRemainingFreeTimes;
            WorldChatRemainingPaidTimes = res.worldChatRemainingPaidTimes;
            // Story, job and help quests share one converter; the finished lists are plain quest
            // IDs copied as they are.
            AddQuests(storyQuests, res.storyQuests);
            finishedStoryQuests.AddRange(res.finishedStoryQuests);
            AddQuests(jobQuests, res.jobQuests);
            AddQuests(helpQuests, res.helpQuests);
            finishedHelpQuests.AddRange(res.finishedHelpQuests);
            foreach (var item in res.announcements)
            {
                Announcement announcement = new Announcement();
                announcement.fromProtobufClass(item);
                announcements.Add(announcement);
            }
            AnnouncementsPopupTimes = res.announcementPopupTimes;
            foreach (var item in res.dungeons)
            {
                Dungeon dungeon = new Dungeon();
                dungeon.FromProtoBufClass(item);
                dungeonList.Add(dungeon);
            }
            foreach (var item in res.dungeonMaster)
            {
                SocialUnit master = new SocialUnit();
                master.FromProtoBufClass(item);
                dungeonMasterList.Add(master);
            }
            // Guild messages, status messages and guild events all use the DefaultMessage shape,
            // so one helper fills each list.
            AddMessages(guildMessage, res.guildMessage);
            AddMessages(statusMessage, res.statusMessage);
            AddMessages(guildEvent, res.guildEvent);
            DownloadURL = res.downloadURL;
            foreach (var item in res.avatarStatistics)
            {
                AvatarStatistics statistics = new AvatarStatistics();
                statistics.fromProtobufClass(item);
                avatarStatisticses.Add(statistics);
            }
            foreach (var item in res.weaponCategories)
            {
                WeaponCategory category = new WeaponCategory();
                category.FromProtoBufClass(item);
                weaponCategories.Add(category);
            }
            // Tournament ID and start and end times are copied as raw values with no conversion.
            CurrentTournamentID = res.currentTournamentID;
            TournamentStartTime = res.tournamentStartTime;
            TournamentEndTime = res.tournamentEndTime;
            // IDs are appended in wire order; CurrentTournamentID is a separate field and is not
            // checked against this list.
            tournamentIDList.AddRange(res.tournamentID);
        }

        /// <summary>
        /// Converts each protocol quest and appends it, so the target list grows by
        /// questDatas.Count and keeps wire order.
        /// </summary>
        private static void AddQuests(List<Quest> quests, List<com.weldanix.corgi.protocol.Quest> questDatas)
        {
            foreach (var item in questDatas)
            {
                Quest quest = new Quest();
                quest.fromProtobufClass(item);
                quests.Add(quest);
            }
        }

        /// <summary>
        /// Same pattern as AddQuests, for DefaultMessage lists.
        /// </summary>
        private static void AddMessages(List<DefaultMessage> messages, List<com.weldanix.corgi.protocol.DefaultMessage> messageDatas)
        {
            foreach (var item in messageDatas)
            {
                DefaultMessage message = new DefaultMessage();
                message.FromProtoBufClass(item);
                messages.Add(message);
            }
        }
    }
}
