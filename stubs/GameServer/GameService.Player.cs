// Stand-in for the game server's player requests: the proficiency choice, combat and its rewards.
using System;
using System.Collections.Generic;
using ClientServerCommon;
using com.weldanix.corgi.protocol;
using static com.weldanix.corgi.protocol.Protocols;

namespace GameServer
{
	public partial class GameService
	{
		EquipmentConfig equipmentConfig;
		SceneConfig sceneConfig;
		ActionConfig actionConfig;
		ItemConfig itemConfig;
		CharacterGrowthConfig growthConfig;

		// The real money UIDlgProfile adds when an email is set.
		const int EmailMoney = 5;

		public partial class Account
		{
			// When the battle point now recovering began to recover (Unix ms).
			public long BattlePointFrom;
		}

		partial void AddPlayerJobs(ICfgParser parser)
		{
			equipmentConfig = Load<EquipmentConfig>(parser, "EquipmentConfig");
			// The shared rules (CommonAlgorithm) read the configs from ConfigDatabase.
			ConfigDatabase.levelConfig = levelConfig;
			ConfigDatabase.gameConstantsConfig = constants;
			ConfigDatabase.equipmentConfig = equipmentConfig;
			sceneConfig = Load<SceneConfig>(parser, "SceneConfig");
			actionConfig = Load<ActionConfig>(parser, "ActionConfig");
			itemConfig = Load<ItemConfig>(parser, "itemConfig");
			ConfigDatabase.facadeConfig = Load<FacadeConfig>(parser, "FacadeConfig");
			growthConfig = Load<CharacterGrowthConfig>(parser, "CharacterGrowthConfig");

			Add<ChooseProficientReq, ChooseProficientRes>(P_GAME_CHOOSE_PROFICIENT_REQ, P_GAME_CHOOSE_PROFICIENT_RES, ChooseProficient);
			Add<CombatReq, CombatRes>(P_GAME_COMBAT_REQ, P_COMBAT_COMBAT_RES, Combat);
			Add<AddCombatBonusReq, AddCombatBonusRes>(P_GAME_ADD_COMBAT_BONUS_REQ, P_GAME_ADD_COMBAT_BONUS_RES, AddCombatBonus);
			Add<TrainPlayerPropertyReq, TrainPlayerPropertyRes>(P_GAME_TRAIN_PLAYER_PROPERTY_REQ, P_GAME_TRAIN_PLAYER_PROPERTY_RES, TrainPlayerProperty);
			Add<SetEmailReq, SetEmailRes>(P_GAME_SET_EMAIL_REQ, P_GAME_SET_EMAIL_RES, SetEmail);
			Add<UpdateNameReq, UpdateNameRes>(P_GAME_UPDATE_NAME_REQ, P_GAME_UPDATE_NAME_RES, UpdateName);
			Add<UpdatePasswordReq, UpdatePasswordRes>(P_GAME_UPDATE_PASSWORD_REQ, P_GAME_UPDATE_PASSWORD_RES, UpdatePassword);
		}

		// A new weapon of that config entry at level 1, with a fresh guid.
		static Equipment NewWeapon(int equipmentID)
		{
			return new Equipment { guid = Guid.NewGuid().ToByteArray(), equipmentID = equipmentID, level = 1 };
		}

		// The player gets the first weapon of the chosen proficiency in EquipmentConfig, and base proficiencies from
		// CharacterGrowthConfig's initialization entries: the chosen one's SpecialtyValue, the others' InitValue.
		int ChooseProficient(Session s, ChooseProficientReq req, ChooseProficientRes res)
		{
			AvatarData avatar = s.Account.Player.avatarData;
			if (avatar == null)
				return E_GAME_CHOOSE_PROFICIENT_FAILED;
			if (avatar.hasChooseProficient)
				return E_GAME_CHOOSE_PROFICIENT_FAILED_HAS_CHOOSE;
			avatar.hasChooseProficient = true;
			avatar.avatarProperty = new AvatarProperty
			{
				baseRemoteWeaponProficient = InitialProficient(_EquipmentProficientType.Piercing, req.proficientType),
				baseLightWeaponProficient = InitialProficient(_EquipmentProficientType.Slashing, req.proficientType),
				baseHeavyWeaponProficient = InitialProficient(_EquipmentProficientType.Bludgeoning, req.proficientType),
			};
			res.avatarProperty = avatar.avatarProperty;
			for (int i = 0; i < equipmentConfig.GetEquipmentCount(); i++)
			{
				EquipmentConfig.Equipment e = equipmentConfig.GetEquipmentByIndex(i);
				if (e.EquipmentType == EquipmentConfig._EquipmentType.Weapon && e.ProficientType == req.proficientType)
				{
					Equipment weapon = NewWeapon(e.ID);
					avatar.equipments.Add(weapon);
					res.equipment.Add(weapon);
					break;
				}
			}
			UpdateBattlePower(avatar);
			return E_GAME_CHOOSE_PROFICIENT_SUCCESS;
		}

