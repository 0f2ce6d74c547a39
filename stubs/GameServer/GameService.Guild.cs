// Stand-in for the game's interface server: guilds (search, apply, create, confirm, invite, posts, declaration, donation, quit, the guild monster's reward), kept in memory with the shipped GuildConfig and NpcConfig.
using System;
using System.Collections.Generic;
using System.IO;
using ClientServerCommon;
using com.weldanix.corgi.protocol;
using static com.weldanix.corgi.protocol.Protocols;

namespace GameServer
{
	public partial class GameService
	{
		public partial class Account
		{
			// Who asked to join this player's guild, as the leader's init data lists them.
			public List<DefaultMessage> GuildEvents = new List<DefaultMessage>();
		}

		readonly Dictionary<int, Guild> guilds = new Dictionary<int, Guild>();
		GuildConfig guildSettings;
		NpcConfig guildNpcConfig;
		ItemConfig guildItemConfig;
		long messageIDs;

		void AddGuildJobs(ICfgParser parser)
		{
			guildSettings = Load<GuildConfig>(parser, "GuildConfig");
			guildNpcConfig = Load<NpcConfig>(parser, "NpcConfig");
			guildItemConfig = Load<ItemConfig>(parser, "itemConfig");
			Add<QueryGuildReq, QueryGuildRes>(P_GAME_QUERY_GUILD_REQ, P_GAME_QUERY_GUILD_RES, QueryGuild);
			Add<CreateGuildReq, CreateGuildRes>(P_GAME_CREATE_GUILD_REQ, P_GAME_CREATE_GUILD_RES, CreateGuild);
			Add<ApplyJoinGuildReq, ApplyJoinGuildRes>(P_GAME_APPLY_JOIN_GUILD_REQ, P_GAME_APPLY_JOIN_GUILD_RES, ApplyJoinGuild);
			Add<ConfirmJoinGuildReq, ConfirmJoinGuildRes>(P_GAME_CONFIRM_JOIN_GUILD_REQ, P_GAME_CONFIRM_JOIN_GUILD_RES, ConfirmJoinGuild);
			Add<InviteJoinGuildReq, InviteJoinGuildRes>(P_GAME_INVITE_JOIN_GUILD_REQ, P_GAME_INVITE_JOIN_GUILD_RES, InviteJoinGuild);
			Add<ConfirmInviteJoinGuildReq, ConfirmInviteJoinGuildRes>(P_GAME_CONFIRM_INVITE_JOIN_GUILD_REQ, P_GAME_CONFIRM_INVITE_JOIN_GUILD_RES, ConfirmInviteJoinGuild);
			Add<AppointPostReq, AppointPostRes>(P_GAME_APPOINT_POST_REQ, P_GAME_APPOINT_POST_RES, AppointPost);
			Add<PassiveQuitGuildReq, PassiveQuitGuildRes>(P_GAME_PASSIVE_QUIT_GUILD_REQ, P_GAME_PASSIVE_QUIT_GUILD_RES, PassiveQuitGuild);
			Add<InitiativeQuitGuildReq, InitiativeQuitGuildRes>(P_GAME_INITIATIVE_QUIT_GUILD_REQ, P_GAME_INITIATIVE_QUIT_GUILD_RES, InitiativeQuitGuild);
			Add<EditGuildDeclarationReq, EditGuildDeclarationRes>(P_GAME_EDIT_GUILD_DECLARATION_REQ, P_GAME_EDIT_GUILD_DECLARATION_RES, EditGuildDeclaration);
			Add<DonateGuildItemReq, DonateGuildItemRes>(P_GAME_DONATE_GUILD_ITEM_REQ, P_GAME_DONATE_GUILD_ITEM_RES, DonateGuildItem);
			Add<GetGuildMonsterRewardReq, GetGuildMonsterRewardRes>(P_GAME_GET_GUILD_MONSTERREWARD_REQ, P_GAME_GET_GUILD_MONSTERREWARD_RES, GetGuildMonsterReward);
			// A fight against the guild's monster (combat type 13) is answered here; every other combat as before.
			Func<Session, object, object> otherCombat = entries[P_GAME_COMBAT_REQ].Reply;
			Add<CombatReq, CombatRes>(P_GAME_COMBAT_REQ, P_COMBAT_COMBAT_RES, FightGuildMonster);
			Func<Session, object, object> monsterCombat = entries[P_GAME_COMBAT_REQ].Reply;
			entries[P_GAME_COMBAT_REQ].Reply = (s, req) => (((CombatReq)req).combatType == _CombatType.COMBAT_WITH_GUILD_MONSTER ? monsterCombat : otherCombat)(s, req);
		}

