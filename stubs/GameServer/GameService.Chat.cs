// Stand-in for the game's interface server: chat channels, private and combat messages, announcements and system messages, and guilds (GameService.Guild.cs), pushed to the connected sessions they are for.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using ClientServerCommon;
using com.weldanix.corgi.protocol;
using static com.weldanix.corgi.protocol.Protocols;

namespace GameServer
{
	public partial class GameService
	{
		public partial class Account
		{
			public int WorldChatFreeTimes = -1, WorldChatPaidTimes;
			public List<CombatMessage> CombatMessages = new List<CombatMessage>();
			public List<DefaultMessage> StatusMessages = new List<DefaultMessage>();
		}

		public partial class Session
		{
			// Writes one message to this session's connection (Program sets it).
			public Action<object, int> Send;
			public bool InWorldChat;
			public int InGuildChat;
		}

		readonly List<Session> sessions = new List<Session>();
		readonly List<ChatMessage> privateMessages = new List<ChatMessage>();
		readonly List<Announcement> announcements = new List<Announcement>();
		readonly List<SystemMessage> systemMessages = new List<SystemMessage>();
		// Each player combat's record by its guid, for a replay from the battle messages.
		readonly Dictionary<string, CombatResult> combatRecords = new Dictionary<string, CombatResult>();

		public void Connect(Session s)
		{
			lock (this)
				sessions.Add(s);
		}

		public void Disconnect(Session s)
		{
			lock (this)
				sessions.Remove(s);
		}

		// Pushes a message to each connected session the test picks; a closed connection is skipped.
		void Push(Func<Session, bool> to, object message, int protocolID)
		{
			foreach (Session s in sessions.ToArray())
			{
				if (s.Account == null || !to(s))
					continue;
				try
				{
					s.Send(message, protocolID);
				}
				catch (IOException) { }
				catch (ObjectDisposedException) { }
			}
		}

		// Wraps the reply another area registered: after it has filled the reply, more fills it.
		void AddAfter<TReq, TRes>(int requestID, Action<Session, TReq, TRes> more)
		{
			Entry e = entries[requestID];
			Func<Session, object, object> first = e.Reply;
			e.Reply = (s, req) =>
			{
				object res = first(s, req);
				if (s.Account != null)
					more(s, (TReq)req, (TRes)res);
				return res;
			};
		}

		static long Now()
		{
			return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
		}

		partial void AddChatGuildJobs(ICfgParser parser)
		{
			LoadMessages(Path.Combine(AppContext.BaseDirectory, "Announcements.xml"));
			AddAfter<QueryInitDataReq, QueryInitDataRes>(P_GAME_QUERY_INIT_DATA_REQ, InitChatData);
			Add<EnterWorldChatChannelReq, EnterWorldChatChannelRes>(P_INTERFACE_ENTER_WORLD_CHAT_CHANNEL_REQ, P_INTERFACE_ENTER_WORLD_CHAT_CHANNEL_RES, EnterWorldChat);
			Add<EnterGuildChatChannelReq, EnterGuildChatChannelRes>(P_INTERFACE_ENTER_GUILD_CHAT_CHANNEL_REQ, P_INTERFACE_ENTER_GUILD_CHAT_CHANNEL_RES, EnterGuildChat);
			Add<ChatReq, ChatRes>(P_GAME_CHAT_REQ, P_GAME_CHAT_RES, Chat);
			Add<UpdateChallengeMessageReq, UpdateChallengeMessageRes>(P_GAME_UPDATE_CHALLENGE_MESSAGE_REQ, P_GAME_UPDATE_CHALLENGE_MESSAGE_RES, UpdateChallengeMessage);
			Add<AddCombatMessageContentReq, AddCombatMessageContentRes>(P_GAME_ADD_COMBAT_MESSAGE_CONTENT_REQ, P_GAME_ADD_COMBAT_MESSAGE_CONTENT_RES, AddCombatMessageContent);
			AddAfter<CombatReq, CombatRes>(P_GAME_COMBAT_REQ, AddCombatMessage);
			AddAfter<CombatReq, CombatRes>(P_GAME_COMBAT_REQ, AddChallengeMessages);
			Add<QueryCombatRecordReq, QueryCombatRecordRes>(P_GAME_QUERY_COMBAT_RECORD_REQ, P_GAME_QUERY_COMBAT_RECORD_RES, QueryCombatRecord);
			AddGuildJobs(parser);
		}

