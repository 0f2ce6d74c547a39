// Stand-in for the game server's weapon and skill requests: equip, upgrade, inherit, sell, skill reroll and upgrade,
// kept in the player's equipment, equipped list, battle power, money, consumables, skills and statistics.
using System.Collections.Generic;
using System.Linq;
using ClientServerCommon;
using com.weldanix.corgi.protocol;
using static com.weldanix.corgi.protocol.Protocols;
using SkillUpgradeConfig = ClientServerCommon.SkillUpgradeConfig;

namespace GameServer
{
	public partial class GameService
	{
		SkillUpgradeConfig skillUpgradeConfig;

		partial void AddWeaponJobs(ICfgParser parser)
		{
			// The player's jobs load EquipmentConfig, itemConfig and ActionConfig, and give the level table to ConfigDatabase,
			// where the upgrade and inherit costs read it.
			skillUpgradeConfig = Load<SkillUpgradeConfig>(parser, "SkillUpgradeConfig");

			Add<EquipWeaponReq, EquipWeaponRes>(P_GAME_EQUIP_WEAPON_REQ, P_GAME_EQUIP_WEAPON_RES, EquipWeapon);
			Add<UnequipWeaponReq, UnequipWeaponRes>(P_GAME_UNEQUIP_WEAPON_REQ, P_GAME_UNEQUIP_WEAPON_RES, UnequipWeapon);
			Add<UpgradeEquipmentLevelReq, UpgradeEquipmentLevelRes>(P_GAME_UPGRADE_EQUIPMENT_LEVEL_REQ, P_GAME_UPGRADE_EQUIPMENT_LEVEL_RES, UpgradeEquipmentLevel);
			Add<UpgradeEquipmentQualityReq, UpgradeEquipmentQualityRes>(P_GAME_UPGRADE_EQUIPMENT_QUALITY_REQ, P_GAME_UPGRADE_EQUIPMENT_QUALITY_RES, UpgradeEquipmentQuality);
			Add<FillUpgradeEquipmentQualityMaterialReq, FillUpgradeEquipmentQualityMaterialRes>(P_GAME_FILL_UPGRADE_EQUIPMENT_QUALITY_MATERIAL_REQ, P_GAME_FILL_UPGRADE_EQUIPMENT_QUALITY_MATERIAL_RES, FillUpgradeEquipmentQualityMaterial);
			Add<InheritEquipmentReq, InheritEquipmentRes>(P_GAME_INHERITE_EQUIPMENT_REQ, P_GAME_INHERITE_EQUIPMENT_RES, InheritEquipment);
			Add<SellEquipmentReq, SellEquipmentRes>(P_GAME_SELL_EQUIPMENT_REQ, P_GAME_SELL_EQUIPMENT_RES, SellEquipment);
			Add<RefreshWeaponSkillReq, RefreshWeaponSkillRes>(P_GAME_REFRESH_WEAPONSKILL_REQ, P_GAME_REFRESH_WEAPONSKILL_RES, RefreshWeaponSkill);
			Add<SaveWeaponSkillReq, SaveWeaponSkillRes>(P_GAME_SAVE_WEAPONSKILL_REQ, P_GAME_SAVE_WEAPONSKILL_RES, SaveWeaponSkill);
			Add<UpgradeSkillReq, UpgradeSkillRes>(P_GAME_UPGRADE_SKILL_REQ, P_GAME_UPGRADE_SKILL_RES, UpgradeSkill);
		}

		// The player's weapon with that guid (as the client sends it), or null.
		static Equipment WeaponOf(Session s, byte[] guid)
		{
			return guid == null ? null : s.Account.Player.avatarData.equipments.FirstOrDefault(e => e.guid.SequenceEqual(guid));
		}

		static void RemoveWeapon(AvatarData avatar, Equipment weapon)
		{
			avatar.equipments.Remove(weapon);
			avatar.equippedEquipment.RemoveAll(e => e.guid.SequenceEqual(weapon.guid));
		}

		static void AddConsumable(AvatarData avatar, int id, int amount)
		{
			Consumable c = avatar.consumables.FirstOrDefault(x => x.consumableID == id);
			if (c == null)
				avatar.consumables.Add(c = new Consumable { consumableID = id });
			c.amount += amount;
		}