		void InitGuildData(Account a, QueryInitDataRes res)
		{
			res.guildEvent.AddRange(a.GuildEvents);
		}

		static MiniSocialUnit MiniOf(Account a)
		{
			SocialUnit u = a.Player.avatarData.socialUnit;
			return new MiniSocialUnit { gameAccountID = a.ID, ralrelinName = a.Player.avatarData.avatarName, ralrelinIconID = a.Player.avatarData.iconID, level = a.Player.avatarData.avatarAttrib.level, battlePower = u != null ? u.battlePower : 0 };
		}

		static GuildUnit MemberOf(Guild g, int accountID)
		{
			return g.members.Find(m => m.miniSocialUnit.gameAccountID == accountID);
		}

		static GuildCombat CombatOf(Guild g)
		{
			return new GuildCombat { guildID = g.guildID, level = g.level, contribution = g.contribution, totalContribution = g.totalContribution, guildItemCount = g.guildItemCount, bossID = g.bossID, bossHP = g.bossHP, bossBornTime = g.bossBornTime };
		}

		// Joins a player to a guild with a post; each member's avatarGuild holds the same guild.
		void Join(Guild g, Account a, int authorityID)
		{
			if (MemberOf(g, a.ID) == null)
				g.members.Add(new GuildUnit { miniSocialUnit = MiniOf(a), authorityID = authorityID });
			a.Player.avatarData.avatarGuild = new AvatarGuild { guild = g, authorityID = authorityID };
		}

		void Leave(Guild g, int accountID)
		{
			g.members.RemoveAll(m => m.miniSocialUnit.gameAccountID == accountID);
			Account a;
			if (accountsByID.TryGetValue(accountID, out a) && a.Player.avatarData != null)
				a.Player.avatarData.avatarGuild = null;
			if (g.members.Count == 0)
				guilds.Remove(g.guildID);
		}

		Guild GuildOf(Session s)
		{
			AvatarGuild ag = s.Account.Player.avatarData.avatarGuild;
			return ag != null ? ag.guild : null;
		}

		// Takes count of an item from the player's consumables; false when it has fewer.
		static bool Take(AvatarData avatar, int itemID, int count)
		{
			Consumable c = FindConsumable(avatar, itemID);
			if (c == null || c.amount < count)
				return false;
			c.amount -= count;
			return true;
		}

		// An empty name lists every guild; otherwise the guilds whose name holds it.
		int QueryGuild(Session s, QueryGuildReq req, QueryGuildRes res)
		{
			foreach (Guild g in guilds.Values)
				if (string.IsNullOrEmpty(req.name) || g.name.IndexOf(req.name, StringComparison.OrdinalIgnoreCase) >= 0)
					res.guild.Add(g);
			return E_GAME_QUERY_GUILD_SUCCESS;
		}

		// The new guild starts at level 1 with that level's monster, the creator as president; the create item is taken.
		int CreateGuild(Session s, CreateGuildReq req, CreateGuildRes res)
		{
			AvatarData avatar = s.Account.Player.avatarData;
			GuildConfig.ItemForCreateGuild item = guildSettings.ItemForCreateGuildProp;
			if (!Take(avatar, item.ID, item.Count))
				return E_COMMON_UNKNOWN_ERROR;
			GuildConfig.GuildSet.Guild level = guildSettings.GuildSetProp.GetGuildByLevel(1);
			NpcConfig.Npc boss = guildNpcConfig.GetNpcByID(level.GuildMonsterID);
			Guild g = new Guild
			{
				guildID = guilds.Count == 0 ? 1 : MaxKey(guilds) + 1,
				name = req.name,
				createTime = Now(),
				presidentID = s.Account.ID,
				level = level.Level,
				bossID = level.GuildMonsterID,
				bossHP = boss.MaxHP,
				bossBornTime = Now(),
			};
			guilds[g.guildID] = g;
			Join(g, s.Account, WeldaNix.ClientClass.Guild._Authority.Chairman);
			res.guild = g;
			return E_GAME_CREATE_GUILD_SUCCESS;
		}

