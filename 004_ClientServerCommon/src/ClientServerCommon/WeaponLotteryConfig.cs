/*
 * Builds weapon lottery and weapon factor settings from a SecurityElement tree whose root is
 * tagged "Config". The outer Load walks the root's children and passes each one, by tag, to the
 * matching nested static Load method. Each of those methods starts from a new object with
 * defaults, then overwrites fields from the element's attributes. Lists are paired with index
 * dictionaries so entries can be found by weapon level, quality or skill ID, and when keys repeat
 * the first entry is kept. Each Lottery keeps a reference to its owning LotterySet so that Cost
 * can read UnlockLevel.
 */
using System;
using System.Collections.Generic;
using System.Security;
using UnityEngine;

namespace ClientServerCommon
{
    public class WeaponLotteryConfig : ConfigBase
    {
        public WeaponLotteryConfig () : base(3)
        {
        }

        public class _Type : TypeNameContainer<_Type>
        {
            public const int Unkown = 0;

            public const int A = 1;

            public const int B = 2;

            public const int C = 3;

            /// <summary>
            /// Maps the names "A", "B" and "C" to values 1 to 3 so that _Type.Parse in Lottery.Load
            /// can turn the Type attribute text into a number. The &amp;= chain returns false if
            /// any registration returns false. Unkown (0) is not registered; it is only the default
            /// value Lottery starts with.
            /// </summary>
            public static bool Initialize ()
            {
                bool flag = true;
                flag &= RegisterType ("A", _Type.A);
                flag &= RegisterType ("B", _Type.B);
                flag &= RegisterType ("C", _Type.C);
                return flag;
            }
        }

        /// <summary>
        /// Holds one float per equipment quality: common, good, rare and epic. The subclasses add
        /// no fields and exist only to give each config element its own type.
        /// </summary>
        public class WeaponFactor
        {
            protected float common;
            protected float good;
            protected float rare;
            protected float epic;

            public float Common {
                get {
                    return common;
                }
            }

            public float Good {
                get {
                    return good;
                }
            }

            public float Rare {
                get {
                    return rare;
                }
            }

            public float Epic {
                get {
                    return epic;
                }
            }

            /// <summary>
            /// Fills the instance it is given and returns that same reference, so each subclass can
            /// create its own instance, pass it in and cast the result back. The current field
            /// value is passed to ParseFloat as the fallback for each attribute, so a new instance
            /// keeps 0 where an attribute is absent.
            /// </summary>
            public static  WeaponFactor Load(WeaponFactor weaponFactor, SecurityElement element)
            {
                weaponFactor.common = StrParser.ParseFloat (element.Attribute ("Common"), weaponFactor.common);
                weaponFactor.good = StrParser.ParseFloat (element.Attribute ("Good"), weaponFactor.good);
                weaponFactor.rare = StrParser.ParseFloat (element.Attribute ("Rare"), weaponFactor.rare);
                weaponFactor.epic = StrParser.ParseFloat (element.Attribute ("Epic"), weaponFactor.epic);
                return weaponFactor;
            }

            /// <summary>
            /// Quality 0 to 3 selects common, good, rare or epic; for example, 2 returns rare. Any
            /// other value returns 0.
            /// </summary>
            public float GetByQualityType(int qualityType)
            {
                if (qualityType == 0) {
                    return common;
                }
                if (qualityType == 1) {
                    return good;
                }
                if (qualityType == 2) {
                    return rare;
                }
                if (qualityType == 3) {
                    return epic;
                }
                return 0;
            }
        }

        public class WeaponLevelFactor : WeaponFactor
        {
            public static WeaponLevelFactor Load (SecurityElement element)
            {
                WeaponLevelFactor ret = new WeaponLevelFactor ();
                // The cast succeeds because WeaponFactor.Load returns the object it received.
                return (WeaponLevelFactor)WeaponFactor.Load(ret, element);
            }

        }

        public class WeaponLevelDifference : WeaponFactor
        {
            public static WeaponLevelDifference Load (SecurityElement element)
            {
                WeaponLevelDifference ret = new WeaponLevelDifference ();
                return (WeaponLevelDifference)WeaponFactor.Load(ret, element);
            }
        }