		int EquipWeapon(Session s, EquipWeaponReq req, EquipWeaponRes res)
		{
			res.newWeaponGuid = req.newWeaponGuid;
			Equipment weapon = WeaponOf(s, req.newWeaponGuid);
			if (weapon == null)
				return E_GAME_EQUIP_WEAPON_NEW_WEAPON_NOT_EXISTED;
			AvatarData avatar = s.Account.Player.avatarData;
			if (!avatar.equippedEquipment.Any(e => e.guid.SequenceEqual(weapon.guid)))
				avatar.equippedEquipment.Add(weapon);
			UpdateBattlePower(avatar);
			return E_GAME_EQUIP_WEAPON_SUCCESS;
		}

		int UnequipWeapon(Session s, UnequipWeaponReq req, UnequipWeaponRes res)
		{
			res.weaponGuid = req.weaponGuid;
			if (req.weaponGuid == null || s.Account.Player.avatarData.equippedEquipment.RemoveAll(e => e.guid.SequenceEqual(req.weaponGuid)) == 0)
				return E_GAME_UNEQUIP_WEAPON_WEAPON_NOT_EXISTED;
			UpdateBattlePower(s.Account.Player.avatarData);
			return E_GAME_UNEQUIP_WEAPON_SUCCESS;
		}

		// UIPnlWpnStrengthen: one level for the UpgradeLevelSetting's cost at the weapon's level.
		int UpgradeEquipmentLevel(Session s, UpgradeEquipmentLevelReq req, UpgradeEquipmentLevelRes res)
		{
			Equipment weapon = WeaponOf(s, req.guid);
			if (weapon == null)
				return E_GAME_UPGRADE_EQUIPMENT_LEVEL_FAILED_NO_WEAPON;
			EquipmentConfig.UpgradeLevelSetting setting = equipmentConfig.GetUpgradeLevelSetting(equipmentConfig.GetEquipmentByID(weapon.equipmentID).EquipmentType, weapon.qualityLevel);
			if (setting == null)
				return E_GAME_UPGRADE_EQUIPMENT_LEVEL_FAILED;
			s.Account.Player.gameMoney -= setting.GetUpgradeCost(weapon.level);
			weapon.level++;
			UpdateBattlePower(s.Account.Player.avatarData);
			return E_GAME_UPGRADE_EQUIPMENT_LEVEL_SUCCESS;
		}

		EquipmentConfig.UpgradeQualitySetting UpgradeQualitySettingOf(Equipment weapon)
		{
			EquipmentConfig.Equipment cfg = equipmentConfig.GetEquipmentByID(weapon.equipmentID);
			return equipmentConfig.GetUpgradeQualitySetting(cfg.EquipmentType, cfg.SubType, weapon.qualityLevel);
		}

		// UIPnlWpnChangeQuality: the quality's material items are used up, the level moves by UpgradeQualityLevelFactor
		// (never below 1) and the quality goes up by one.
		int UpgradeEquipmentQuality(Session s, UpgradeEquipmentQualityReq req, UpgradeEquipmentQualityRes res)
		{
			Equipment weapon = WeaponOf(s, req.guid);
			if (weapon == null)
				return E_GAME_UPGRADE_EQUIPMENT_QUALITY_EQUIPMENT_NOT_EXIST;
			EquipmentConfig.UpgradeQualitySetting setting = UpgradeQualitySettingOf(weapon);
			if (setting == null)
				return E_GAME_UPGRADE_EQUIPMENT_QUALITY_CONFIG_NOT_EXIST;
			for (int i = 0; i < setting.GetRequirementCount(); i++)
				if (setting.GetRequirement(i).Type == EquipmentConfig.UpgradeQualitySetting.Requirement._Type.Item)
					AddConsumable(s.Account.Player.avatarData, setting.GetRequirement(i).Value, -setting.GetRequirement(i).Count);
			weapon.level = System.Math.Max(1, weapon.level + equipmentConfig.UpgradeQualityLevelFactor);
			weapon.qualityLevel++;
			UpdateBattlePower(s.Account.Player.avatarData);
			return E_GAME_UPGRADE_EQUIPMENT_QUALITY_SUCCESS;
		}