		// The stand-in's own data (Announcements.xml beside the program): the announcements it sends at login and the system messages it pushes.
		void LoadMessages(string file)
		{
			foreach (XElement e in XDocument.Load(file).Root.Elements())
			{
				if (e.Name == "Announcement")
					announcements.Add(new Announcement { title = (string)e.Attribute("Title"), content = e.Value, startTime = (long)e.Attribute("StartTime") });
				else if (e.Name == "SystemMessage")
					systemMessages.Add(new SystemMessage { content = e.Value });
			}
		}

		void InitChatData(Session s, QueryInitDataReq req, QueryInitDataRes res)
		{
			Account a = s.Account;
			if (a.WorldChatFreeTimes < 0)
				a.WorldChatFreeTimes = constants.MaxWorldChatTimes;
			res.worldChatRemainingFreeTimes = a.WorldChatFreeTimes;
			res.worldChatRemainingPaidTimes = a.WorldChatPaidTimes;
			foreach (ChatMessage m in privateMessages)
				if (m.senderAccountID == a.ID || m.receiverAccountID == a.ID)
					res.chatMessage.Add(m);
			res.combatMessages.AddRange(a.CombatMessages);
			res.statusMessage.AddRange(a.StatusMessages);
			res.announcements.AddRange(announcements);
			// 1: the board opens at login.
			res.announcementPopupTimes = announcements.Count > 0 ? 1 : 0;
			InitGuildData(a, res);
			// The system messages follow the init data, as a push.
			if (systemMessages.Count > 0)
			{
				AddSystemMessage push = new AddSystemMessage();
				push.systemMessage.AddRange(systemMessages);
				Push(other => other == s, push, P_GAME_ADD_SYSTEM_MESSAGE);
			}
		}

		int EnterWorldChat(Session s, EnterWorldChatChannelReq req, EnterWorldChatChannelRes res)
		{
			s.InWorldChat = req.entered;
			return E_INTERFACE_ENTER_WORLD_CHAT_CHANNEL_SUCCESS;
		}

		int EnterGuildChat(Session s, EnterGuildChatChannelReq req, EnterGuildChatChannelRes res)
		{
			s.InGuildChat = req.entered ? req.guildID : 0;
			return E_INTERFACE_ENTER_GUILD_CHAT_CHANNEL_SUCCESS;
		}

		// chatType 1: private to accountID, kept for the receiver's next login; 2: world; 3: the sender's guild.
		int Chat(Session s, ChatReq req, ChatRes res)
		{
			Account a = s.Account;
			AvatarData avatar = a.Player.avatarData;
			ChatMessage m = new ChatMessage
			{
				messageType = req.chatType,
				content = req.content,
				time = Now(),
				name = avatar.avatarName,
				senderAccountID = a.ID,
				senderSocialUnit = avatar.socialUnit,
			};
			if (avatar.avatarGuild != null)
			{
				m.guildID = avatar.avatarGuild.guild.guildID;
				m.guildName = avatar.avatarGuild.guild.name;
			}
			if (req.chatType == _ChatType.PrivateChat)
			{
				m.receiverAccountID = req.accountID;
				privateMessages.Add(m);
			}
			else if (req.chatType == _ChatType.WorldChat)
			{
				if (a.WorldChatFreeTimes > 0)
					a.WorldChatFreeTimes--;
				else if (a.WorldChatPaidTimes > 0)
					a.WorldChatPaidTimes--;
				AddWorldChatMessage push = new AddWorldChatMessage();
				push.chatMessage.Add(m);
				Push(other => other.InWorldChat, push, P_GAME_ADD_WORLD_CHAT_MESSAGE);
			}
			else if (req.chatType == _ChatType.GuildChat && m.guildID != 0)
			{
				AddGuildChatMessage push = new AddGuildChatMessage();
				push.chatMessage.Add(m);
				Push(other => other.InGuildChat == m.guildID, push, P_GAME_ADD_GUILD_CHAT_MESSAGE);
			}
			return E_GAME_CHAT_SUCCESS;
		}