        public class WeaponCompoundFactorSet
        {
            List<WeaponCompoundFactor> weaponCompoundFactors = new List<WeaponCompoundFactor> ();

            public List<WeaponCompoundFactor> WeaponCompoundFactorList {
                get {
                    return weaponCompoundFactors;
                }
            }

            /// <summary>
            /// An index past the end is clamped to the last entry: with 3 entries, index 7 returns
            /// entry 2. An empty list returns null. A negative index is not clamped, so the List
            /// indexer throws ArgumentOutOfRangeException.
            /// </summary>
            public WeaponCompoundFactor GetWeaponCompoundFactorByIndex (int index)
            {
                if (weaponCompoundFactors.Count == 0) {
                    return null;
                }
                if (index >= weaponCompoundFactors.Count) {
                    return weaponCompoundFactors [weaponCompoundFactors.Count - 1];
                }
                return weaponCompoundFactors [index];
            }

            /// <summary>
            /// Every child is loaded in document order, whatever its tag, because
            /// WeaponCompoundFactor.Load has no tag check and never returns null. Each entry's
            /// position in the list is the index used by GetWeaponCompoundFactorByIndex.
            /// </summary>
            public static WeaponCompoundFactorSet Load (SecurityElement element)
            {
                WeaponCompoundFactorSet ret = new WeaponCompoundFactorSet ();


                if (element.Children == null)
                    return ret;
                foreach (SecurityElement weaponCompoundFactorElement in element.Children) {
                    WeaponCompoundFactor weaponCompoundFactor = WeaponCompoundFactor.Load (weaponCompoundFactorElement);
                    if (weaponCompoundFactor == null) {
                        continue;
                    }
                    ret.weaponCompoundFactors.Add (weaponCompoundFactor);
                }


                return ret;
            }

            public class WeaponCompoundFactor : WeaponFactor
            {
                /// <summary>
                /// These defaults remain when the levelMin or levelMax attribute is absent or fails
                /// to parse.
                /// </summary>
                int levelMin = 1;
                int levelMax = 120;

                public static WeaponCompoundFactor Load (SecurityElement element)
                {
                    WeaponCompoundFactor ret = new WeaponCompoundFactor ();
                    ret.levelMin = StrParser.ParseDecInt (element.Attribute ("levelMin"), ret.levelMin);
                    ret.levelMax = StrParser.ParseDecInt (element.Attribute ("levelMax"), ret.levelMax);
                    // The level bounds are set first; the base Load then fills the four quality
                    // factors on the same object.
                    return (WeaponCompoundFactor)WeaponFactor.Load (ret, element);
                }
            }
        }

        /// <summary>
        /// The field starts as an empty instance, so the property returns an all-zero factor when
        /// the config has no WeaponLevelFactor element. Load replaces the whole object instead of
        /// updating it.
        /// </summary>
        WeaponLevelFactor weaponLevelFactor = new WeaponLevelFactor();

        public WeaponLevelFactor WeaponLevelFactorProp {
            get {
                return weaponLevelFactor;
            }
        }

        WeaponLevelDifference weaponLevelDifference = new WeaponLevelDifference();

        public WeaponLevelDifference WeaponLevelDifferenceProp {
            get {
                return weaponLevelDifference;
            }
        }

        WeaponCompoundFactorSet weaponCompoundFactorSet = new WeaponCompoundFactorSet();

        public WeaponCompoundFactorSet WeaponCompoundFactorSetProp {
            get {
                return weaponCompoundFactorSet;
            }
        }

        /// <summary>
        /// Position in the list is the level difference that the factor applies to, in the order
        /// the Factor elements appear.
        /// </summary>
        List<float> weaponFusionFactors = new List<float> ();

