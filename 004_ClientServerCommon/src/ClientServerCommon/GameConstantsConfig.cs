/*
 * Holds game-wide tuning values read from a "Constants" XML element and serves them through
 * read-only properties and lookup methods. Fields start with built-in defaults. Load walks the
 * element's children once, and each recognized tag either overwrites one field, fills one of the
 * two attribute dictionaries, or appends to one of the two lists. Several getters return fixed
 * numbers that configuration cannot change, while a few properties also have public setters so
 * other code can replace values after loading. Lookups by attribute type fall back to 0, or to 1
 * for weapon battle-power factors, when nothing was loaded for that type.
 */
namespace ClientServerCommon
{
	using System;
	using System.Collections.Generic;
	using System.Security;
	using UnityEngine;

	public class GameConstantsConfig : ConfigBase
	{
		/// <summary>
		/// The initializers here are the values seen when Load never meets the matching tag. Most
		/// Load cases pass the field itself as the parser fallback, so the value a field holds
		/// before loading also carries through a bad entry.
		/// </summary>
		private string localCombatRecord = string.Empty;
		private int shareMessageGoldCount = 1;
		private float followerWorkBonus = 0.3f;
		/// <summary>
		/// No Load case and no setter writes this private field, so ScreenShotName always returns
		/// "ScreenShot.png".
		/// </summary>
		private string screenShotName = "ScreenShot.png";
		private float weaponFusionCriticalRate = 0.1f;
		private float weaponFusionCriticalMaxFactor = 10f;
		private float weaponFusionCriticalMinFactor = 3f;
		private float exp_WeaponFusionFactor;
		private float bp_DisplayFactor = 1f;
		private float damge_FloatRate;
		private float calcMaxHP_AvatarFactor = 0.5f;
		private float calcMaxHP_WeaponFactor = 0.5f;
		private int maxCombatTurnCount = 20;
		private float battleDamageFloatFactor = 0.1f;
		private int battlePointGenerateTime;
		private int questPointGenerateTime;
		private int battlePointCostPerBattle;
		private int setReferrerCodeRewardCount = 5;
		private int setEmailRewardCount = 5;
		private int maxBattleCharacterCounts_Tencent_CN = 40;
		private int maxBattleCharacterCounts_GalviTra_EN = 60;
		private int maxWorldCharacterCount_Tencent_CN = 73;
		private int maxWorldCharacterCount_GalviTra_EN = 120;
		private int maxPrivateCharacterCount_Tencent_CN = 52;
		/// <summary>
		/// Unlike the neighbouring limits this is a public field, so outside code can change it
		/// directly, without Load and despite the property being read-only.
		/// </summary>
		public int maxPrivateCharacterCount_GalviTra_EN = 100;
		private int maxWorldChatTimes = 5;
		private float chatTimeBetween = 5f;
		private int maxWorldChatMessageCount = 30;
		private int maxGuildChatMessageCount = 30;
		private int maxPrivateChatMessageCount = 50;
		private int systemMessageCount = 15;
		private int maxChanllegeMonsterTimes = 5;
		private int canTSkipFightTimesPerDay = 5;
		/// <summary>
		/// Keyed by attribute type from "BaseAttribute" elements; a repeated Type replaces the
		/// earlier value rather than adding a second entry.
		/// </summary>
		private Dictionary<int, float> baseAttributes = new Dictionary<int, float>();
		/// <summary>
		/// For each attribute type, the pair's Key holds the "Diff" level difference and its Value
		/// holds the "Factor"; the two GetRateAttributeLevel methods each read one half.
		/// </summary>
		private Dictionary<int, KeyValuePair<int, float>> rateAttributeLevelDiffSetting = new Dictionary<int, KeyValuePair<int, float>>();
		private float baseUWSR;
		/// <summary>
		/// Public field, so its value can be set from outside as well as by the "USRFactor" tag.
		/// </summary>
		public float usrFactor;
		private int maxWeaponCountInInventory;
		private int weaponSharpen_EnableTime;
		private int weaponSharpen_MaxLevel = 5;
		private int maxFighterListCapability = 20;
		private float combatRewardEXPFactor = 1f;
		private float combatRewardMoneyFactor = 1f;
		private float combatRewardDropMoneyFactor = 1f;
		private float questRewardEXPFactor = 1f;
		private float questRewardGoldFactor = 1f;
		private float followerWorkRewardGoldFactor = 1f;
		private float questRewardCoinFactor = 1f;
		/// <summary>
		/// Filled only by appending in Load and never cleared there, so loading the same element
		/// twice doubles its entries.
		/// </summary>
		private List<float> raffleWeaponCostFactors = new List<float>();
		private string upgradeURL = string.Empty;
		private string upgradeMessage = string.Empty;
		/// <summary>
		/// A list rather than a dictionary: entries keep document order, duplicate types are kept,
		/// and the index-based getters address them by position.
		/// </summary>
		private List<KeyValuePair<int, float>> weaponBattlePowerFactor = new List<KeyValuePair<int, float>>();