		static int MaxKey(Dictionary<int, Guild> d)
		{
			int max = 0;
			foreach (int k in d.Keys)
				max = Math.Max(max, k);
			return max;
		}

		// The application goes to the president's guild events: type 1, the applicant in the buffer.
		int ApplyJoinGuild(Session s, ApplyJoinGuildReq req, ApplyJoinGuildRes res)
		{
			Guild g;
			if (!guilds.TryGetValue(req.guildID, out g))
				return E_COMMON_UNKNOWN_ERROR;
			g.applicants.Add(new GuildApplicantUnit { miniSocialUnit = MiniOf(s.Account), time = Now() });
			MemoryStream buffer = new MemoryStream();
			new MyProtobufSerializer().Serialize(buffer, MiniOf(s.Account));
			accountsByID[g.presidentID].GuildEvents.Add(new DefaultMessage { messageID = ++messageIDs, receiverID = g.presidentID, avatarID = s.Account.ID, type = GuildMessageType.APPLY_JOIN_GUILD, time = Now(), buffer = buffer.ToArray() });
			res.guild = g;
			return E_GAME_APPLY_JOIN_GUILD_SUCCESS;
		}

		int ConfirmJoinGuild(Session s, ConfirmJoinGuildReq req, ConfirmJoinGuildRes res)
		{
			Guild g = GuildOf(s);
			Account applicant;
			if (g == null || !accountsByID.TryGetValue(req.avatarID, out applicant))
				return E_COMMON_UNKNOWN_ERROR;
			s.Account.GuildEvents.RemoveAll(m => m.messageID == req.messageID);
			g.applicants.RemoveAll(u => u.miniSocialUnit.gameAccountID == req.avatarID);
			if (req.isConfirmed && applicant.Player.avatarData.avatarGuild == null)
				Join(g, applicant, WeldaNix.ClientClass.Guild._Authority.Member);
			res.guildUnit = MemberOf(g, req.avatarID) ?? new GuildUnit { miniSocialUnit = MiniOf(applicant), authorityID = WeldaNix.ClientClass.Guild._Authority.Member };
			return E_GAME_CONFIRM_JOIN_GUILD_SUCCESS;
		}

		// The invitation goes to the invitee's status messages (type 19), from the inviter, with the guild's name.
		int InviteJoinGuild(Session s, InviteJoinGuildReq req, InviteJoinGuildRes res)
		{
			Guild g = GuildOf(s);
			Account invitee;
			if (g == null || !accountsByID.TryGetValue(req.invitedAvatarID, out invitee))
				return E_COMMON_UNKNOWN_ERROR;
			invitee.StatusMessages.Add(new DefaultMessage { messageID = ++messageIDs, receiverID = invitee.ID, avatarID = s.Account.ID, type = GuildMessageType.Guild_PersonalMessage_Invite_Ask, message = g.name, time = Now(), buffer = BitConverter.GetBytes(g.guildID) });
			return E_GAME_INVITE_JOIN_GUILD_SUCCESS;
		}

		// The answer names the invitation; its guild is the inviter's.
		int ConfirmInviteJoinGuild(Session s, ConfirmInviteJoinGuildReq req, ConfirmInviteJoinGuildRes res)
		{
			DefaultMessage invite = s.Account.StatusMessages.Find(m => m.messageID == req.messageID);
			if (invite == null)
				return E_COMMON_UNKNOWN_ERROR;
			s.Account.StatusMessages.Remove(invite);
			Guild g;
			if (!guilds.TryGetValue(BitConverter.ToInt32(invite.buffer, 0), out g))
				return E_COMMON_UNKNOWN_ERROR;
			if (req.isConfirmed)
				Join(g, s.Account, WeldaNix.ClientClass.Guild._Authority.Member);
			res.guild = g;
			return E_GAME_CONFIRM_INVITE_JOIN_GUILD_SUCCESS;
		}