        /// <summary>
        /// Negative differences and an empty table both give 1. A difference inside the table
        /// returns that entry, and a larger difference is clamped to the last entry. For example,
        /// with factors [1.0, 0.8, 0.5], a difference of 1 gives 0.8 and a difference of 5 gives
        /// 0.5.
        /// </summary>
        public float GetWeaponFusionFactor(int base_Material_Level_Diff)
        {
            if (base_Material_Level_Diff < 0) {
                return 1;
            }
            if (weaponFusionFactors.Count == 0) {
                return 1;
            }
            if (base_Material_Level_Diff < weaponFusionFactors.Count) {
                return weaponFusionFactors [base_Material_Level_Diff];
            }

            return weaponFusionFactors [weaponFusionFactors.Count - 1];
        }

        /// <summary>
        /// Children not tagged "Factor" are skipped, and each Factor's inner text is read as a
        /// float, falling back to 0. Entries are appended to the existing list, so a second
        /// WeaponFusionFactorSet element extends the table.
        /// </summary>
        private void LoadWeaponFusionFactorSet(SecurityElement element)
        {
            if (element.Children == null) {
                return;
            }
            foreach (SecurityElement weaponFusionFactorElement in element.Children) {
                if (weaponFusionFactorElement.Tag != "Factor") {
                    continue;
                }
                weaponFusionFactors.Add (StrParser.ParseFloat (weaponFusionFactorElement.Text, 0.0f));
            }
        }

        public class WeaponSet
        {
            float probability = 0;
            float displayProbability = 0;

            /// <summary>
            /// Holds 9 unless a Quality attribute is parsed through EquipmentConfig._QualityType.
            /// </summary>
            int quality = 9;

            public float Probability {
                get {
                    return probability;
                }
            }

            /// <summary>
            /// Unlike Probability, this value can be set after loading.
            /// </summary>
            public float DisplayProbability {
                get {
                    return displayProbability;
                }
                set{
                    displayProbability = value;
                }
            }

            public int Quality {
                get {
                    return quality;
                }
            }

            /// <summary>
            /// Returns null for any other tag, and Lottery.Load skips null results.
            /// </summary>
            public static WeaponSet Load (SecurityElement element)
            {
                if (element.Tag != "WeaponSet") {
                    return null;
                }
                WeaponSet ret = new WeaponSet ();
                ret.quality = EquipmentConfig._QualityType.Parse (element.Attribute ("Quality"), ret.quality);
                ret.probability = StrParser.ParseFloat (element.Attribute ("Probability"), ret.probability);
                ret.displayProbability = StrParser.ParseFloat (element.Attribute ("DisplayProbability"), ret.displayProbability);
                return ret;
            }
        }

        public class Lottery
        {
            LotterySet lotterySet;

            int type = _Type.Unkown;
            int currencyType = 0;
            int cost = 0;

            /// <summary>
            /// Ordered weapon sets, one per quality; quality_idxMap maps each quality to its
            /// position in this list.
            /// </summary>
            List<WeaponSet> weaponSets = new List<WeaponSet> ();

            Dictionary<int, int> quality_idxMap = new Dictionary<int, int> ();

            public LotterySet LotterySet {
                get {
                    return lotterySet;
                }
            }

            public int Type {
                get {
                    return type;
                }
            }

            public int CurrencyType {
                get {
                    return currencyType;
                }
            }

            public int Cost {
                get {
                    // Multiplies the base cost by an entry of RaffleWeaponCostFactors. Integer
                    // division groups unlock levels into bands of ten, and each band holds three
                    // entries, one per lottery type. For example, UnlockLevel 25 with type B (2)
                    // gives 25 / 10 * 3 + 2 - 1 = 7; a base cost of 100 with factor 1.5 returns
                    // 150, and any fractional part is truncated.
                    return (int)(cost * ConfigDatabase.gameConstantsConfig.RaffleWeaponCostFactors [lotterySet.UnlockLevel / 10 * 3 + type - 1]);
                }
            }

            public int GetWeaponSetCount ()
            {
                return weaponSets.Count;
            }

            /// <summary>
            /// Does no range check; an index outside the list throws.
            /// </summary>
            public WeaponSet GetWeaponSetByIndex (int idx)
            {
                return weaponSets [idx];
            }

            public WeaponSet GetWeaponSetByQuality (int quality)
            {
                if (!quality_idxMap.ContainsKey (quality)) {
                    return null;
                }
                return weaponSets [quality_idxMap [quality]];
            }