		// The missing materials are bought: FillRequirementCost coins for the whole list of ordinary materials, in
		// proportion to the share filled (the unlock book can't be bought).
		int FillUpgradeEquipmentQualityMaterial(Session s, FillUpgradeEquipmentQualityMaterialReq req, FillUpgradeEquipmentQualityMaterialRes res)
		{
			Equipment weapon = WeaponOf(s, req.guid);
			if (weapon == null)
				return E_GAME_FILL_UPGRADE_EQUIPMENT_QUALITY_MATERIAL_FAILED;
			EquipmentConfig.UpgradeQualitySetting setting = UpgradeQualitySettingOf(weapon);
			if (setting == null)
				return E_GAME_FILL_UPGRADE_EQUIPMENT_QUALITY_MATERIAL_FAILED;
			int total = 0, filled = 0;
			for (int i = 0; i < setting.GetRequirementCount(); i++)
			{
				EquipmentConfig.UpgradeQualitySetting.Requirement r = setting.GetRequirement(i);
				if (r.Type == EquipmentConfig.UpgradeQualitySetting.Requirement._Type.Item && itemConfig.GetItemByID(r.Value).Type != ItemConfig.Item._Type.EquipmentBook)
					total += r.Count;
			}
			foreach (DeltaValue material in req.materials)
			{
				AddConsumable(s.Account.Player.avatarData, material.type, material.deltaValue);
				filled += material.deltaValue;
			}
			if (total > 0)
				s.Account.Player.realMoney -= (int)(setting.FillRequirementCost * ((float)filled / total));
			return E_GAME_FILL_UPGRADE_EQUIPMENT_QUALITY_MATERIAL_SUCCESS;
		}

		// UIPnlWpnInherit: the inheriting weapon takes the other's level and quality, the other goes, and the inherit
		// cost of the other's type, level and quality is paid.
		int InheritEquipment(Session s, InheritEquipmentReq req, InheritEquipmentRes res)
		{
			Equipment heir = WeaponOf(s, req.inheritGuid), old = WeaponOf(s, req.beInheritGuid);
			if (heir == null || old == null || heir == old)
				return E_GAME_INHERITE_EQUIPMENT_EQUIPMENT_NOT_EXIST;
			s.Account.Player.gameMoney -= equipmentConfig.GetEquipmentInheritCost(equipmentConfig.GetEquipmentByID(old.equipmentID).EquipmentType, old.level, old.qualityLevel);
			heir.level = old.level;
			heir.qualityLevel = old.qualityLevel;
			RemoveWeapon(s.Account.Player.avatarData, old);
			UpdateBattlePower(s.Account.Player.avatarData);
			return E_GAME_INHERITE_EQUIPMENT_SUCCESS;
		}

		int SellEquipment(Session s, SellEquipmentReq req, SellEquipmentRes res)
		{
			Equipment weapon = WeaponOf(s, req.guid);
			if (weapon == null)
				return E_GAME_SELL_EQUIPMENT_EQUIPMENT_NOT_EXIST;
			s.Account.Player.gameMoney += equipmentConfig.GetEquipmentSellPrice(equipmentConfig.GetEquipmentByID(weapon.equipmentID).EquipmentType, weapon.level, weapon.qualityLevel);
			RemoveWeapon(s.Account.Player.avatarData, weapon);
			UpdateBattlePower(s.Account.Player.avatarData);
			return E_GAME_SELL_EQUIPMENT_SUCCESS;
		}

		// The client draws the new skills; the reroll is paid in ResetSkillCurrencyType at the price for the locked
		// count and the rerolls made so far (the ResetSkillCount statistic, which the client reads at login).
		int RefreshWeaponSkill(Session s, RefreshWeaponSkillReq req, RefreshWeaponSkillRes res)
		{
			if (WeaponOf(s, req.weaponGuid) == null)
				return E_GAME_REFRESH_WEAPONSKILL_FAILED;
			AvatarData avatar = s.Account.Player.avatarData;
			AvatarStatistics times = avatar.avatarStatistics.Find(x => x.id == _StatsType.ResetSkillCount);
			int cost = skillUpgradeConfig.GetResetSkillTotalCost(req.lockedNumber, times == null ? 0 : times.value);
			if (skillUpgradeConfig.ResetSkillCurrencyType == _CurrencyType.Coin)
				s.Account.Player.realMoney -= cost;
			else
				s.Account.Player.gameMoney -= cost;
			AddStatistic(avatar, _StatsType.ResetSkillCount, 1);
			return E_GAME_REFRESH_WEAPONSKILL_SUCCESS;
		}