		int AppointPost(Session s, AppointPostReq req, AppointPostRes res)
		{
			Guild g = GuildOf(s);
			GuildUnit unit = g != null ? MemberOf(g, req.avatarID) : null;
			if (unit == null)
				return E_COMMON_UNKNOWN_ERROR;
			unit.authorityID = req.authorityID;
			accountsByID[req.avatarID].Player.avatarData.avatarGuild.authorityID = req.authorityID;
			return E_GAME_APPOINT_POST_SUCCESS;
		}

		int PassiveQuitGuild(Session s, PassiveQuitGuildReq req, PassiveQuitGuildRes res)
		{
			Guild g = GuildOf(s);
			if (g == null || MemberOf(g, req.avatarID) == null)
				return E_COMMON_UNKNOWN_ERROR;
			Leave(g, req.avatarID);
			return E_GAME_PASSIVE_QUIT_GUILD_SUCCESS;
		}

		int InitiativeQuitGuild(Session s, InitiativeQuitGuildReq req, InitiativeQuitGuildRes res)
		{
			Guild g = GuildOf(s);
			if (g == null)
				return E_COMMON_UNKNOWN_ERROR;
			Leave(g, s.Account.ID);
			return E_GAME_INITIATIVE_QUIT_GUILD_SUCCESS;
		}

		int EditGuildDeclaration(Session s, EditGuildDeclarationReq req, EditGuildDeclarationRes res)
		{
			Guild g = GuildOf(s);
			if (g == null)
				return E_COMMON_UNKNOWN_ERROR;
			g.declaration = req.declaration;
			return E_GAME_EDIT_GUILD_DECLARATION_SUCCESS;
		}

		// Each donated item adds GuildConfig's ContributionForDonateItem to the guild and the donor. The guild rises a level
		// (and with it the member cap) when its contribution and items reach the level's need in GuildConfig's GuildSet.
		int DonateGuildItem(Session s, DonateGuildItemReq req, DonateGuildItemRes res)
		{
			Guild g = GuildOf(s);
			AvatarGuild ag = s.Account.Player.avatarData.avatarGuild;
			if (g == null || !Take(s.Account.Player.avatarData, req.itemID, req.itemCount))
				return E_COMMON_UNKNOWN_ERROR;
			int contribution = guildSettings.ContributionForDonateItem * req.itemCount;
			g.contribution += contribution;
			g.totalContribution += contribution;
			g.guildItemCount += req.itemCount;
			ag.contribution += contribution;
			ag.totalContribution += contribution;
			ag.contributionItemCount += req.itemCount;
			MemberOf(g, s.Account.ID).totalContribution = ag.totalContribution;
			while (g.level < guildSettings.MaxGuildLevel && g.contribution >= guildSettings.GuildSetProp.GetGuildByLevel(g.level).UpgradeContributionCount && g.guildItemCount >= guildSettings.GuildSetProp.GetGuildByLevel(g.level).ItemForUpgradeGuildProp.Count)
				g.level++;
			res.guildCombat = CombatOf(g);
			return E_GAME_DONATE_GUILD_ITEM_SUCCESS;
		}

