// Stand-in for the game server's player requests: the proficiency choice, combat and its rewards.
using System;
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

		// The statistics the profile reads: battles won and battles fought.
		const int StatWins = 8, StatPlays = 13;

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

			Add<ChooseProficientReq, ChooseProficientRes>(P_GAME_CHOOSE_PROFICIENT_REQ, P_GAME_CHOOSE_PROFICIENT_RES, ChooseProficient);
			Add<CombatReq, CombatRes>(P_GAME_COMBAT_REQ, P_COMBAT_COMBAT_RES, Combat);
			Add<AddCombatBonusReq, AddCombatBonusRes>(P_GAME_ADD_COMBAT_BONUS_REQ, P_GAME_ADD_COMBAT_BONUS_RES, AddCombatBonus);
		}

		// A new weapon of that config entry at level 1, with a fresh guid.
		static Equipment NewWeapon(int equipmentID)
		{
			return new Equipment { guid = Guid.NewGuid().ToByteArray(), equipmentID = equipmentID, level = 1 };
		}

		// The player gets the first weapon of the chosen proficiency in EquipmentConfig and a property with no points yet.
		int ChooseProficient(Session s, ChooseProficientReq req, ChooseProficientRes res)
		{
			AvatarData avatar = s.Account.Player.avatarData;
			if (avatar == null)
				return E_GAME_CHOOSE_PROFICIENT_FAILED;
			if (avatar.hasChooseProficient)
				return E_GAME_CHOOSE_PROFICIENT_FAILED_HAS_CHOOSE;
			avatar.hasChooseProficient = true;
			avatar.avatarProperty = new AvatarProperty();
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
			if (me.avatarData.battlePoint < constants.BattlePointCostPerBattle)
				return E_COMBAT_COMBAT_BATTLE_POINT_NOT_ENOUGH;

			PlayerData[] players = { me, opponent.Player };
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

			me.avatarData.battlePoint -= constants.BattlePointCostPerBattle;
			for (int i = 0; i < 2; i++)
			{
				CombatResult.Result r = record.results[i];
				AvatarLevelup levelup = Gain(players[i], r.expGain, r.moneyGain, r.skillStoneGain);
				if (i == 0 && levelup != null)
					record.levelup = new Levelup { avatarLevelup = levelup };
				AddStatistic(players[i].avatarData, StatPlays, 1);
				if (r.isWinner)
					AddStatistic(players[i].avatarData, StatWins, 1);
			}

			res.combatRecord = record;
			res.combatType = req.combatType;
			res.guid = Guid.NewGuid().ToByteArray();
			res.titleID = me.avatarData.socialUnit.titleID;
			return E_COMBAT_COMBAT_SUCCESS;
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

			// The new level's base attributes, as a new avatar gets its first level's.
			LevelConfig.LevelData reached = levelConfig.GetLevelData(attrib.level);
			attrib.HP = (int)reached.BaseAttribute.GetAttrib(AvatarAttributeType.MaxHP);
			attrib.battlePower = (int)reached.BaseAttribute.BP;
			p.avatarData.socialUnit.level = attrib.level;
			p.avatarData.socialUnit.battlePower = attrib.battlePower;
			return new AvatarLevelup { level = attrib.level, experience = attrib.experience, hp = attrib.HP };
		}

		// Skill stones are the consumable of the SkillStone item type, as the client keeps them.
		void AddSkillStones(AvatarData avatar, int count)
		{
			if (count == 0)
				return;
			int id = itemConfig.GetItemByType(ItemConfig.Item._Type.SkillStone).ID;
			Consumable stones = avatar.consumables.Find(c => c.consumableID == id);
			if (stones == null)
				avatar.consumables.Add(stones = new Consumable { consumableID = id });
			stones.amount += count;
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
	}
}
