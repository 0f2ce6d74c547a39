/*
 * Reads three game configurations from SecurityElement trees: currency exchange with VIP tiers,
 * avatar facades, and fighter level-offset settings. Each config's Load checks the root tag, walks
 * the children by tag and hands each child to a nested type's static Load, which builds one object
 * from that element's attributes. ExchangeConfig keeps plain lists and searches them linearly by
 * currency type, VIP level or threshold. FacadeConfig also builds lookup maps while loading: one
 * from base ID to list position, and others from avatar, part and series to list positions. Most
 * lookups return null or 0 for unknown keys, while the index getters expect an index below the
 * matching count.
 */
using System;
using System.Collections.Generic;
using System.Security;
namespace ClientServerCommon
{
 #region ExchangeConfig
    /// <summary>
    /// Holds the platform exchange settings, the VIP tiers and the in-game exchange settings, each
    /// in its own list in load order. Nothing is sorted at this level, so the type-based getters
    /// return the first match in document order.
    /// </summary>
    public class ExchangeConfig : ConfigBase
    {
        public ExchangeConfig()
            : base((int)ConfigType.ExchangeConfig)
        {
        }
        public int GetPlatFormExchangeSettingCount()
        {
            return platFormExchangeSettings.Count;
        }
        public PlatformExchangeSetting GetPlatFormExchangeSettingByIdx(int idx)
        {
            return platFormExchangeSettings[idx];
        }
        /// <summary>
        /// Does a linear scan and returns the first setting whose CurrencyType equals type, or null
        /// when none matches. If the XML has two entries for one currency, the later one can't be
        /// reached through this method, only by index.
        /// </summary>
        public PlatformExchangeSetting GetPlatFormExchangeSettingByType(int type)
        {
            foreach (PlatformExchangeSetting setting in platFormExchangeSettings)
            {
                if (setting.CurrencyType == type)
                {
                    return setting;
                }
            }
            return null;
        }
        public int GetVIPSettingCount()
        {
            return vipSettings.Count;
        }
        public VIPSetting GetVIPSettingByIdx(int idx)
        {
            return vipSettings[idx];
        }
        /// <summary>
        /// Picks the tier with the highest Count that is still at or below count, among tiers of
        /// the given currency only. Example: tiers of one currency with Count 0, 100 and 500, and
        /// count 300: 0 is taken first, 100 replaces it, and 500 is skipped, so the tier with Count
        /// 100 comes back. With count below every tier, or no tier of that currency, the result is
        /// null. List order doesn't matter, except that ties are settled by the check below.
        /// </summary>
        public VIPSetting GetVIPSettingByCurrency(int currencyType, int count)
        {
            VIPSetting setting = null;
            foreach (VIPSetting vipSetting in vipSettings)
            {
                if (vipSetting.CurrencyType != currencyType)
                {
                    continue;
                }
                if (vipSetting.Count <= count)
                {
                    if (setting != null)
                    {
                        // The strict comparison keeps the earlier of two tiers with equal Count.
                        if (setting.Count < vipSetting.Count)
                        {
                            setting = vipSetting;
                        }
                    }
                    else
                    {
                        setting = vipSetting;
                    }
                }
            }
            return setting;
        }
        /// <summary>
        /// The loop has no early exit, so if several tiers share a level, the last one in load
        /// order is returned; null means no tier has that level.
        /// </summary>
        public VIPSetting GetVIPSettingByVIPLevel(int level)
        {
            VIPSetting setting = null;
            foreach (VIPSetting vipSetting in vipSettings)
            {
                if (vipSetting.Level != level)
                {
                    continue;
                }
                setting = vipSetting;
            }
            return setting;
        }
        public int GetInGameExchangeSettingCount()
        {
            return inGameExchangeSettings.Count;
        }
        public InGameExchangeSetting GetInGameExchangeSettingsByIdx(int idx)
        {
            return inGameExchangeSettings[idx];
        }
        /// <summary>
        /// Returns the first match in load order, or null, the same way as the platform lookup by
        /// type.
        /// </summary>
        public InGameExchangeSetting GetInGameExchangeSettingsByType(int type)
        {
            foreach (InGameExchangeSetting setting in inGameExchangeSettings)
            {
                if (setting.CurrencyType == type)
                {
                    return setting;
                }
            }
            return null;
        }
        /// <summary>
        /// Ignores any element whose tag isn't ExchangeConfig, leaving the lists untouched. Child
        /// tags other than the three handled below are skipped silently. Every call appends to the
        /// existing lists rather than replacing them.
        /// </summary>
        public override void Load(SecurityElement element)
        {
            if (element.Tag != "ExchangeConfig")
            {
                return;
            }
            if (element.Children != null)
            {
                foreach (SecurityElement element2 in element.Children)
                {
                    switch (element2.Tag)
                    {
                        case "PlatformExchangeSetting":
                            platFormExchangeSettings.Add(PlatformExchangeSetting.Load(element2));
                            break;

                        // A VIPSetting element is only a container, and its VIP children are
                        // unpacked by LoadVIPSetting.
                        case "VIPSetting":
                            LoadVIPSetting(element2);
                            break;

                        case "InGameExchangeSetting":
                            inGameExchangeSettings.Add(InGameExchangeSetting.Load(element2));
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Adds one VIPSetting per child tagged VIP and skips other children, so a VIPSetting
        /// element with no children adds nothing.
        /// </summary>
        private void LoadVIPSetting(SecurityElement element)
        {
            if (element.Children == null)
            {
                return;
            }
            foreach (SecurityElement element2 in element.Children)
            {
                if (element2.Tag != "VIP")
                {
                    continue;
                }
                vipSettings.Add(VIPSetting.Load(element2));
            }
        }
        /// <summary>
        /// Filled only by Load, and read through the count, index and type getters above.
        /// </summary>
        private List<PlatformExchangeSetting> platFormExchangeSettings = new List<PlatformExchangeSetting>();
        /// <summary>
        /// Kept in load order. The currency lookup doesn't need any order, but the level lookup
        /// returns the last match.
        /// </summary>
        private List<VIPSetting> vipSettings = new List<VIPSetting>();
        private List<InGameExchangeSetting> inGameExchangeSettings = new List<InGameExchangeSetting>();
        /// <summary>
        /// Describes exchange into one currency on a platform: the currency, the offer and key
        /// strings, the exchange rates from other currencies, and bonus tiers kept sorted by
        /// ThresholdCount.
        /// </summary>
        public class PlatformExchangeSetting
        {
            public PlatformExchangeSetting()
            {
            }
            public int CurrencyType
            {
                get
                {
                    return currencyType;
                }
            }
            public string OfferId
            {
                get
                {
                    return offerId;
                }
            }
            public string AppKey
            {
                get
                {
                    return appKey;
                }
            }
            public int GetExchangeSettingCount()
            {
                return exchangeSettingList.Count;
            }
            public ExchangeSetting GetExchangeSetting(int idx)
            {
                return exchangeSettingList[idx];
            }
            /// <summary>
            /// A null setting is dropped, so the list never holds null from this path.
            /// </summary>
            public void AddExchangeSetting(ExchangeSetting setting)
            {
                if (setting == null)
                {
                    return;
                }
                exchangeSettingList.Add(setting);
            }
            public int GetExchangeBonusSettingCount()
            {
                return bonuseSettingList.Count;
            }
            public BonusSetting GetExchangeBonusSettingByIndex(int idx)
            {
                return bonuseSettingList[idx];
            }
            /// <summary>
            /// Returns the bonus tier with the largest ThresholdCount that doesn't exceed count, or
            /// null if count is below every threshold or there are no tiers. Example: thresholds
            /// 10, 50 and 100 with count 60: 10 is taken, 50 replaces it, and 100 is skipped, so
            /// the tier at 50 is returned. The scan doesn't rely on the list being sorted.
            /// </summary>
            public BonusSetting GetBonusSettingByExchangeCount(int count)
            {
                BonusSetting setting = null;
                foreach (BonusSetting setting2 in bonuseSettingList)
                {
                    if (setting2.ThresholdCount > count)
                    {
                        continue;
                    }
                    if (setting != null)
                    {
                        // Strict less-than means a later tier with an equal threshold doesn't
                        // replace the one already found.
                        if (setting.ThresholdCount < setting2.ThresholdCount)
                        {
                            setting = setting2;
                        }
                    }
                    else
                    {
                        setting = setting2;
                    }
                }
                return setting;
            }
            /// <summary>
            /// Orders bonus tiers by ascending ThresholdCount, as the comparison used by the sort
            /// in Load; a negative result puts setting1 first.
            /// </summary>
            private static int CompareBonusSetting(BonusSetting setting1, BonusSetting setting2)
            {
                return (setting1.ThresholdCount - setting2.ThresholdCount);
            }
            /// <summary>
            /// Empties only the two lists; CurrencyType, OfferId and AppKey keep their values.
            /// </summary>
            public void Clear()
            {
                exchangeSettingList.Clear();
                bonuseSettingList.Clear();
            }
            /// <summary>
            /// Builds a new instance from one PlatformExchangeSetting element. Each attribute
            /// parser gets the field's constructed value as its second argument: 0 for the currency
            /// and the empty string for the two text fields. Children are split by tag into
            /// exchange rates and bonus tiers, and other tags are ignored.
            /// </summary>
            public static PlatformExchangeSetting Load(SecurityElement element)
            {
                PlatformExchangeSetting setting = new PlatformExchangeSetting();
                setting.currencyType = TypeNameContainer<_CurrencyType>.Parse(element.Attribute("CurrencyType"), setting.currencyType);
                setting.offerId = StrParser.ParseStr(element.Attribute("OfferId"), setting.offerId);
                setting.appKey = StrParser.ParseStr(element.Attribute("AppKey"), setting.appKey);
                if (element.Children != null)
                {
                    foreach (SecurityElement element2 in element.Children)
                    {
                        switch (element2.Tag)
                        {
                            case "ExchangeSetting":
                                setting.exchangeSettingList.Add(ExchangeSetting.Load(element2));
                                break;

                            case "BonusSetting":
                                setting.bonuseSettingList.Add(BonusSetting.Load(element2));
                                break;
                        }
                    }
                }
                // Sorting happens once, after all children are read, so index-based access through
                // GetExchangeBonusSettingByIndex sees tiers in ascending threshold order.
                setting.bonuseSettingList.Sort(new Comparison<BonusSetting>(PlatformExchangeSetting.CompareBonusSetting));
                return setting;
            }
            private int currencyType;
            private string offerId = string.Empty;
            private string appKey = string.Empty;
            private List<ExchangeSetting> exchangeSettingList = new List<ExchangeSetting>();
            private List<BonusSetting> bonuseSettingList = new List<BonusSetting>();
            #region ExchangeSetting
            /// <summary>
            /// One conversion rate, from the currency in FromCurrencyType into the owning setting's
            /// currency.
            /// </summary>
            public class ExchangeSetting
            {
                public ExchangeSetting()
                {
                }
                public int FromCurrencyType
                {
                    get
                    {
                        return fromCurrencyType;
                    }
                    set
                    {
                        fromCurrencyType = value;
                    }
                }
                public float Rate
                {
                    get
                    {
                        return rate;
                    }
                    set
                    {
                        rate = value;
                    }
                }
                /// <summary>
                /// Parses FromCurrencyType as a currency type name and Rate as a float, passing
                /// each field's constructed value, 0, as the second argument.
                /// </summary>
                public static ExchangeSetting Load(SecurityElement element)
                {
                    ExchangeSetting setting = new ExchangeSetting();
                    setting.fromCurrencyType = TypeNameContainer<_CurrencyType>.Parse(element.Attribute("FromCurrencyType"), setting.fromCurrencyType);
                    setting.rate = StrParser.ParseFloat(element.Attribute("Rate"), setting.rate);
                    return setting;
                }
                private int fromCurrencyType;
                private float rate;
            }
            #endregion
            #region BonusSetting
            /// <summary>
            /// One bonus tier: Bonus belongs to exchanges of at least ThresholdCount, as picked by
            /// GetBonusSettingByExchangeCount.
            /// </summary>
            public class BonusSetting
            {
                public BonusSetting()
                {
                }
                public int ThresholdCount
                {
                    get
                    {
                        return thresholdCount;
                    }
                    set
                    {
                        thresholdCount = value;
                    }
                }
                public int Bonus
                {
                    get
                    {
                        return bonus;
                    }
                    set
                    {
                        bonus = value;
                    }
                }
                /// <summary>
                /// Both attributes are parsed as decimal integers, with the field's constructed
                /// value of 0 as the second argument.
                /// </summary>
                public static BonusSetting Load(SecurityElement element)
                {
                    BonusSetting setting = new BonusSetting();
                    setting.thresholdCount = StrParser.ParseDecInt(element.Attribute("ThresholdCount"), setting.thresholdCount);
                    setting.bonus = StrParser.ParseDecInt(element.Attribute("Bonus"), setting.bonus);
                    return setting;
                }
                private int thresholdCount;
                private int bonus;
            }
            #endregion
        }
        /// <summary>
        /// One VIP tier: the Level, the currency and the Count of it that reach this tier, and the
        /// per-tier limits and flags. All values are read-only once Load has built the object.
        /// </summary>
        public class VIPSetting
        {
            public VIPSetting()
            {
            }
            public int Level
            {
                get
                {
                    return level;
                }
            }
            public int CurrencyType
            {
                get
                {
                    return currencyType;
                }
            }
            public int Count
            {
                get
                {
                    return count;
                }
            }
            public int InGameExchangeTimesPerDay
            {
                get
                {
                    return inGameExchangeTimesPerDay;
                }
            }
            public int MaxBuyBattlePointCount
            {
                get
                {
                    return maxBuyBattlePointCount;
                }
            }
            public int MaxBuyQuestPointCount
            {
                get
                {
                    return maxBuyQuestPointCount;
                }
            }
            public bool EnableSkipCombat
            {
                get
                {
                    return enableSkipCombat;
                }
            }
            public int NomalDungeonTimes
            {
                get
                {
                    return nomalDungeonTimes;
                }
            }
            public int HeroDungeonTimes
            {
                get
                {
                    return heroDungeonTimes;
                }
            }
            public int GatherFriendFollowerWorkTimes
            {
                get
                {
                    return gatherFriendFollowerWorkTimes;
                }
            }
            /// <summary>
            /// Reads every attribute of one VIP element. Each parser is given the field's
            /// constructed value as its second argument, 0 for the integers and false for
            /// EnableSkipCombat. CurrencyType is parsed as a currency type name and not as a
            /// number.
            /// </summary>
            public static VIPSetting Load(SecurityElement element)
            {
                VIPSetting setting = new VIPSetting();
                setting.level = StrParser.ParseDecInt(element.Attribute("Level"), setting.level);
                setting.currencyType = TypeNameContainer<_CurrencyType>.Parse(element.Attribute("CurrencyType"), setting.currencyType);
                setting.count = StrParser.ParseDecInt(element.Attribute("Count"), setting.count);
                setting.inGameExchangeTimesPerDay = StrParser.ParseDecInt(element.Attribute("InGameExchangeTimesPerDay"), setting.inGameExchangeTimesPerDay);
                setting.maxBuyBattlePointCount = StrParser.ParseDecInt(element.Attribute("MaxBuyBattlePointCount"), setting.maxBuyBattlePointCount);
                setting.maxBuyQuestPointCount = StrParser.ParseDecInt(element.Attribute("MaxBuyQuestPointCount"), setting.maxBuyQuestPointCount);
                setting.enableSkipCombat = StrParser.ParseBool(element.Attribute("EnableSkipCombat"), setting.enableSkipCombat);
                // The default passed here is the field's own value, so when this attribute is
                // missing the value stays at its constructed default.
                setting.nomalDungeonTimes = StrParser.ParseDecInt(element.Attribute("NomalDungeonTimes"), setting.nomalDungeonTimes);
                // The same fallback to the field's own value applies when HeroDungeonTimes is
                // absent.
                setting.heroDungeonTimes = StrParser.ParseDecInt(element.Attribute("HeroDungeonTimes"), setting.heroDungeonTimes);
                setting.gatherFriendFollowerWorkTimes = StrParser.ParseDecInt(element.Attribute("GatherFriendFollowerWorkTimes"), setting.gatherFriendFollowerWorkTimes);
                return setting;
            }
            private int level;
            private int currencyType;
            private int count;
            private int inGameExchangeTimesPerDay;
            private int maxBuyBattlePointCount;
            private int maxBuyQuestPointCount;
            private bool enableSkipCombat;
            private int nomalDungeonTimes;
            private int heroDungeonTimes;
            private int gatherFriendFollowerWorkTimes;
        }
        /// <summary>
        /// Describes an in-game exchange into CurrencyType from FromCurrencyType, with a price that
        /// steps up according to how many exchanges were already made that day.
        /// </summary>
        public class InGameExchangeSetting
        {
            #region CostSetting
            /// <summary>
            /// One price step: Count applies from the FromTimes-th daily exchange onward. It is
            /// private, so callers see only the resolved Count.
            /// </summary>
            private class CostSetting
            {
                public CostSetting()
                {
                }
                public int FromTimes
                {
                    get
                    {
                        return fromTimes;
                    }
                }
                public int Count
                {
                    get
                    {
                        return count;
                    }
                }
                public static CostSetting Load(SecurityElement element)
                {
                    CostSetting setting = new CostSetting();
                    setting.fromTimes = StrParser.ParseDecInt(element.Attribute("FromTimes"), setting.fromTimes);
                    setting.count = StrParser.ParseDecInt(element.Attribute("Count"), setting.count);
                    return setting;
                }
                private int fromTimes;
                private int count;
            }
            #endregion
            public InGameExchangeSetting()
            {
            }
            public int CurrencyType
            {
                get
                {
                    return currencyType;
                }
            }
            public int FromCurrencyType
            {
                get
                {
                    return fromCurrencyType;
                }
            }
            /// <summary>
            /// Assumes costSettings is sorted by ascending FromTimes, as Load leaves it. The first
            /// step is always taken as the floor, and each later step whose FromTimes is at most
            /// dialyTimes replaces it, so the last qualifying step wins. Example: steps (0, 10),
            /// (5, 20) and (10, 50) with dialyTimes 7 give 20; with dialyTimes 0 they give 10. If
            /// the first step starts at 3 and dialyTimes is 1, the first step's Count is still
            /// returned.
            /// </summary>
            public int GetCostCountByDailyTimes(int dialyTimes)
            {
                CostSetting setting = null;
                foreach (CostSetting setting2 in costSettings)
                {
                    // The first entry is taken without checking FromTimes, so any call on a
                    // non-empty list gets a price, even one below the first step.
                    if (setting == null)
                    {
                        setting = setting2;
                        continue;
                    }
                    if (dialyTimes < setting2.FromTimes)
                    {
                        continue;
                    }
                    setting = setting2;
                }
                // Only an empty cost list reaches this point with null, and its price is 0.
                if (setting == null)
                {
                    return 0;
                }
                return setting.Count;
            }
            /// <summary>
            /// Parses both currency attributes as currency type names, collects only the Cost
            /// children, then sorts them.
            /// </summary>
            public static InGameExchangeSetting Load(SecurityElement element)
            {
                InGameExchangeSetting setting = new InGameExchangeSetting();
                setting.currencyType = TypeNameContainer<_CurrencyType>.Parse(element.Attribute("CurrencyType"), setting.currencyType);
                setting.fromCurrencyType = TypeNameContainer<_CurrencyType>.Parse(element.Attribute("FromCurrencyType"), setting.fromCurrencyType);
                if (element.Children != null)
                {
                    foreach (SecurityElement element2 in element.Children)
                    {
                        if (element2.Tag != "Cost")
                        {
                            continue;
                        }
                        setting.costSettings.Add(CostSetting.Load(element2));
                    }
                }
                // GetCostCountByDailyTimes depends on this ascending order by FromTimes.
                setting.costSettings.Sort(new Comparison<CostSetting>(InGameExchangeSetting.CompareCostSetting));
                return setting;
            }
            /// <summary>
            /// Orders steps by ascending FromTimes, as the comparison used by the sort above.
            /// </summary>
            private static int CompareCostSetting(CostSetting c1, CostSetting c2)
            {
                return (c1.FromTimes - c2.FromTimes);
            }
            private int currencyType;
            private int fromCurrencyType;
            private List<CostSetting> costSettings = new List<CostSetting>();
        }
    }
    #endregion ExchangeConfig
    #region FacadeConfig
    /// <summary>
    /// Holds the sell prices and every avatar facade, loaded once and then served by base ID, by
    /// full ID combined with a level index, or by avatar, part and series.
    /// </summary>
    public class FacadeConfig : ConfigBase
    {
        public FacadeConfig()
            : base((int)ConfigType.ExchangeConfig)
        {
        }
        public int CoinSellPrice
        {
            get
            {
                return coinSellPrice;
            }
        }
        public int GoldSellPrice
        {
            get
            {
                return goldSellPrice;
            }
        }
        /// <summary>
        /// Reads the two prices from the root attributes, then the children. Facade children are
        /// stored once per base ID and indexed into the maps, and a LevelIndexConfig child replaces
        /// the level table. Other tags are ignored.
        /// </summary>
        public override void Load(SecurityElement element)
        {
            if (element.Tag != "FacadeConfig")
            {
                return;
            }
            coinSellPrice = StrParser.ParseDecInt(element.Attribute("CoinSellPrice"), coinSellPrice);
            goldSellPrice = StrParser.ParseDecInt(element.Attribute("GoldSellPrice"), goldSellPrice);
            if (element.Children == null)
            {
                return;
            }
            foreach (SecurityElement element2 in element.Children)
            {
                if (element2.Tag == "Facade")
                {
                    Facade facade = Facade.Load(element2);
                    // Facade.Load returns null only for a tag other than Facade, which the branch
                    // above already excludes.
                    if (facade == null)
                    {
                        continue;
                    }
                    // The first facade with a given base ID wins, and later duplicates are dropped
                    // before they reach any map.
                    if (id_idxMap.ContainsKey(facade.BaseID))
                    {
                        continue;
                    }
                    facadeList.Add(facade);
                    // Count - 1 is the position just appended. The same position goes into both
                    // maps, so both maps and the list stay aligned.
                    id_idxMap.Add(facade.BaseID, facadeList.Count - 1);
                    AddFacadeIndexTo_Avatar_part_series_idxListMap(facade, facadeList.Count - 1);
                }
                else if (element2.Tag == "LevelIndexConfig")
                {
                    // If several LevelIndexConfig elements appear, the last one replaces the
                    // earlier ones.
                    levelIndexConfig = LevelIndexConfig.Load(element2);
                }
            }
        }
        public int GetFacadeCount()
        {
            return facadeList.Count;
        }
        public Facade GetFacadeByIndex(int idx)
        {
            return facadeList[idx];
        }
        /// <summary>
        /// Splits a full ID into a base ID and a level index. The low 8 bits select the level and
        /// the remaining bits must match a stored BaseID. Example: 0x01020305 gives level index
        /// 0x05 and base 0x01020300. A base ID with nonzero low bits can never be found this way,
        /// since the mask always clears them. The result is a new Facade, so changing it leaves the
        /// stored facade unchanged.
        /// </summary>
        public Facade GetFacadeByID(int id)
        {
            int n = id;
            int levelIndex = n & 0xFF;
            // The unchecked cast lets the constant 0xFFFFFF00 be used as an int mask, keeping the
            // sign bit so negative IDs mask correctly.
            n = n & unchecked((int)0xFFFFFF00);
            if (!id_idxMap.ContainsKey(n))
            {
                return null;
            }
            // The level table is searched by its hex-parsed ID, and Level and UnlockLevel are
            // copied from that entry.
            LevelIndexConfig.LevelIndex index = levelIndexConfig.GetLevelIndexByID(levelIndex);
            Facade originFacade = facadeList[id_idxMap[n]];
            // CopyFrom copies the scalar fields and appends the stored lists. The ID, Level and
            // unlockLevel it copied are then overwritten for the requested level.
            Facade rstFacade = new Facade();
            rstFacade.CopyFrom(originFacade);
            rstFacade.ID = id;
            rstFacade.Level = index.Level;
            rstFacade.unlockLevel = index.UnlockLevel;
            return rstFacade;
        }
        /// <summary>
        /// Counts distinct series for an avatar and part, in first-seen order, or 0 when either key
        /// is unknown.
        /// </summary>
        public int GetSeriesCount(int avatarID, int avatarPartType)
        {
            if (!avatar_part_seriesMap.ContainsKey(avatarID))
            {
                return 0;
            }
            if (!avatar_part_seriesMap[avatarID].ContainsKey(avatarPartType))
            {
                return 0;
            }
            return avatar_part_seriesMap[avatarID][avatarPartType].Count;
        }
        /// <summary>
        /// Returns 0 for an unknown avatar or part. For a known pair, idx must be below
        /// GetSeriesCount, or the list indexer throws.
        /// </summary>
        public int GetSeriesID(int avatarID, int avatarPartType, int idx)
        {
            if (!avatar_part_seriesMap.ContainsKey(avatarID))
            {
                return 0;
            }
            if (!avatar_part_seriesMap[avatarID].ContainsKey(avatarPartType))
            {
                return 0;
            }
            return avatar_part_seriesMap[avatarID][avatarPartType][idx];
        }
        /// <summary>
        /// Counts the facades loaded into one avatar, part and series bucket, or 0 when any key is
        /// missing.
        /// </summary>
        public int GetFacadeCount(int avatarID, int avatarPartType, int seriesID)
        {
            if (!avatar_part_series_idxListMap.ContainsKey(avatarID))
            {
                return 0;
            }
            if (!avatar_part_series_idxListMap[avatarID].ContainsKey(avatarPartType))
            {
                return 0;
            }
            if (!avatar_part_series_idxListMap[avatarID][avatarPartType].ContainsKey(seriesID))
            {
                return 0;
            }
            return avatar_part_series_idxListMap[avatarID][avatarPartType][seriesID].Count;
        }
        /// <summary>
        /// Returns the stored facade and not a copy. Load sets only BaseID, so on this object ID
        /// keeps its default and Level and UnlockLevel are 1; GetFacadeByID is the path that fills
        /// those in. idx must be below the count from GetFacadeCount with the same keys.
        /// </summary>
        public Facade GetFacadeByIndex(int avatarID, int avatarPartType, int seriesID, int idx)
        {
            if (!avatar_part_series_idxListMap.ContainsKey(avatarID))
            {
                return null;
            }
            if (!avatar_part_series_idxListMap[avatarID].ContainsKey(avatarPartType))
            {
                return null;
            }
            if (!avatar_part_series_idxListMap[avatarID][avatarPartType].ContainsKey(seriesID))
            {
                return null;
            }
            // The bucket holds positions in facadeList, in load order.
            int facadeIdx = avatar_part_series_idxListMap[avatarID][avatarPartType][seriesID][idx];
            return facadeList[facadeIdx];
        }
        /// <summary>
        /// Returns 0 when facadeID doesn't resolve through GetFacadeByID.
        /// </summary>
        public int GetBaseFacadeInSameSeries(int facadeID)
        {
            Facade facade = GetFacadeByID(facadeID);
            if (facade == null)
            {
                return 0;
            }
            // The copy carries the stored facade's avatar, part and series, and those were indexed
            // during Load, so every level of this lookup exists.
            List<int> idxList = avatar_part_series_idxListMap[facade.AvatarResType][facade.AvatrPartType][facade.SeriesID];
            // The base ID of a stored facade is set while loading, so this returns the base ID of
            // the first facade in the series.
            return facadeList[idxList[0]].BaseID;
        }
        /// <summary>
        /// Appends a series ID to its avatar and part list, creating the inner levels as needed. It
        /// is called only the first time a series bucket is created, so each series ID appears once
        /// per avatar and part.
        /// </summary>
        private void AddSeriesIDTo_Avatar_part_seriesMap(Facade facade)
        {
            if (!avatar_part_seriesMap.ContainsKey(facade.AvatarResType))
            {
                avatar_part_seriesMap.Add(facade.AvatarResType, new Dictionary<int, List<int>>());
            }
            if (!avatar_part_seriesMap[facade.AvatarResType].ContainsKey(facade.AvatrPartType))
            {
                avatar_part_seriesMap[facade.AvatarResType].Add(facade.AvatrPartType, new List<int>());
            }
            avatar_part_seriesMap[facade.AvatarResType][facade.AvatrPartType].Add(facade.SeriesID);
        }
        /// <summary>
        /// Records a facade's list position under avatar, part and series, creating each missing
        /// level of the nested maps first.
        /// </summary>
        private void AddFacadeIndexTo_Avatar_part_series_idxListMap(Facade facade, int facadeIdx)
        {
            if (!avatar_part_series_idxListMap.ContainsKey(facade.AvatarResType))
            {
                avatar_part_series_idxListMap.Add(facade.AvatarResType, new Dictionary<int, Dictionary<int, List<int>>>());
            }
            if (!avatar_part_series_idxListMap[facade.AvatarResType].ContainsKey(facade.AvatrPartType))
            {
                avatar_part_series_idxListMap[facade.AvatarResType].Add(facade.AvatrPartType, new Dictionary<int, List<int>>());
            }
            // Creating a new series bucket is the one point where the series is registered in
            // avatar_part_seriesMap, which keeps the two maps in step.
            if (!avatar_part_series_idxListMap[facade.AvatarResType][facade.AvatrPartType].ContainsKey(facade.SeriesID))
            {
                avatar_part_series_idxListMap[facade.AvatarResType][facade.AvatrPartType].Add(facade.SeriesID, new List<int>());
                AddSeriesIDTo_Avatar_part_seriesMap(facade);
            }
            avatar_part_series_idxListMap[facade.AvatarResType][facade.AvatrPartType][facade.SeriesID].Add(facadeIdx);
        }
        #region LevelIndexConfig
        /// <summary>
        /// A table of level entries, each mapping a level index from the low byte of a facade ID to
        /// a Level and UnlockLevel.
        /// </summary>
        public class LevelIndexConfig
        {
            public LevelIndexConfig()
            {
            }
            /// <summary>
            /// Linear scan for the first entry with a matching ID, or null when none matches.
            /// </summary>
            public LevelIndex GetLevelIndexByID(int id)
            {
                foreach (LevelIndex index in levelIndexList)
                {
                    if (index.ID == id)
                    {
                        return index;
                    }
                }
                return null;
            }
            /// <summary>
            /// An index at or past the count returns null rather than throwing.
            /// </summary>
            public LevelIndex GetLevelIndexByIndex(int index)
            {
                if (index >= levelIndexList.Count)
                {
                    return null;
                }
                return levelIndexList[index];
            }
            public int GetLevelIndexCount()
            {
                return levelIndexList.Count;
            }
            /// <summary>
            /// Returns null for a wrong tag. Otherwise each child is passed to LevelIndex.Load, and
            /// the result is added as it is returned.
            /// </summary>
            public static LevelIndexConfig Load(SecurityElement element)
            {
                if (element.Tag != "LevelIndexConfig")
                {
                    return null;
                }
                LevelIndexConfig config = new LevelIndexConfig();
                if (element.Children != null)
                {
                    foreach (SecurityElement element2 in element.Children)
                    {
                        LevelIndex item = LevelIndex.Load(element2);
                        config.levelIndexList.Add(item);
                    }
                }
                return config;
            }
            #region LevelIndex
            public class LevelIndex
            {
                public LevelIndex()
                {
                }
                public int ID
                {
                    get
                    {
                        return id;
                    }
                }
                public int Level
                {
                    get
                    {
                        return level;
                    }
                }
                public int UnlockLevel
                {
                    get
                    {
                        return unlockLevel;
                    }
                }
                public static LevelIndex Load(SecurityElement element)
                {
                    if (element.Tag != "LevelIndex")
                    {
                        return null;
                    }
                    LevelIndex index = new LevelIndex();
                    // The ID is read as hex, matching the hex facade IDs whose low byte it is
                    // compared against in GetFacadeByID.
                    index.id = StrParser.ParseHexInt(element.Attribute("ID"), index.id);
                    index.level = StrParser.ParseDecInt(element.Attribute("Level"), index.level);
                    index.unlockLevel = StrParser.ParseDecInt(element.Attribute("UnlockLevel"), index.unlockLevel);
                    return index;
                }
                private int id;
                private int level;
                private int unlockLevel;
            }
            #endregion
            private List<LevelIndex> levelIndexList = new List<LevelIndex>();
        }
        #endregion
        #region Attribute
        /// <summary>
        /// One weighted attribute of a facade, typed by an avatar attribute type name.
        /// </summary>
        public class Attribute
        {
            public Attribute()
            {
            }
            public int Type
            {
                get
                {
                    return type;
                }
            }
            public float Weigth
            {
                get
                {
                    return weigth;
                }
                set
                {
                    weigth = value;
                }
            }
            /// <summary>
            /// Returns null for a tag other than Attribute. Otherwise it parses Type as an avatar
            /// attribute type name and Weigth as a float.
            /// </summary>
            public static Attribute Load(SecurityElement element)
            {
                if (element.Tag != "Attribute")
                {
                    return null;
                }
                Attribute attribute = new Attribute();
                attribute.type = TypeNameContainer<AvatarAttributeType>.Parse(element.Attribute("Type"), attribute.type);
                attribute.weigth = StrParser.ParseFloat(element.Attribute("Weigth"), attribute.weigth);
                return attribute;
            }
            private int type;
            private float weigth;
        }
        #endregion
        #region Facade
        /// <summary>
        /// One facade entry. Loaded instances carry BaseID, avatar, part, series, replaced parts,
        /// resource IDs and attributes. ID, Level and UnlockLevel are meaningful only on copies
        /// made by FacadeConfig.GetFacadeByID.
        /// </summary>
        public class Facade
        {
            public Facade()
            {
            }
            public int BaseID
            {
                get
                {
                    return baseID;
                }
                set
                {
                    baseID = value;
                }
            }
            public int ID
            {
                get
                {
                    return id;
                }
                set
                {
                    id = value;
                }
            }
            public int AvatarResType
            {
                get
                {
                    return avatarResType;
                }
                set
                {
                    avatarResType = value;
                }
            }
            public int AvatrPartType
            {
                get
                {
                    return avatrPartType;
                }
                set
                {
                    avatrPartType = value;
                }
            }
            public int SeriesID
            {
                get
                {
                    return seriesID;
                }
                set
                {
                    seriesID = value;
                }
            }
            public int Level
            {
                get
                {
                    return level;
                }
                set
                {
                    level = value;
                }
            }
            public int UnlockLevel
            {
                get
                {
                    return unlockLevel;
                }
                set
                {
                    unlockLevel = value;
                }
            }
            /// <summary>
            /// Returns the facade's own list and not a copy, and CopyFrom reads it through this
            /// method.
            /// </summary>
            public List<int> GetReplaceParts()
            {
                return replacePart;
            }
            public int GetReplacePartCount()
            {
                return replacePart.Count;
            }
            public int GetReplacePart(int idx)
            {
                return replacePart[idx];
            }
            public List<int> GetResourceIDs()
            {
                return resourceIDList;
            }
            public int GetResourceIDCount()
            {
                return resourceIDList.Count;
            }
            public int GetResourceID(int idx)
            {
                return resourceIDList[idx];
            }
            public List<Attribute> GetAttributes()
            {
                return attributes;
            }
            public int GetAttributeCount()
            {
                return attributes.Count;
            }
            public Attribute GetAttribute(int idx)
            {
                return attributes[idx];
            }
            /// <summary>
            /// Copies the scalar fields and appends the other facade's three lists to this one's.
            /// On a new Facade that leaves equal contents. The integer lists get their own values,
            /// while Attribute entries are the same objects shared by both facades.
            /// </summary>
            public void CopyFrom(Facade other)
            {
                this.ID = other.id;
                this.avatarResType = other.avatarResType;
                this.avatrPartType = other.avatrPartType;
                this.baseID = other.baseID;
                this.seriesID = other.seriesID;
                this.level = other.level;
                this.unlockLevel = other.unlockLevel;
                this.replacePart.AddRange(other.GetReplaceParts());
                this.resourceIDList.AddRange(other.GetResourceIDs());
                this.attributes.AddRange(other.GetAttributes());
            }
            /// <summary>
            /// Returns null for a tag other than Facade. Otherwise it builds a facade from the
            /// attributes and the ResourceID and Attribute children.
            /// </summary>
            public static Facade Load(SecurityElement element)
            {
                if (element.Tag != "Facade")
                {
                    return null;
                }
                Facade facade = new Facade();
                // The element's ID attribute becomes BaseID and is read as hex; the id field stays
                // at its default here.
                facade.baseID = StrParser.ParseHexInt(element.Attribute("ID"), facade.baseID);
                facade.avatarResType = TypeNameContainer<_AvatarResType>.Parse(element.Attribute("AvatarResType"), facade.avatarResType);
                facade.avatrPartType = TypeNameContainer<_AvatarPartType>.Parse(element.Attribute("PartType"), facade.avatrPartType);
                facade.seriesID = StrParser.ParseDecInt(element.Attribute("SeriesID"), facade.seriesID);
                // Replaces the empty list from the field initializer with the parsed list of part
                // type names, and 0 is passed as the second argument.
                facade.replacePart = TypeNameContainer<_AvatarPartType>.ParseList(element.Attribute("ReplacePart"), 0);
                if (element.Children != null)
                {
                    foreach (SecurityElement element2 in element.Children)
                    {
                        switch (element2.Tag)
                        {
                            case "ResourceID":
                                // Each ResourceID child adds one hex-parsed ID, with the facade's
                                // id field passed as the second argument.
                                facade.resourceIDList.Add(StrParser.ParseHexInt(element2.Attribute("ID"), facade.id));
                                break;

                            case "Attribute":
                                Attribute attr = Attribute.Load(element2);
                                if (attr != null)
                                {
                                    facade.attributes.Add(attr);
                                }
                                break;
                        }
                    }
                }
                return facade;
            }
            private int baseID;
            private int id;
            private int avatarResType;
            private int avatrPartType;
            private int seriesID;
            /// <summary>
            /// Level and unlockLevel start at 1, which stored facades keep because Load never sets
            /// them.
            /// </summary>
            private int level = 1;
            public int unlockLevel = 1;
            private List<int> replacePart = new List<int>();
            private List<int> resourceIDList = new List<int>();
            private List<Attribute> attributes = new List<Attribute>();
        }
        #endregion
        private int coinSellPrice;
        private int goldSellPrice;
        /// <summary>
        /// Replaced by Load when a LevelIndexConfig child appears; otherwise it stays an empty
        /// table.
        /// </summary>
        private LevelIndexConfig levelIndexConfig = new LevelIndexConfig();
        private List<Facade> facadeList = new List<Facade>();
        /// <summary>
        /// Maps a BaseID to its position in facadeList, and holds only the first facade for each
        /// base ID.
        /// </summary>
        private Dictionary<int, int> id_idxMap = new Dictionary<int, int>();
        /// <summary>
        /// Maps avatar, then part, to that part's series IDs, in the order each series was first
        /// loaded.
        /// </summary>
        private Dictionary<int, Dictionary<int, List<int>>> avatar_part_seriesMap = new Dictionary<int, Dictionary<int, List<int>>>();
        /// <summary>
        /// Maps avatar, then part, then series, to the facadeList positions in that series, in load
        /// order; position 0 is the series base used by GetBaseFacadeInSameSeries.
        /// </summary>
        private Dictionary<int, Dictionary<int, Dictionary<int, List<int>>>> avatar_part_series_idxListMap = new Dictionary<int, Dictionary<int, Dictionary<int, List<int>>>>();
    }
    #endregion
    #region FighterListConfig
    /// <summary>
    /// Holds a list of level-offset ranges, each with a probability, read from Setting children and
    /// served by index.
    /// </summary>
    public class FighterListConfig : ConfigBase
    {
        public FighterListConfig()
            : base((int)ConfigType.FighterListConfig)
        {
        }
        /// <summary>
        /// Does nothing for a wrong root tag or no children. Children that aren't Setting elements
        /// come back from Setting.Load as null and are skipped, so the list never holds null.
        /// </summary>
        public override void Load(SecurityElement element)
        {
            if (element.Tag != "FighterListConfig")
            {
                return;
            }
            if (element.Children == null)
            {
                return;
            }
            foreach (SecurityElement element2 in element.Children)
            {
                Setting setting = Setting.Load(element2);
                if (setting == null)
                {
                    continue;
                }
                settingList.Add(setting);
            }
        }
        public int GetSettingCount()
        {
            return settingList.Count;
        }
        /// <summary>
        /// idx must be below GetSettingCount; the list indexer throws otherwise.
        /// </summary>
        public Setting GetSettng(int idx)
        {
            return settingList[idx];
        }
        #region Setting
        public class Setting
        {
            public Setting()
            {
            }
            public int MinLevelOffset
            {
                get
                {
                    return minLevelOffset;
                }
            }
            public int MaxLevelOffset
            {
                get
                {
                    return maxLevelOffset;
                }
            }
            public float Probability
            {
                get
                {
                    return probability;
                }
            }
            /// <summary>
            /// Returns null for a tag other than Setting, which is how FighterListConfig.Load
            /// filters its children. Offsets are decimal integers and Probability is a float, and
            /// each field's constructed value is passed as the second argument.
            /// </summary>
            public static Setting Load(SecurityElement element)
            {
                if (element.Tag != "Setting")
                {
                    return null;
                }
                Setting setting = new Setting();
                setting.minLevelOffset = StrParser.ParseDecInt(element.Attribute("MinLevelOffset"), setting.minLevelOffset);
                setting.maxLevelOffset = StrParser.ParseDecInt(element.Attribute("MaxLevelOffset"), setting.maxLevelOffset);
                setting.probability = StrParser.ParseFloat(element.Attribute("Probability"), setting.probability);
                return setting;
            }
            private int minLevelOffset;
            private int maxLevelOffset;
            private float probability;
        }
        #endregion
        List<Setting> settingList = new List<Setting>();
    }
    #endregion
}