		int UpdateChallengeMessage(Session s, UpdateChallengeMessageReq req, UpdateChallengeMessageRes res)
		{
			s.Account.Player.avatarData.challengeMessage = req.message;
			return E_GAME_UPDATE_CHALLENGE_MESSAGE_SUCCESS;
		}

		// The fighters' challenge messages, which the battle's VS panel shows.
		void AddChallengeMessages(Session s, CombatReq req, CombatRes res)
		{
			if (res.combatRecord == null)
				return;
			foreach (PlayerData p in res.combatRecord.playerDatas)
			{
				Account a;
				if (p.avatarData != null && accountsByID.TryGetValue(p.accountID, out a) && a.Player.avatarData != null)
					p.avatarData.challengeMessage = a.Player.avatarData.challengeMessage;
			}
		}

		// Each side of a fought player combat keeps its message, pushed to each side that is connected.
		void AddCombatMessage(Session s, CombatReq req, CombatRes res)
		{
			Account opponent;
			if (res.result != E_COMBAT_COMBAT_SUCCESS || res.combatRecord == null || !accountsByID.TryGetValue(req.opponentID, out opponent) || opponent == s.Account)
				return;
			CombatMessage m = new CombatMessage
			{
				time = Now(),
				guid = res.guid,
				sponsorAvatarID = s.Account.ID,
				sponsorAvatarName = s.Account.Player.avatarData.avatarName,
				opponentAvatarID = opponent.ID,
				opponentAvatarName = opponent.Player.avatarData.avatarName,
				combatType = req.combatType,
				messageType = 1,
			};
			// The sponsor's result: whether it won and what it gained.
			int sponsor = res.combatRecord.playerDatas.FindIndex(p => p.accountID == s.Account.ID);
			foreach (CombatResult.Result r in res.combatRecord.results)
			{
				if (r.playerIndex != sponsor)
					continue;
				m.isWinner = r.isWinner;
				m.expGain = r.expGain;
				m.moneyGain = r.moneyGain;
			}
			s.Account.CombatMessages.Add(m);
			opponent.CombatMessages.Add(m);
			if (res.guid != null)
				combatRecords[Convert.ToBase64String(res.guid)] = res.combatRecord;
			AddCombatMessage push = new AddCombatMessage();
			push.combatMessage.Add(m);
			Push(other => other.Account == opponent || other.Account == s.Account, push, P_GAME_ADD_COMBAT_MESSAGE);
		}

		int QueryCombatRecord(Session s, QueryCombatRecordReq req, QueryCombatRecordRes res)
		{
			CombatResult record;
			if (req.combatGuid == null || !combatRecords.TryGetValue(Convert.ToBase64String(req.combatGuid), out record))
				return E_COMMON_UNKNOWN_ERROR;
			res.combatGuid = req.combatGuid;
			res.combatRecord = record;
			return E_GAME_QUERY_COMBAT_RECORD_SUCCESS;
		}

		// The note is kept on that combat's message, which both sides share.
		int AddCombatMessageContent(Session s, AddCombatMessageContentReq req, AddCombatMessageContentRes res)
		{
			foreach (CombatMessage m in s.Account.CombatMessages)
				if (m.guid != null && req.guid != null && Convert.ToBase64String(m.guid) == Convert.ToBase64String(req.guid))
					m.content = req.content;
			return E_GAME_ADD_COMBAT_MESSAGE_CONTENT_SUCCESS;
		}
	}
}