		// No code plays the rounds: the record is empty, the higher battle power wins (the challenger on a tie), and each
		// side gains what CommonAlgorithm gives for the other side's battle power, as a win or a loss.
		int Combat(Session s, CombatReq req, CombatRes res)
		{
			Account opponent;
			PlayerData me = s.Account.Player;
			if (me.avatarData == null || !accountsByID.TryGetValue(req.opponentID, out opponent) || opponent == s.Account || opponent.Player.avatarData == null)
				return E_COMBAT_COMBAT_FAILED;
			RecoverBattlePoint(s.Account);
			if (me.avatarData.battlePoint < constants.BattlePointCostPerBattle)
				return E_COMBAT_COMBAT_BATTLE_POINT_NOT_ENOUGH;
			me.avatarData.battlePoint -= constants.BattlePointCostPerBattle;
			return Fight(me, opponent.Player, req, res);
		}

		// The battle between the player and another (a player, or a dungeon's monster).
		int Fight(PlayerData me, PlayerData other, CombatReq req, CombatRes res)
		{
			PlayerData[] players = { me, other };
			int winner = players[0].avatarData.avatarAttrib.battlePower >= players[1].avatarData.avatarAttrib.battlePower ? 0 : 1;
			CombatResult record = new CombatResult { mapID = sceneConfig.GetScentByIndexInType(SceneConfig._Type.Level, 0).ID, combatRecord = new CombatRecord() };
			for (int i = 0; i < 2; i++)
			{
				AvatarData avatar = players[i].avatarData;
				record.playerDatas.Add(CombatantOf(players[i]));
				record.playerCombatAttribs.Add(new CombatAttribute { HP = avatar.avatarAttrib.HP, MaxHP = avatar.avatarAttrib.HP, OriginalHP = -1 });

				int winExp, loseExp, winGold, loseGold, dropGold, winStone, loseStone, dropStone;
				CommonAlgorithm.CalculateRewardByBattlePower(players[1 - i].avatarData.avatarAttrib.battlePower, out winExp, out loseExp, out winGold, out loseGold, out dropGold, out winStone, out loseStone, out dropStone);
				bool won = i == winner;
				record.results.Add(new CombatResult.Result
				{
					playerIndex = i,
					isWinner = won,
					expGain = (int)((won ? winExp : loseExp) * constants.CombatRewardEXPFactor),
					moneyGain = (int)((won ? winGold : loseGold) * constants.CombatRewardMoneyFactor),
					skillStoneGain = won ? winStone : loseStone,
					dropMoney = dropGold,
					dropSkillStone = dropStone,
					leftHP = won ? avatar.avatarAttrib.HP : 0,
					endAction = new ActionRecord { actionID = actionConfig.GetActionByIndex(0).ID, srcAvatarIndex = i, targetAvatarIndex = 1 - i },
				});
			}

			for (int i = 0; i < 2; i++)
			{
				CombatResult.Result r = record.results[i];
				AvatarLevelup levelup = Gain(players[i], r.expGain, r.moneyGain, r.skillStoneGain);
				if (i == 0 && levelup != null)
					record.levelup = new Levelup { avatarLevelup = levelup };
				// A dungeon's stage is no battle in the wins and battles counted (UIDlgBattleSummary, SysBtPlayer).
				if (req.combatType == _CombatType.COMBAT_WITH_DUNGEON_MONSTER)
					continue;
				AddStatistic(players[i].avatarData, _StatsType.CombatCount, 1);
				players[i].avatarData.socialUnit.combatCount++;
				if (r.isWinner)
				{
					AddStatistic(players[i].avatarData, _StatsType.CombatWinCount, 1);
					players[i].avatarData.socialUnit.winCount++;
				}
			}

			res.combatRecord = record;
			res.combatType = req.combatType;
			res.guid = Guid.NewGuid().ToByteArray();
			res.titleID = me.avatarData.socialUnit.titleID;
			return E_COMBAT_COMBAT_SUCCESS;
		}

		int InitialProficient(int type, int chosen)
		{
			CharacterGrowthConfig.EquipmentProficientInitialization init = growthConfig.GetEquipmentProficientInitializationSettingsByType(type);
			return init == null ? 0 : type == chosen ? init.SpecialtyValue : init.InitValue;
		}