            /// <summary>
            /// Returns null for any other tag. The owning set is stored before any attributes are
            /// parsed, because Cost needs it later.
            /// </summary>
            public static Lottery Load (SecurityElement element, LotterySet lotterySet)
            {
                if (element.Tag != "Lottery") {
                    return null;
                }
                Lottery ret = new Lottery ();
                ret.lotterySet = lotterySet;

                ret.type = _Type.Parse (element.Attribute ("Type"), ret.type);
                ret.currencyType = _CurrencyType.Parse (element.Attribute ("CurrencyType"), ret.currencyType);
                ret.cost = StrParser.ParseDecInt (element.Attribute ("Cost"), ret.cost);


                if (element.Children != null) {
                    foreach (SecurityElement weaponSetElement in element.Children) {
                        WeaponSet weaponSet = WeaponSet.Load (weaponSetElement);
                        if (weaponSet == null) {
                            continue;
                        }
                        // Only the first weapon set of each quality is kept; later sets with the
                        // same quality are ignored.
                        if (ret.quality_idxMap.ContainsKey (weaponSet.Quality)) {
                            continue;
                        }
                        ret.weaponSets.Add (weaponSet);
                        // The index stored is that of the entry just appended, which keeps the map
                        // and the list in step.
                        ret.quality_idxMap.Add (weaponSet.Quality, ret.weaponSets.Count - 1);
                    }
                }

                return ret;
            }
        }

        public class LotterySet
        {
            /// <summary>
            /// Load never fills this list; weapon IDs are added only through AddWeaponID.
            /// </summary>
            List<int> weaponIDs = new List<int> ();
            int weaponLevel = 1;
            int unlockLevel = 1;
            int displayLevel = 1;

            List<Lottery> lotteries = new List<Lottery> ();

            public int WeaponLevel {
                get {
                    return weaponLevel;
                }
            }

            public int UnlockLevel {
                get {
                    return unlockLevel;
                }
            }

            public int DisplayLevel {
                get {
                    return displayLevel;
                }
            }

            public int GetLotteryCount ()
            {
                return lotteries.Count;
            }

            public Lottery GetLotteryByIndex (int index)
            {
                return lotteries [index];
            }

            /// <summary>
            /// Linear search that returns the first lottery of the given type, or null if none
            /// matches.
            /// </summary>
            public Lottery GetLotteryByType (int type)
            {
                foreach (Lottery lottery in lotteries) {
                    if (lottery.Type == type) {
                        return lottery;
                    }
                }
                return null;
            }

            public int GetWeaponCount ()
            {
                return weaponIDs.Count;
            }

            public int GetWeaponID (int index)
            {
                return weaponIDs [index];
            }

            public void AddWeaponID (int weaponID)
            {
                weaponIDs.Add (weaponID);
            }

            /// <summary>
            /// Returns null for any other tag. Only "Lottery" children are read, so Lottery.Load
            /// always receives a matching tag here and its null return never occurs. Lotteries keep
            /// their document order.
            /// </summary>
            public static LotterySet Load (SecurityElement element)
            {
                if (element.Tag != "LotterySet") {
                    return null;
                }
                LotterySet ret = new LotterySet ();
                ret.weaponLevel = StrParser.ParseDecInt (element.Attribute ("WeaponLevel"), ret.weaponLevel);
                ret.unlockLevel = StrParser.ParseDecInt (element.Attribute ("UnlockLevel"), ret.unlockLevel);
                ret.displayLevel = StrParser.ParseDecInt (element.Attribute ("DisplayLevel"), ret.displayLevel);

                if (element.Children == null)
                    return ret;
                foreach (SecurityElement childElement in element.Children) {
                    switch (childElement.Tag) {
                    case "Lottery":
                        {
                            Lottery lottery = Lottery.Load (childElement, ret);
                            ret.lotteries.Add (lottery);
                        }
                        break;
                    }
                }
                return ret;
            }
        }

        List<LotterySet> lotterySetList = new List<LotterySet> ();