		public GameConstantsConfig()
			: base(3)
		{
		}

		public string LocalCombatRecord
		{
			get
			{
				return this.localCombatRecord;
			}
		}

		public int ShareMessageGoldCount
		{
			get
			{
				return this.shareMessageGoldCount;
			}
		}

		public float FollowerWorkBonus
		{
			get
			{
				return this.followerWorkBonus;
			}
		}

		public string ScreenShotName
		{
			get
			{
				return this.screenShotName;
			}
		}

		public float WeaponFusionCriticalRate
		{
			get
			{
				return this.weaponFusionCriticalRate;
			}
		}

		public float WeaponFusionCriticalMaxFactor
		{
			get
			{
				return this.weaponFusionCriticalMaxFactor;
			}
		}

		public float WeaponFusionCriticalMinFactor
		{
			get
			{
				return this.weaponFusionCriticalMinFactor;
			}
		}

		public float Exp_WeaponFusionFactor
		{
			get
			{
				return this.exp_WeaponFusionFactor;
			}
		}

		public float BP_DisplayFactor
		{
			get
			{
				return this.bp_DisplayFactor;
			}
		}

		/// <summary>
		/// This value and the other constant getters below (slot counts, message and list limits)
		/// are not read from configuration; changing them needs a code change.
		/// </summary>
		public float Attribute_DisplayFactor
		{
			get
			{
				return 10f;
			}
		}

		public float Damge_FloatRate
		{
			get
			{
				return this.damge_FloatRate;
			}
		}

		public float CalcMaxHP_AvatarFactor
		{
			get
			{
				return this.calcMaxHP_AvatarFactor;
			}
		}

		public float CalcMaxHP_WeaponFactor
		{
			get
			{
				return this.calcMaxHP_WeaponFactor;
			}
		}

		public int BattlePointGenerateTime
		{
			get
			{
				return this.battlePointGenerateTime;
			}
		}

		public int QuestPointGenerateTime
		{
			get
			{
				return this.questPointGenerateTime;
			}
		}

		public int BattlePointCostPerBattle
		{
			get
			{
				return this.battlePointCostPerBattle;
			}
		}

		public int MaxCombatTurnCount
		{
			get
			{
				return this.maxCombatTurnCount;
			}
		}

		public float BattleDamageFloatFactor
		{
			get
			{
				return this.battleDamageFloatFactor;
			}
		}

		public int SetReferrerCodeRewardCount
		{
			get
			{
				return this.setReferrerCodeRewardCount;
			}
		}

		public int SetEmailRewardCount
		{
			get
			{
				return this.setEmailRewardCount;
			}
		}

		/// <summary>
		/// Each of these character limits exists in two variants that differ only by suffix; the
		/// class never chooses between them, so the caller decides which one applies.
		/// </summary>
		public int MaxBattleCharacterCounts_Tencent_CN
		{
			get
			{
				return this.maxBattleCharacterCounts_Tencent_CN;
			}
		}

		public int MaxBattleCharacterCounts_GalviTra_EN
		{
			get
			{
				return this.maxBattleCharacterCounts_GalviTra_EN;
			}
		}

		public int MaxWorldCharacterCount_Tencent_CN
		{
			get
			{
				return this.maxWorldCharacterCount_Tencent_CN;
			}
		}