		// A spent battle point comes back after BattlePointGenerateTime (ms), up to the level's maximum, as the main menu
		// counts them; the client takes the time left to the next one at login.
		void RecoverBattlePoint(Account a)
		{
			AvatarData avatar = a.Player.avatarData;
			int max = levelConfig.GetLevelData(avatar.avatarAttrib.level).MaxBattlePoint;
			int time = constants.BattlePointGenerateTime;
			long now = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
			avatar.battlePointRecoverRemainingTime = 0;
			if (avatar.battlePoint >= max || time <= 0)
			{
				a.BattlePointFrom = now;
				return;
			}
			int gained = (int)Math.Min((now - a.BattlePointFrom) / time, max - avatar.battlePoint);
			avatar.battlePoint += gained;
			a.BattlePointFrom += (long)gained * time;
			if (avatar.battlePoint < max)
				avatar.battlePointRecoverRemainingTime = (int)(time - (now - a.BattlePointFrom));
		}

		// What the battle shows of a player, as it stood before the battle.
		static PlayerData CombatantOf(PlayerData p)
		{
			AvatarData a = p.avatarData;
			AvatarData copy = new AvatarData
			{
				avatarID = a.avatarID,
				avatarType = a.avatarType,
				avatarName = a.avatarName,
				avatarResID = a.avatarResID,
				iconID = a.iconID,
				avatarAttrib = new AvatarAttribute { level = a.avatarAttrib.level, HP = a.avatarAttrib.HP, battlePower = a.avatarAttrib.battlePower, experience = a.avatarAttrib.experience },
				socialUnit = new SocialUnit { gameAccountID = a.socialUnit.gameAccountID, kodName = a.socialUnit.kodName, kodIconID = a.socialUnit.kodIconID, level = a.socialUnit.level, battlePower = a.socialUnit.battlePower, avatarType = a.socialUnit.avatarType, titleID = a.socialUnit.titleID },
			};
			copy.facades.AddRange(a.facades);
			copy.equippedEquipment.AddRange(a.equippedEquipment);
			return new PlayerData { accountID = p.accountID, avatarData = copy };
		}

		// Adds exp (levelling up as the client's PlayerCache.LocalAvatarGainExp does), money and skill stones; the new
		// level when one was reached.
		AvatarLevelup Gain(PlayerData p, int exp, int money, int skillStones)
		{
			AvatarAttribute attrib = p.avatarData.avatarAttrib;
			int level = attrib.level;
			attrib.experience += exp;
			while (true)
			{
				if (attrib.level == levelConfig.GetMaxLevel())
				{
					attrib.experience = 0;
					break;
				}
				LevelConfig.LevelData next = levelConfig.GetLevelData(attrib.level + 1);
				if (attrib.experience < next.ExpRequired)
					break;
				attrib.level = next.Level;
				attrib.experience -= next.ExpRequired;
			}
			p.gameMoney += money;
			AddSkillStones(p.avatarData, skillStones);
			if (attrib.level == level)
				return null;

			p.avatarData.socialUnit.level = attrib.level;
			UpdateBattlePower(p.avatarData);
			return new AvatarLevelup { level = attrib.level, experience = attrib.experience, hp = attrib.HP };
		}

		// HP and battle power from the level, proficiencies, equipped weapons and worn looks, as the client's
		// PlayerCache.CalculateAttributes reckons them.
		static void UpdateBattlePower(AvatarData avatar)
		{
			AvatarProperty property = avatar.avatarProperty ?? new AvatarProperty();
			List<CommonAlgorithm.Proficient> proficients = new List<CommonAlgorithm.Proficient>
			{
				new CommonAlgorithm.Proficient(_EquipmentProficientType.Piercing, property.baseRemoteWeaponProficient + property.remoteWeaponProficient),
				new CommonAlgorithm.Proficient(_EquipmentProficientType.Slashing, property.baseLightWeaponProficient + property.lightWeaponProficient),
				new CommonAlgorithm.Proficient(_EquipmentProficientType.Bludgeoning, property.baseHeavyWeaponProficient + property.heavyWeaponProficient),
			};
			List<CommonAlgorithm.Equipment> weapons = avatar.equippedEquipment.ConvertAll(e => new CommonAlgorithm.Equipment(e.equipmentID, e.level, e.qualityLevel));
			List<int> looks = avatar.facades.FindAll(f => f.isEquipped).ConvertAll(f => f.facadeID);
			int level = avatar.avatarAttrib.level;
			CommonAlgorithm.Attribute maxHP = CommonAlgorithm.CalculateAvatarAttribute(level, proficients, weapons, looks, false, false).Find(a => a.type == AvatarAttributeType.MaxHP);
			avatar.avatarAttrib.HP = maxHP == null ? 0 : (int)maxHP.value;
			avatar.avatarAttrib.battlePower = (int)CommonAlgorithm.CalculateBattlePower(level, proficients, weapons, looks);
			avatar.socialUnit.battlePower = avatar.avatarAttrib.battlePower;
		}