        /// <summary>
        /// Maps a set's WeaponLevel to its position in lotterySetList.
        /// </summary>
        Dictionary<int, int> lotterySet_level_idxMap = new Dictionary<int, int> ();

        public int GetLotterySetCount ()
        {
            return lotterySetList.Count;
        }

        public LotterySet GetLotterySetByIndex (int index)
        {
            return lotterySetList [index];
        }

        public LotterySet GetLotterySetByWeaponLevel (int weaponLevel)
        {
            if (!lotterySet_level_idxMap.ContainsKey (weaponLevel)) {
                return null;
            }
            return lotterySetList [lotterySet_level_idxMap [weaponLevel]];
        }

        public Lottery GetLottery (int weaponLevel, int type)
        {
            LotterySet lotterySet = GetLotterySetByWeaponLevel (weaponLevel);
            if (lotterySet == null) {
                return null;
            }
            return lotterySet.GetLotteryByType (type);
        }

        /// <summary>
        /// Adds up the lottery counts of every set whose weapon level is below the one given, then
        /// adds type - 1, giving a running index across all sets. Dictionary order does not matter
        /// because the counts are summed. For example, sets at levels 1 and 10 with three lotteries
        /// each, queried with level 10 and type 2, give 3 + 2 - 1 = 4. The level given does not
        /// need to exist in the map.
        /// </summary>
        public int GetLotteryIndex (int weaponLevel, int type)
        {
            int idx = 0;
            foreach (KeyValuePair<int, int> ls in lotterySet_level_idxMap) {
                if (ls.Key < weaponLevel) {
                    LotterySet lotterySet = GetLotterySetByWeaponLevel (ls.Key);
                    idx += lotterySet.GetLotteryCount ();
                }
            }
            idx += type;
            idx--;
            return idx;
        }

        public class SkillSlotSetting
        {
            int quality = 9;

            List<Number> numberList = new List<Number> ();

            /// <summary>
            /// Returns null for any other tag. Quality defaults to 9, and children not tagged
            /// "Number" are skipped.
            /// </summary>
            public static SkillSlotSetting Load (SecurityElement element)
            {
                if (element.Tag != "SkillSlotSetting") {
                    return null;
                }
                SkillSlotSetting ret = new SkillSlotSetting ();
                ret.quality = EquipmentConfig._QualityType.Parse (element.Attribute ("Quality"), ret.quality);

                if (element.Children != null) {
                    foreach (SecurityElement childElement in element.Children) {
                        Number number = Number.Load (childElement);
                        if (number == null) {
                            continue;
                        }
                        ret.numberList.Add (number);
                    }
                }

                return ret;
            }

            public int Quality {
                get {
                    return quality;
                }
            }

            public int GetNumberCount ()
            {
                return numberList.Count;
            }

            public Number GetNumber (int idx)
            {
                return numberList [idx];
            }

            public class Number
            {
                int skillNumber = 0;
                int probability = 0;

                public int SkillNumber {
                    get {
                        return skillNumber;
                    }
                }

                public int Probability {
                    get {
                        return probability;
                    }
                }

                public static Number Load (SecurityElement element)
                {
                    if (element.Tag != "Number") {
                        return null;
                    }
                    Number ret = new Number ();
                    ret.skillNumber = StrParser.ParseDecInt (element.Attribute ("SkillNumber"), ret.skillNumber);
                    ret.probability = StrParser.ParseDecInt (element.Attribute ("Probability"), ret.probability);
                    return ret;
                }
            }
        }

        /// <summary>
        /// Nothing stops two settings from sharing a quality; GetSkillSlotSettingByQuailty returns
        /// the first one loaded.
        /// </summary>
        List<SkillSlotSetting> slotlSettingList = new List<SkillSlotSetting> ();


        public int GetSkillSlotSettingCount ()
        {
            return slotlSettingList.Count;
        }

        public SkillSlotSetting GetSkillSlotSettingByIndex (int idx)
        {
            return slotlSettingList [idx];
        }