		public int MaxWorldCharacterCount_GalviTra_EN
		{
			get
			{
				return this.maxWorldCharacterCount_GalviTra_EN;
			}
		}

		public int MaxPrivateCharacterCount_Tencent_CN
		{
			get
			{
				return this.maxPrivateCharacterCount_Tencent_CN;
			}
		}

		public int MaxPrivateCharacterCount_GalviTra_EN
		{
			get
			{
				return this.maxPrivateCharacterCount_GalviTra_EN;
			}
		}

		public int MaxWorldChatTimes
		{
			get
			{
				return this.maxWorldChatTimes;
			}
		}

		public float ChatTimeBetween
		{
			get
			{
				return this.chatTimeBetween;
			}
		}

		public int MaxWorldChatMessageCount
		{
			get
			{
				return this.maxWorldChatMessageCount;
			}
		}

		public int MaxGuildChatMessageCount
		{
			get
			{
				return this.maxGuildChatMessageCount;
			}
		}

		public int MaxPrivateChatMessageCount
		{
			get
			{
				return this.maxPrivateChatMessageCount;
			}
		}

		public int SystemMessageCount
		{
			get
			{
				return this.systemMessageCount;
			}
		}

		public float BaseUWSR
		{
			get
			{
				return this.baseUWSR;
			}
		}

		public int MaxChanllegeMonsterTimes
		{
			get
			{
				return this.maxChanllegeMonsterTimes;
			}
		}

		public int CanTSkipFightTimesPerDay
		{
			get
			{
				return this.canTSkipFightTimesPerDay;
			}
		}

		/// <summary>
		/// Pairs with GetBaseAttributeTypeByIdx to let callers enumerate the loaded base attributes
		/// by position.
		/// </summary>
		public int GetBaseAttributeCount()
		{
			return this.baseAttributes.Count;
		}

		/// <summary>
		/// Walks the dictionary's enumerator, counting entries until the count reaches idx, and
		/// returns that entry's key. The cost is linear in idx, so looping over all indexes is
		/// quadratic, and the order is the dictionary's enumeration order, not a sorted one. An idx
		/// that is negative or at least GetBaseAttributeCount returns 0: with three entries, idx 3
		/// runs the loop to its end and falls through. Because Load passes 0 as the fallback type,
		/// 0 can also be a real stored key, so a 0 result does not prove idx was out of range.
		/// </summary>
		public int GetBaseAttributeTypeByIdx(int idx)
		{
			int num = 0;
			Dictionary<int, float>.Enumerator enumerator = this.baseAttributes.GetEnumerator();
			while (enumerator.MoveNext())
			{
				KeyValuePair<int, float> current = enumerator.Current;
				if (num == idx)
				{
					return current.Key;
				}
				num++;
			}
			return 0;
		}

		/// <summary>
		/// A type that was never loaded reads as 0 instead of throwing, so callers cannot tell a
		/// missing entry from a configured zero.
		/// </summary>
		public float GetBaseAttributeByType(int type)
		{
			if (!this.baseAttributes.ContainsKey(type))
			{
				return 0f;
			}
			return this.baseAttributes[type];
		}

		/// <summary>
		/// Returns 0 for an unconfigured type; GetRateAttributeLevelFactor below does the same
		/// lookup and returns 0 in that case too.
		/// </summary>
		public int GetRateAttributeLevelDiff(int type)
		{
			if (this.rateAttributeLevelDiffSetting.ContainsKey(type))
			{
				return this.rateAttributeLevelDiffSetting[type].Key;
			}
			return 0;
		}

		public float GetRateAttributeLevelFactor(int type)
		{
			if (this.rateAttributeLevelDiffSetting.ContainsKey(type))
			{
				return this.rateAttributeLevelDiffSetting[type].Value;
			}
			return 0f;
		}

		public float USRFactor
		{
			get
			{
				return this.usrFactor;
			}
		}

		public int MaxWeaponCountInInventory
		{
			get
			{
				return this.maxWeaponCountInInventory;
			}
		}