		// Skill stones are the consumable of the SkillStone item type, as the client keeps them.
		void AddSkillStones(AvatarData avatar, int count)
		{
			if (count == 0)
				return;
			AddConsumable(avatar, itemConfig.GetItemByType(ItemConfig.Item._Type.SkillStone).ID, count);
		}

		static void AddStatistic(AvatarData avatar, int id, int count)
		{
			AvatarStatistics stat = avatar.avatarStatistics.Find(a => a.id == id);
			if (stat == null)
				avatar.avatarStatistics.Add(stat = new AvatarStatistics { id = id });
			stat.value += count;
		}

		// The money and skill stones picked up in the battle.
		int AddCombatBonus(Session s, AddCombatBonusReq req, AddCombatBonusRes res)
		{
			s.Account.Player.gameMoney += req.bonus;
			AddSkillStones(s.Account.Player.avatarData, req.skillStone);
			res.bonus = req.bonus;
			res.skillStone = req.skillStone;
			return E_GAME_ADD_COMBAT_BONUS_SUCCESS;
		}

		// A roll (isSave false) costs what the training type costs at the player's level, as UIDlgSelfTraining deducts
		// it; a save adds the rolled deltas, a trained value reaching the level's limit being set to the limit.
		int TrainPlayerProperty(Session s, TrainPlayerPropertyReq req, TrainPlayerPropertyRes res)
		{
			PlayerData p = s.Account.Player;
			AvatarData avatar = p.avatarData;
			if (avatar == null || avatar.avatarProperty == null || req.trainType < 0 || req.trainType >= growthConfig.GetEquipmentProficientGrowthCount())
				return E_GAME_TRAIN_PLAYER_PROPERTY_FAILED;
			if (!req.isSave)
			{
				CharacterGrowthConfig.EquipmentProficientGrowth setting = growthConfig.GetEquipmentProficientGrowth(req.trainType);
				int cost = setting.GetCostCountByLevel(avatar.avatarAttrib.level);
				if (setting.CurrencyType == _CurrencyType.Gold && p.gameMoney >= cost)
					p.gameMoney -= cost;
				else if (setting.CurrencyType == _CurrencyType.Coin && p.realMoney >= cost)
					p.realMoney -= cost;
				else
					return E_GAME_TRAIN_PLAYER_PROPERTY_FAILED_NO_ENOUGH_MONEY;
				return E_GAME_TRAIN_PLAYER_PROPERTY_SUCCESS;
			}
			LevelConfig.ProficientLimitSetting limit = levelConfig.GetLevelData(avatar.avatarAttrib.level).ProficientLimit;
			AvatarProperty property = avatar.avatarProperty;
			foreach (DeltaValue d in req.deltaValues)
			{
				if (d.type == AvatarPropertyType.HeavyWeaponProficient)
					property.heavyWeaponProficient = Math.Min(property.heavyWeaponProficient + d.deltaValue, limit.Bludgeoning);
				else if (d.type == AvatarPropertyType.LightWeaponProficient)
					property.lightWeaponProficient = Math.Min(property.lightWeaponProficient + d.deltaValue, limit.Slashing);
				else if (d.type == AvatarPropertyType.RemoteWeaponProficient)
					property.remoteWeaponProficient = Math.Min(property.remoteWeaponProficient + d.deltaValue, limit.Piercing);
			}
			UpdateBattlePower(avatar);
			return E_GAME_TRAIN_PLAYER_PROPERTY_SUCCESS;
		}

		int SetEmail(Session s, SetEmailReq req, SetEmailRes res)
		{
			s.Account.Player.email = req.email;
			s.Account.Player.realMoney += EmailMoney;
			return E_GAME_SET_EMAIL_SUCCESS;
		}

		// The nickname shows before the account name wherever the client names a player.
		int UpdateName(Session s, UpdateNameReq req, UpdateNameRes res)
		{
			s.Account.Player.avatarData.socialUnit.thirdPartyName = req.name;
			return E_GAME_UPDATE_NAME_SUCCESS;
		}

		// The client sends the same MD5 of the password that its login sends.
		int UpdatePassword(Session s, UpdatePasswordReq req, UpdatePasswordRes res)
		{
			s.Account.Password = req.newPassword;
			return E_GAME_UPDATE_PASSWORD_SUCCESS;
		}
	}
}
