/*
 * Reads tournament settings from a TournamentConfig element into read-only properties and a nested
 * tree. TournamentSet holds timing values and an ordered list of TournamentGroup entries, each
 * group holds one WagerSet, and each WagerSet holds Wager entries. TournamentConfig.Load
 * dispatches on child tag names. Each nested type has a static Load that builds a fresh object
 * from its own element and returns null when the tag does not match. WagerSet.Load files each
 * wager into an all-wagers list and, by currency type, into coin and gold lists that share the
 * same objects. Fields are assigned only inside the Load methods, so the tree is otherwise only
 * read through getters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;

namespace ClientServerCommon
{
    public class TournamentConfig : ConfigBase
    {
        /// <summary>
        /// These settings start at 0 and are assigned only when Load finds their tag.
        /// </summary>
        private int minTournamentGroupPlayerCount;
        private int levelRegionMinPlayerCount;
        private int minLevelApplyTournament;
        private int levelIncrement;
        private float combatMoneyRewardFactor;
        /// <summary>
        /// Starts as an empty set, so TournamentSetProp is non-null even when the element has no
        /// TournamentSet child.
        /// </summary>
        private TournamentSet tournamentSet = new TournamentSet();

        public TournamentConfig()
            : base((int)_ConfigType.Tournament)
        { }

        public int MinTournamentGroupPlayerCount
        {
            get { return minTournamentGroupPlayerCount; }
        }

        public int LevelRegionMinPlayerCount
        {
            get { return levelRegionMinPlayerCount; }
        }

        public int MinLevelApplyTournament
        {
            get { return minLevelApplyTournament; }
        }

        public int LevelIncrement
        {
            get { return levelIncrement; }
        }

        public float CombatMoneyRewardFactor
        {
            get { return combatMoneyRewardFactor; }
        }

        public TournamentSet TournamentSetProp
        {
            get { return tournamentSet; }
        }

        /// <summary>
        /// Fields are not reset first, so a second Load on the same object keeps any setting whose
        /// tag the new element lacks. Children with other tags are ignored. If several
        /// TournamentSet children appear, the last one replaces the earlier ones.
        /// </summary>
        public override void Load(SecurityElement element)
        {
            if (element.Tag != "TournamentConfig")
            {
                return;
            }

            if (element.Children != null)
            {
                foreach (SecurityElement childEl in element.Children)
                {
                    if (childEl.Tag == "TournamentSet")
                    {
                        // TournamentSet.Load returns null only on a tag mismatch, which the check
                        // just above rules out.
                        tournamentSet = TournamentSet.Load(childEl);
                    }
                    else if (childEl.Tag == "MinTournamentGroupPlayerCount")
                    {
                        minTournamentGroupPlayerCount = StrParser.ParseDecInt(childEl.Text, minTournamentGroupPlayerCount);
                    }
                    else if (childEl.Tag == "LevelRegionMinPlayerCount")
                    {
                        levelRegionMinPlayerCount = StrParser.ParseDecInt(childEl.Text, levelRegionMinPlayerCount);
                    }
                    else if (childEl.Tag == "LevelIncrement")
                    {
                        levelIncrement = StrParser.ParseDecInt(childEl.Text, levelIncrement);
                    }
                    else if(childEl.Tag == "CombatMoneyRewardFactor")
                    {
                        combatMoneyRewardFactor = StrParser.ParseFloat(childEl.Text, combatMoneyRewardFactor);
                    }
                    else if (childEl.Tag == "MinLevelApplyTournament")
                    {
                        minLevelApplyTournament = StrParser.ParseDecInt(childEl.Text, minLevelApplyTournament);
                    }
                }
            }
        }

        /// <summary>
        /// Holds three long timing attributes and the groups in document order; its fields are set
        /// only by its static Load.
        /// </summary>
        public class TournamentSet
        {
            private long startTime;
            private long durationTime;
            private long intervalTime;
            /// <summary>
            /// Can hold null entries, because TournamentSet.Load adds the result for every child,
            /// including children that are not TournamentGroup elements.
            /// </summary>
            private List<TournamentGroup> tournamentGroups = new List<TournamentGroup>();

            public TournamentSet()
            { }

            public long StartTime
            {
                get { return startTime; }
            }

            public long DurationTime
            {
                get { return durationTime; }
            }

            public long IntervalTime
            {
                get { return intervalTime; }
            }

            public int GetTournamentGroupCount()
            {
                return tournamentGroups.Count;
            }

            /// <summary>
            /// Only an index at or past the count gives null; a negative index reaches the List
            /// indexer, which throws ArgumentOutOfRangeException. A null return can also come from
            /// a null entry stored in the list.
            /// </summary>
            public TournamentGroup GetTournamentGroupByIndex(int index)
            {
                if(index >= tournamentGroups.Count)
                {
                    return null;
                }

                return tournamentGroups[index];
            }

            /// <summary>
            /// Matches MaxLevel exactly rather than treating it as an upper bound, returning the
            /// first group in document order with that value and skipping null entries. With groups
            /// of MaxLevel 30 and 50, level 40 returns null.
            /// </summary>
            public TournamentGroup GetTournamentGroupByLevel(int level)
            {
                foreach (TournamentGroup group in tournamentGroups)
                {
                    if (group != null && group.MaxLevel == level)
                    {
                        return group;
                    }
                }

                return null;
            }

            /// <summary>
            /// Builds a new set instead of filling an existing one, so the caller replaces its
            /// reference. The timing values come from the element's attributes and the groups from
            /// its children.
            /// </summary>
            public static TournamentSet Load(SecurityElement element)
            {
                if (element.Tag != "TournamentSet")
                {
                    return null;
                }

                TournamentSet newTourSet = new TournamentSet();
                newTourSet.startTime = StrParser.ParseDecLong(element.Attribute("StartTime"), newTourSet.startTime);
                newTourSet.durationTime = StrParser.ParseDecLong(element.Attribute("DurationTime"), newTourSet.durationTime);
                newTourSet.intervalTime = StrParser.ParseDecLong(element.Attribute("IntervalTime"), newTourSet.intervalTime);
                if (element.Children != null)
                {
                    // Unlike WagerSet.Load, this loop does not skip null results, so every child
                    // element takes one list slot and GetTournamentGroupCount counts all children.
                    foreach (SecurityElement childEl in element.Children)
                    {
                        TournamentGroup newTourGroup = TournamentGroup.Load(childEl);
                        newTourSet.tournamentGroups.Add(newTourGroup);
                    }
                }

                return newTourSet;
            }

            /// <summary>
            /// A group with MaxLevel, PointFactor and one WagerSet, filled only by its static Load.
            /// </summary>
            public class TournamentGroup
            {
                private int maxLevel;
                private int pointFactor;
                /// <summary>
                /// Stays an empty WagerSet when the element has no WagerSet child, so WagerSetProp
                /// is non-null for loaded groups.
                /// </summary>
                private WagerSet wagerSet = new WagerSet();

                public TournamentGroup()
                { }

                public WagerSet WagerSetProp
                {
                    get { return wagerSet; }
                }

                public int MaxLevel
                {
                    get { return maxLevel; }
                }

                public int PointFactor
                {
                    get { return pointFactor; }
                }

                public static TournamentGroup Load(SecurityElement element)
                {
                    if(element.Tag != "TournamentGroup")
                    {
                        return null;
                    }

                    TournamentGroup newTourGroup = new TournamentGroup();
                    newTourGroup.maxLevel = StrParser.ParseDecInt(element.Attribute("MaxLevel"), newTourGroup.maxLevel);
                    newTourGroup.pointFactor = StrParser.ParseDecInt(element.Attribute("PointFactor"), newTourGroup.pointFactor);
                    if (element.Children != null)
                    {
                        foreach (SecurityElement childEl in element.Children)
                        {
                            // Only the first WagerSet child is used; the break ends the scan, so
                            // any later WagerSet children are ignored.
                            if (childEl.Tag == "WagerSet")
                            {
                                newTourGroup.wagerSet = WagerSet.Load(childEl);
                                break;
                            }
                        }
                    }

                    return newTourGroup;
                }

                /// <summary>
                /// Keeps every loaded wager in wagers and puts the same objects, by currency type,
                /// into wagersOfCoin or wagersOfGold. A wager of any other currency type appears
                /// only in wagers, so the coin and gold counts can add up to less than
                /// GetWagersCount.
                /// </summary>
                public class WagerSet
                {
                    private List<Wager> wagers = new List<Wager>();
                    private List<Wager> wagersOfCoin = new List<Wager>();
                    private List<Wager> wagersOfGold = new List<Wager>();

                    public WagerSet()
                    { }

                    public int GetWagersCount()
                    {
                        return wagers.Count;
                    }

                    public int GetWagersOfCoinCount()
                    {
                        return wagersOfCoin.Count;
                    }

                    public int GetWagersOfGoldCount()
                    {
                        return wagersOfGold.Count;
                    }

                    /// <summary>
                    /// Follows the same bounds rule as GetTournamentGroupByIndex. The three lists
                    /// are indexed independently, so index 0 of the coin list need not be the same
                    /// wager as index 0 of wagers.
                    /// </summary>
                    public Wager GetWagerByIndex(int index)
                    {
                        if(index >= wagers.Count)
                        {
                            return null;
                        }

                        return wagers[index];
                    }

                    public Wager GetWagerOfCoinByIndex(int index)
                    {
                        if (index >= wagersOfCoin.Count)
                        {
                            return null;
                        }

                        return wagersOfCoin[index];
                    }

                    public Wager GetWagerOfGoldByIndex(int index)
                    {
                        if (index >= wagersOfGold.Count)
                        {
                            return null;
                        }

                        return wagersOfGold[index];
                    }

                    public static WagerSet Load(SecurityElement element)
                    {
                        if (element.Tag != "WagerSet")
                        {
                            return null;
                        }

                        WagerSet newWagerSet = new WagerSet();
                        if(element.Children != null)
                        {
                            foreach (SecurityElement childEl in element.Children)
                            {
                                // Children that are not Wager elements yield null and are skipped
                                // here, so they take no slot in any of the three lists.
                                Wager newWager = Wager.Load(childEl);
                                if (newWager == null)
                                {
                                    continue;
                                }
                                newWagerSet.wagers.Add(newWager);
                                // Compared as int because Wager stores the int produced by
                                // TypeNameContainer<_CurrencyType>.Parse.
                                if(newWager.CurrencyType == (int)_CurrencyType.Coin)
                                {
                                    newWagerSet.wagersOfCoin.Add(newWager);
                                }
                                else if (newWager.CurrencyType == (int)_CurrencyType.Gold)
                                {
                                    newWagerSet.wagersOfGold.Add(newWager);
                                }
                            }
                        }

                        return newWagerSet;
                    }

                    /// <summary>
                    /// One currency type and amount pair, filled only by its static Load.
                    /// </summary>
                    public class Wager
                    {
                        private int currencyType;
                        private int currencyCount;

                        public Wager()
                        { }

                        public int CurrencyType
                        {
                            get { return currencyType; }
                        }

                        public int CurrencyCount
                        {
                            get { return currencyCount; }
                        }

                        public static Wager Load(SecurityElement element)
                        {   
                            if(element.Tag != "Wager")
                            {
                                return null;
                            }

                            Wager newWager = new Wager();
                            // The CurrencyType attribute goes through
                            // TypeNameContainer<_CurrencyType>.Parse, while the count is a plain
                            // decimal parse. Each receives the new object's current value, 0, as
                            // its second argument.
                            newWager.currencyType = TypeNameContainer<_CurrencyType>.Parse(element.Attribute("CurrencyType"), newWager.currencyType);
                            newWager.currencyCount = StrParser.ParseDecInt(element.Attribute("CurrencyCount"), newWager.currencyCount);

                            return newWager;
                        }
                    }
                }
            }
        }
    }
}