        public SkillSlotSetting GetSkillSlotSettingByQuailty (int quailty)
        {
            foreach (SkillSlotSetting skillSlotSetting in slotlSettingList) {
                if (skillSlotSetting.Quality == quailty) {
                    return skillSlotSetting;
                }
            }
            return null;
        }

        public class SkillSetting
        {
            int id = 0;
            public int probabilityWeight = 1;

            public int ID {
                get {
                    return id;
                }
            }

            public int ProbabilityWeight {
                get {
                    return probabilityWeight;
                }
            }

            public static SkillSetting Load (SecurityElement element)
            {
                if (element.Tag != "SkillSetting") {
                    return null;
                }
                SkillSetting ret = new SkillSetting ();
                // ID is read as a hexadecimal number, while ProbabilityWeight is read as decimal
                // and defaults to 1.
                ret.id = StrParser.ParseHexInt (element.Attribute ("ID"), ret.id);
                ret.probabilityWeight = StrParser.ParseDecInt (element.Attribute ("ProbabilityWeight"), ret.probabilityWeight);
                return ret;
            }
        }

        public List<SkillSetting> skillSettingList = new List<SkillSetting> ();

        public Dictionary<int, int> skillSetting_id_idxMap = new Dictionary<int, int> ();

        public int GetSkillSettingCount ()
        {
            return skillSettingList.Count;
        }

        public SkillSetting GetSkillSettingByIndex (int idx)
        {
            return skillSettingList [idx];
        }

        public SkillSetting GetSkillSettingByID (int id)
        {
            if (!skillSetting_id_idxMap.ContainsKey (id)) {
                return null;
            }
            return skillSettingList [skillSetting_id_idxMap [id]];
        }

        /// <summary>
        /// Ignores any root not tagged "Config". Inside the switch, continue moves on to the next
        /// child, and unknown tags are skipped. Load appends to the existing lists and maps instead
        /// of clearing them, so loading twice accumulates entries. For factor elements, the last
        /// one of each tag wins.
        /// </summary>
        public override void Load (SecurityElement element)
        {
            if (element.Tag != "Config") {
                return;
            }
            if (element.Children == null)
                return;
            foreach (SecurityElement childElement in element.Children) {
                switch (childElement.Tag) {
                case "LotterySet":
                    {
                        LotterySet lotterySet = LotterySet.Load (childElement);
                        if (lotterySet == null) {
                            continue;
                        }
                        // When two sets share a WeaponLevel, the first one loaded is kept and the
                        // later one is dropped.
                        if (lotterySet_level_idxMap.ContainsKey (lotterySet.WeaponLevel)) {
                            continue;
                        }
                        lotterySetList.Add (lotterySet);
                        lotterySet_level_idxMap.Add (lotterySet.WeaponLevel, lotterySetList.Count - 1);
                    }
                    break;
                case "SkillSlotSetting":
                    {
                        SkillSlotSetting skillSlotSetting = SkillSlotSetting.Load (childElement);
                        if (skillSlotSetting == null) {
                            continue;
                        }
                        slotlSettingList.Add (skillSlotSetting);
                    }
                    break;
                case "SkillSetting":
                    {
                        SkillSetting skillSetting = SkillSetting.Load (childElement);
                        if (skillSetting == null) {
                            continue;
                        }
                        // When two skill settings share an ID, the first one loaded is kept.
                        if (skillSetting_id_idxMap.ContainsKey (skillSetting.ID)) {
                            continue;
                        }
                        skillSettingList.Add (skillSetting);
                        skillSetting_id_idxMap.Add (skillSetting.ID, skillSettingList.Count - 1);
                        break;
                    }
                case "WeaponLevelFactor":
                    weaponLevelFactor = WeaponLevelFactor.Load (childElement);
                    break;
                case "WeaponLevelDifference":
                    weaponLevelDifference = WeaponLevelDifference.Load (childElement);
                    break;
                case "WeaponCompoundFactorSet":
                    weaponCompoundFactorSet = WeaponCompoundFactorSet.Load (childElement);
                    break;
                case "WeaponFusionFactorSet":
                    LoadWeaponFusionFactorSet (childElement);
                    break;
                }
            }
        }
    }
}