		// The fighter deals its battle power to the monster's HP; the fight is won when that fells it, which leaves the
		// monster's reward for the fighter to take and the monster back at full HP. The fighter gains the contribution of
		// the damage's band (GuildConfig's GuildMonsterSet), as the client's PlayerCache.SetBossString adds it.
		int FightGuildMonster(Session s, CombatReq req, CombatRes res)
		{
			Guild g = GuildOf(s);
			PlayerData me = s.Account.Player;
			NpcConfig.Npc boss = g != null ? guildNpcConfig.GetNpcByID(g.bossID) : null;
			if (boss == null)
				return E_COMBAT_COMBAT_FAILED;
			AvatarGuild ag = me.avatarData.avatarGuild;
			long before = g.bossHP;
			bool won = me.avatarData.avatarAttrib.battlePower >= before;
			g.bossHP = won ? boss.MaxHP : before - me.avatarData.avatarAttrib.battlePower;
			if (won)
			{
				g.bossBornTime = Now();
				ag.bossRewardID = g.bossID;
			}
			ag.challengeBossTimes++;
			GuildConfig.GuildMonsterSet.GuildMonster band = guildSettings.GuildMonsterSetProp.GetGuildMonsterByID(g.bossID);
			long damage = before - (won ? 0 : g.bossHP);
			int contribution = damage < band.DamageRegionMin ? band.ContributionLessRegion : damage > band.DamageRegionMax ? band.ContributionMoreRegion : band.ContributionInRegion;
			ag.contribution += contribution;
			ag.totalContribution += contribution;
			MemberOf(g, s.Account.ID).totalContribution += contribution;

			PlayerData monster = new PlayerData { avatarData = new AvatarData { avatarID = boss.ID & 0x00FFFFFF, avatarType = boss.AvatarType, avatarName = boss.Name, avatarResID = boss.AvatarID, iconID = boss.AvatarIconID, avatarAttrib = new AvatarAttribute { level = boss.Level, HP = (int)before }, socialUnit = new SocialUnit() } };
			CombatResult record = new CombatResult { mapID = sceneConfig.GetScentByIndexInType(SceneConfig._Type.Level, 0).ID, combatRecord = new CombatRecord() };
			record.playerDatas.Add(CombatantOf(me));
			record.playerDatas.Add(monster);
			record.playerCombatAttribs.Add(new CombatAttribute { HP = me.avatarData.avatarAttrib.HP, MaxHP = me.avatarData.avatarAttrib.HP, OriginalHP = -1 });
			record.playerCombatAttribs.Add(new CombatAttribute { HP = won ? 0 : (int)g.bossHP, MaxHP = (int)boss.MaxHP, OriginalHP = (int)before });
			for (int i = 0; i < 2; i++)
				record.results.Add(new CombatResult.Result { playerIndex = i, isWinner = (i == 0) == won, leftHP = record.playerCombatAttribs[i].HP, endAction = new ActionRecord { actionID = actionConfig.GetActionByIndex(0).ID, srcAvatarIndex = i, targetAvatarIndex = 1 - i } });
			res.combatRecord = record;
			res.combatType = req.combatType;
			res.guid = Guid.NewGuid().ToByteArray();
			res.originalHP = before;
			res.guildCombat = CombatOf(g);
			return E_COMBAT_COMBAT_SUCCESS;
		}

		// The reward is the monster's RewardSet items, one each, kept in the player's consumables or money.
		int GetGuildMonsterReward(Session s, GetGuildMonsterRewardReq req, GetGuildMonsterRewardRes res)
		{
			Guild g = GuildOf(s);
			AvatarGuild ag = s.Account.Player.avatarData.avatarGuild;
			if (g == null || ag.bossRewardID == 0)
				return E_COMMON_UNKNOWN_ERROR;
			GuildConfig.GuildMonsterSet.GuildMonster monster = guildSettings.GuildMonsterSetProp.GetGuildMonsterByID(ag.bossRewardID);
			ag.bossRewardID = 0;
			if (monster != null && monster.RewardSet != null)
			{
				foreach (QuestConfig.Reward reward in monster.RewardSet.RewardList)
				{
					res.rewardItems.Add(reward.ItemID);
					GiveItem(s.Account.Player, reward.ItemID);
				}
			}
			res.guildCombat = CombatOf(g);
			return E_GAME_GET_GUILD_MONSTERREWARD_SUCCESS;
		}

		void GiveItem(PlayerData player, int itemID)
		{
			ItemConfig.Item item = guildItemConfig.GetItemByID(itemID);
			if (item != null && item.Type == ItemConfig.Item._Type.AddGold)
			{
				player.gameMoney += item.Value;
				return;
			}
			AddConsumable(player.avatarData, itemID, 1);
		}
	}
}