		public int WeaponSharpen_EnableTime
		{
			get
			{
				return this.weaponSharpen_EnableTime;
			}
		}

		public int WeaponSharpen_MaxLevel
		{
			get
			{
				return this.weaponSharpen_MaxLevel;
			}
		}

		public int WeaponSlotCount
		{
			get
			{
				return 3;
			}
		}

		public int SkillSlotCountOnWeapon
		{
			get
			{
				return 3;
			}
		}

		public int MaxBattleMessageCount
		{
			get
			{
				return 20;
			}
		}

		/// <summary>
		/// This setter, like the reward-factor setters below, lets other code override the loaded
		/// value; a later Load containing "MaxFighterListCapability" writes over it again, using
		/// the overridden value as its fallback.
		/// </summary>
		public int MaxFighterListCapability
		{
			get
			{
				return this.maxFighterListCapability;
			}
			set
			{
				this.maxFighterListCapability = value;
			}
		}

		public int MaxFollowerListCapability
		{
			get
			{
				return 5;
			}
		}

		public int QuestShownLevelRange
		{
			get
			{
				return 5;
			}
		}

		public int MaxWeaponCount
		{
			get
			{
				return 50;
			}
		}

		public int BattlePointRequired
		{
			get
			{
				return 1;
			}
		}

		/// <summary>
		/// The reward factors all start at 1 and are parsed with their current value as fallback,
		/// so an absent tag leaves them at 1.
		/// </summary>
		public float CombatRewardEXPFactor
		{
			get
			{
				return this.combatRewardEXPFactor;
			}
			set
			{
				this.combatRewardEXPFactor = value;
			}
		}

		public float CombatRewardMoneyFactor
		{
			get
			{
				return this.combatRewardMoneyFactor;
			}
			set
			{
				this.combatRewardMoneyFactor = value;
			}
		}

		public float CombatRewardDropMoneyFactor
		{
			get
			{
				return this.combatRewardDropMoneyFactor;
			}
			set
			{
				this.combatRewardDropMoneyFactor = value;
			}
		}

		public float QuestRewardEXPFactor
		{
			get
			{
				return this.questRewardEXPFactor;
			}
			set
			{
				this.questRewardEXPFactor = value;
			}
		}

		public float QuestRewardGoldFactor
		{
			get
			{
				return this.questRewardGoldFactor;
			}
			set
			{
				this.questRewardGoldFactor = value;
			}
		}

		public float FollowerWorkRewardGoldFactor
		{
			get
			{
				return this.followerWorkRewardGoldFactor;
			}
			set
			{
				this.followerWorkRewardGoldFactor = value;
			}
		}

		public float QuestRewardCoinFactor
		{
			get
			{
				return this.questRewardCoinFactor;
			}
			set
			{
				this.questRewardCoinFactor = value;
			}
		}

		/// <summary>
		/// The getter hands out the live list, not a copy, so callers' changes to it and later Load
		/// appends are visible to everyone holding it.
		/// </summary>
		public List<float> RaffleWeaponCostFactors
		{
			get
			{
				return this.raffleWeaponCostFactors;
			}
			// When a different list is given, the clear runs on the old list before the reference
			// is replaced. Any caller still holding the old list from the getter therefore sees it emptied. The new list is
			// stored as given, not copied, and a null value leaves the property returning null.
			set
			{
				if (this.raffleWeaponCostFactors != value)
				{
					this.raffleWeaponCostFactors.Clear();
				}
				this.raffleWeaponCostFactors = value;
			}
		}

		public string UpgradeURL
		{
			get
			{
				return this.upgradeURL;
			}
			set
			{
				this.upgradeURL = value;
			}
		}

		public string UpgradeMessage
		{
			get
			{
				return this.upgradeMessage;
			}
			set
			{
				this.upgradeMessage = value;
			}
		}

		public int GetWeaponBattlePowerFactorCount()
		{
			return this.weaponBattlePowerFactor.Count;
		}

		/// <summary>
		/// Indexes straight into the list, so idx must lie in 0 to
		/// GetWeaponBattlePowerFactorCount() - 1, or List throws ArgumentOutOfRangeException; the
		/// same holds for GetWeaponBattlePowerFactorByIndex.
		/// </summary>
		public int GetWeaponBattlePowerFactorTypeByIndex(int idx)
		{
			return this.weaponBattlePowerFactor[idx].Key;
		}