		// The saved skills are the weapon's; a skill the player lacks joins its skills at level 1, as the client adds it.
		int SaveWeaponSkill(Session s, SaveWeaponSkillReq req, SaveWeaponSkillRes res)
		{
			Equipment weapon = WeaponOf(s, req.weaponGuid);
			if (weapon == null)
				return E_GAME_SAVE_WEAPONSKILL_FAILED;
			weapon.skillID.Clear();
			weapon.skillID.AddRange(req.skillIDs);
			foreach (int id in req.skillIDs)
				SkillOf(s.Account.Player.avatarData, id);
			return E_GAME_SAVE_WEAPONSKILL_SUCCESS;
		}

		// A story quest's item reward, as UIDlgTaskComplete gives it: a weapon under the guid the finish request names, a
		// material or other consumable item into the consumables.
		void GiveRewardItem(Account a, QuestConfig.Reward reward, byte[] weaponGuid)
		{
			if (reward.Type != QuestConfig.Reward._Type.Item)
				return;
			if (IDSeg.ToAssetType(reward.ItemID) == IDSeg._AssetType.Weapon && equipmentConfig.GetEquipmentByID(reward.ItemID) != null)
				a.Player.avatarData.equipments.Add(new Equipment { guid = weaponGuid, equipmentID = reward.ItemID, level = reward.Level, qualityLevel = reward.QualityLevel });
			else
			{
				ItemConfig.Item item = itemConfig.GetItemByID(reward.ItemID);
				if (item != null && (item.Type == ItemConfig.Item._Type.EquipmentMaterial || item.Type == ItemConfig.Item._Type.Consumable || item.Type == ItemConfig.Item._Type.BattleItem))
					AddConsumable(a.Player.avatarData, reward.ItemID, reward.Count);
			}
		}

		// The player's skill; one that only a weapon carries yet is the player's at level 1 (PlayerCache.InitializeAvatarWeapon).
		static Skill SkillOf(AvatarData avatar, int id)
		{
			Skill skill = avatar.skill.FirstOrDefault(x => x.skillID == id);
			if (skill == null && avatar.equipments.Any(e => e.skillID.Contains(id)))
				avatar.skill.Add(skill = new Skill { skillID = id, level = 1, isOpen = true });
			return skill;
		}

		// UIDlgSkillInfor: the next level's stones are paid (and its gold when the player asks for protection). The upgrade
		// takes at the stones' SuccessRate; a failure lowers the skill by FailedLevel (not below level 1, where a skill
		// starts; a protected one keeps its level) and answers LEVEL_DEGRAEDED, which the client takes as a result too.
		int UpgradeSkill(Session s, UpgradeSkillReq req, UpgradeSkillRes res)
		{
			AvatarData avatar = s.Account.Player.avatarData;
			Skill skill = SkillOf(avatar, req.skillID);
			CombatTurn turn = actionConfig.GetCombatTurnByID(req.skillID);
			if (skill == null || turn == null)
				return E_GAME_UPGRADE_SKILL_SKILL_NOT_EXIST;
			SkillUpgradeConfig.SkillUpgradeSetting next = skillUpgradeConfig.GetSkillUpgradeSettingSetting(turn.SkillType, skill.level + 1);
			if (next == null)
				return E_GAME_UPGRADE_SKILL_SKILL_REACHED_MAX_LEVEL;
			SkillUpgradeConfig.SkillUpgradeSetting.Upgrade stones = next.GetUpgradeSettingByType(SkillUpgradeConfig.SUConsumeType.Stone);
			SkillUpgradeConfig.SkillUpgradeSetting.Upgrade protect = next.GetUpgradeSettingByType(SkillUpgradeConfig.SUConsumeType.Coin);
			if (stones != null)
				AddSkillStones(avatar, -stones.Count);
			if (req.isVipLevelUp && protect != null)
				s.Account.Player.gameMoney -= protect.Count;
			bool success = stones == null || System.Random.Shared.NextDouble() < stones.SuccessRate;
			if (success)
				skill.level++;
			else if (!(req.isVipLevelUp && protect != null))
				skill.level = System.Math.Max(1, skill.level - stones.FailedLevel);
			res.skillID = skill.skillID;
			res.skillLevel = skill.level;
			return success ? E_GAME_UPGRADE_SKILL_SUCCESS : E_GAME_UPGRADE_SKILL_LEVEL_DEGRAEDED;
		}
	}
}