		public float GetWeaponBattlePowerFactorByIndex(int idx)
		{
			return this.weaponBattlePowerFactor[idx].Value;
		}

		/// <summary>
		/// Linear scan that returns the first entry whose type matches, so when a type appears more
		/// than once the later entries are never reached here. A type with no entry yields 1, the
		/// same value Load passes as the fallback for an entry's Value attribute.
		/// </summary>
		public float GetWeaponBattlePowerFactorByType(int attributeType)
		{
			List<KeyValuePair<int, float>>.Enumerator enumerator = this.weaponBattlePowerFactor.GetEnumerator();
			while (enumerator.MoveNext())
			{
				KeyValuePair<int, float> current = enumerator.Current;
				if (current.Key == attributeType)
				{
					return current.Value;
				}
			}
			return 1f;
		}

		/// <summary>
		/// Does nothing unless the element's tag is "Constants" and it has children. Child tags not
		/// listed fall through the switch and are ignored, and a tag that appears more than once is
		/// applied each time, so for scalar fields the last occurrence wins. Nothing is reset
		/// first: the dictionaries keep earlier entries and both lists keep growing across calls.
		/// </summary>
		public override void Load(SecurityElement element)
		{
			if (element.Tag != "Constants")
			{
				return;
			}
			if (element.Children == null)
			{
				return;
			}
			foreach (SecurityElement securityElement in element.Children)
			{
				switch (securityElement.Tag)
				{
				case "LocalCombatRecord":
					// In this case and most scalar cases the field's current value is the fallback
					// given to StrParser, so the built-in default, or the value from an earlier
					// occurrence of the tag, is what the parser falls back to.
					this.localCombatRecord = StrParser.ParseStr(securityElement.Text, this.localCombatRecord);
					break;
				case "ShareMessageGoldCount":
					this.shareMessageGoldCount = StrParser.ParseDecInt(securityElement.Text, this.shareMessageGoldCount);
					break;
				case "FollowerWorkBonus":
					this.followerWorkBonus = StrParser.ParseFloat(securityElement.Text, this.followerWorkBonus);
					break;
				case "WeaponFusionCriticalRate":
					this.weaponFusionCriticalRate = StrParser.ParseFloat(securityElement.Text, this.weaponFusionCriticalRate);
					break;
				case "WeaponFusionCriticalMaxFactor":
					this.weaponFusionCriticalMaxFactor = StrParser.ParseFloat(securityElement.Text, this.weaponFusionCriticalMaxFactor);
					break;
				case "WeaponFusionCriticalMinFactor":
					this.weaponFusionCriticalMinFactor = StrParser.ParseFloat(securityElement.Text, this.weaponFusionCriticalMinFactor);
					break;
				case "MaxBattleCharacterCounts_Tencent_CN":
					this.maxBattleCharacterCounts_Tencent_CN = StrParser.ParseDecInt(securityElement.Text, this.maxBattleCharacterCounts_Tencent_CN);
					break;
				case "MaxBattleCharacterCounts_GalviTra_EN":
					this.maxBattleCharacterCounts_GalviTra_EN = StrParser.ParseDecInt(securityElement.Text, this.maxBattleCharacterCounts_GalviTra_EN);
					break;
				case "MaxWorldCharacterCount_Tencent_CN":
					this.maxWorldCharacterCount_Tencent_CN = StrParser.ParseDecInt(securityElement.Text, this.maxWorldCharacterCount_Tencent_CN);
					break;
				case "MaxWorldCharacterCount_GalviTra_EN":
					this.maxWorldCharacterCount_GalviTra_EN = StrParser.ParseDecInt(securityElement.Text, this.maxWorldCharacterCount_GalviTra_EN);
					break;
				case "MaxPrivateCharacterCount_Tencent_CN":
					this.maxPrivateCharacterCount_Tencent_CN = StrParser.ParseDecInt(securityElement.Text, this.maxPrivateCharacterCount_Tencent_CN);
					break;
				case "MaxPrivateCharacterCount_GalviTra_EN":
					this.maxPrivateCharacterCount_GalviTra_EN = StrParser.ParseDecInt(securityElement.Text, this.maxPrivateCharacterCount_GalviTra_EN);
					break;
				case "MaxWorldChatMessageCount":
					this.maxWorldChatMessageCount = StrParser.ParseDecInt(securityElement.Text, this.maxWorldChatMessageCount);
					break;
				case "MaxGuildChatMessageCount":
					this.maxGuildChatMessageCount = StrParser.ParseDecInt(securityElement.Text, this.maxGuildChatMessageCount);
					break;
				case "MaxPrivateChatMessageCount":
					this.maxPrivateChatMessageCount = StrParser.ParseDecInt(securityElement.Text, this.maxPrivateChatMessageCount);
					break;
				case "Exp_WeaponFusionFactor":
					// These cases pass a fixed fallback instead of the current value, so they do
					// not fall back to what an earlier occurrence loaded; the same pattern appears
					// for the point, USR, sharpen, chat-times and system-message tags.
					this.exp_WeaponFusionFactor = StrParser.ParseFloat(securityElement.Text, 0f);
					break;
				case "BP_DisplayFactor":
					this.bp_DisplayFactor = StrParser.ParseFloat(securityElement.Text, 1f);
					break;
				case "Damge_FloatRate":
					this.damge_FloatRate = StrParser.ParseFloat(securityElement.Text, 0f);
					break;
				case "CalcMaxHP_AvatarFactor":
					this.calcMaxHP_AvatarFactor = StrParser.ParseFloat(securityElement.Text, this.calcMaxHP_AvatarFactor);
					break;
				case "CalcMaxHP_WeaponFactor":
					this.calcMaxHP_WeaponFactor = StrParser.ParseFloat(securityElement.Text, this.calcMaxHP_WeaponFactor);
					break;
				case "MaxCombatTurnCount":
					this.maxCombatTurnCount = StrParser.ParseDecInt(securityElement.Text, this.maxCombatTurnCount);
					break;
				case "BattleDamageFloatFactor":
					this.battleDamageFloatFactor = StrParser.ParseFloat(securityElement.Text, this.battleDamageFloatFactor);
					break;
				case "BattlePointGenerateTime":
					this.battlePointGenerateTime = StrParser.ParseDecInt(securityElement.Text, 0);
					break;
				case "QuestPointGenerateTime":
					this.questPointGenerateTime = StrParser.ParseDecInt(securityElement.Text, 0);
					break;
				case "BattlePointCostPerBattle":
					this.battlePointCostPerBattle = StrParser.ParseDecInt(securityElement.Text, 0);
					break;
				case "USRFactor":
					this.usrFactor = StrParser.ParseFloat(securityElement.Text, 0f);
					break;
				case "MaxWeaponCountInInventory":
					// The fallback 20 differs from the field's initial 0: the property reads 0
					// when the tag is absent, while 20 is the fallback handed to the parser when
					// the tag is present.
					this.maxWeaponCountInInventory = StrParser.ParseDecInt(securityElement.Text, 20);
					break;
				case "SetReferrerCodeRewardCount":
					this.setReferrerCodeRewardCount = StrParser.ParseDecInt(securityElement.Text, this.setReferrerCodeRewardCount);
					break;
				case "SetEmailRewardCount":
					this.setEmailRewardCount = StrParser.ParseDecInt(securityElement.Text, this.setEmailRewardCount);
					break;
				case "WeaponSharpen_EnableTime":
					this.weaponSharpen_EnableTime = StrParser.ParseDecInt(securityElement.Text, 0);
					break;
				case "MaxFighterListCapability":
					this.maxFighterListCapability = StrParser.ParseDecInt(securityElement.Text, this.maxFighterListCapability);
					break;
				case "CombatRewardEXPFactor":
					this.combatRewardEXPFactor = StrParser.ParseFloat(securityElement.Text, this.combatRewardEXPFactor);
					break;
				case "CombatRewardMoneyFactor":
					this.combatRewardMoneyFactor = StrParser.ParseFloat(securityElement.Text, this.combatRewardMoneyFactor);
					break;
				case "CombatRewardDropMoneyFactor":
					this.combatRewardDropMoneyFactor = StrParser.ParseFloat(securityElement.Text, this.combatRewardDropMoneyFactor);
					break;
				case "QuestRewardEXPFactor":
					this.questRewardEXPFactor = StrParser.ParseFloat(securityElement.Text, this.questRewardEXPFactor);
					break;
				case "QuestRewardGoldFactor":
					this.questRewardGoldFactor = StrParser.ParseFloat(securityElement.Text, this.questRewardGoldFactor);
					break;
				case "QuestRewardCoinFactor":
					this.questRewardCoinFactor = StrParser.ParseFloat(securityElement.Text, this.questRewardCoinFactor);
					break;
				case "RaffleWeaponCostFactors":
					// A "RaffleWeaponCostFactors" element without children adds nothing; otherwise
					// only children tagged "RaffleWeaponCostFactor" are appended, in document
					// order with 1 as fallback, and any other child tag is skipped.
					if (securityElement.Children == null)
					{
						break;
					}
					foreach (SecurityElement current in securityElement.Children)
					{
						if (current.Tag == "RaffleWeaponCostFactor")
						{
							float item = StrParser.ParseFloat(current.Text, 1f);
							// Appends to whatever list the field refers to at this moment, which
							// may be one assigned earlier through the RaffleWeaponCostFactors
							// setter.
							this.raffleWeaponCostFactors.Add(item);
						}
					}
					break;
				case "UpgradeURL":
					this.upgradeURL = StrParser.ParseStr(securityElement.Text, this.upgradeURL);
					break;
				case "UpgradeMessage":
					this.upgradeMessage = StrParser.ParseStr(securityElement.Text, this.upgradeMessage);
					break;
				case "MaxWorldChatTimes":
					this.maxWorldChatTimes = StrParser.ParseDecInt(securityElement.Text, 5);
					break;
				case "CanTSkipFightTimesPerDay":
					this.canTSkipFightTimesPerDay = StrParser.ParseDecInt(securityElement.Text, this.canTSkipFightTimesPerDay);
					break;
				case "SystemMessageCount":
					this.systemMessageCount = StrParser.ParseDecInt(securityElement.Text, 15);
					break;
				case "BaseAttribute":
				{
					// Type names are resolved through TypeNameContainer with 0 as fallback, and
					// the indexer assignment means a repeated type replaces the stored value
					// instead of throwing as Dictionary.Add would.
					int type = TypeNameContainer<AvatarAttributeType>.Parse(securityElement.Attribute("Type"), 0);
					this.baseAttributes[type] = StrParser.ParseFloat(securityElement.Attribute("Value"), 0f);
					break;
				}
				case "RateAttributeFactor":
				{
					int attributeType = TypeNameContainer<AvatarAttributeType>.Parse(securityElement.Attribute("Type"), 0);
					int levelDiff = StrParser.ParseDecInt(securityElement.Attribute("Diff"), 0);
					float factor = StrParser.ParseFloat(securityElement.Attribute("Factor"), 0f);
					// Diff and Factor are stored together as one pair, so a single
					// "RateAttributeFactor" element replaces both values for its type at once.
					this.rateAttributeLevelDiffSetting[attributeType] = new KeyValuePair<int, float>(levelDiff, factor);
					break;
				}
				case "BaseUWSR":
					this.baseUWSR = StrParser.ParseFloat(securityElement.Text, this.baseUWSR);
					break;
				case "WeaponBattlePowerFactor":
				{
					int attributeType = TypeNameContainer<AvatarAttributeType>.Parse(securityElement.Attribute("Type"), 0);
					float factor = StrParser.ParseFloat(securityElement.Attribute("Value"), 1f);
					// Appended rather than keyed, so repeated types and repeated Load calls add
					// entries, while GetWeaponBattlePowerFactorByType only ever finds the first
					// match.
					this.weaponBattlePowerFactor.Add(new KeyValuePair<int, float>(attributeType, factor));
					break;
				}
				}
			}
		}
	}
}
