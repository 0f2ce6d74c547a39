/*
 * Loads three XML-driven configuration tables (item descriptions, per-level progression data and
 * notification definitions) from SecurityElement trees and serves read-only lookups over them.
 * Each config's Load checks the root tag, walks the child elements and hands each one to a nested
 * type's loader. That loader returns null for a wrong tag or fills an existing settings object in
 * place. Loaded entries are kept in lists in file order, with dictionaries that map an ID or type
 * to a list position for keyed lookups. The getters only read what Load built, so Load must run
 * before any lookup returns data.
 */
using System;
using System.Collections.Generic;
using System.Security;
using UnityEngine;

namespace ClientServerCommon
{
    /// <summary>
    /// 背包中的道具/物品的配置文件
    /// </summary>
    public class ItemDescConfig : ConfigBase
    {
        /// <summary>
        /// 道具描述
        /// </summary>
        public class Item
        {
            /// <summary>
            /// 加载道具描述
            /// </summary>
            public static Item LoadItem(SecurityElement element)
            {
                // Returns null rather than throwing when the element is not an Item, so the config
                // loader can silently skip foreign children.
                if (element.Tag != "Item") { return null; }

                Item desc = new Item();
                desc.Load(element);

                return desc;
            }

            /// <summary>
            /// 名称
            /// </summary>
            public string Name
            {
                get { return name; }
            }

            /// <summary>
            /// 资源ID
            /// </summary>
            public int AssetID
            {
                get { return assetID; }
            }

            /// <summary>
            /// 图标纹理的名称
            /// </summary>
            public string IconTexture
            {
                get { return iconTexture; }
            }

            /// <summary>
            /// 图标位置
            /// </summary>
            public Rect IconPos
            {
                get { return iconPos; }
            }

            /// <summary>
            /// 描述文本
            /// </summary>
            public string Desc
            {
                get { return desc; }
            }

            /// <summary>
            /// 载入配置文件
            /// </summary>
            /// <param name="element">Xml配置文件描述</param>
            private void Load(SecurityElement element)
            {
                // Each parse is given the field's current value (its initializer) as the second
                // argument, so fields start from string.Empty or 0 before the attribute is read.
                // AssetID is read as hexadecimal, unlike the decimal integers parsed elsewhere in
                // this file.
                name = StrParser.ParseStr(element.Attribute("Name"), name);
                assetID = StrParser.ParseHexInt(element.Attribute("AssetID"), assetID);
                iconTexture = StrParser.ParseStr(element.Attribute("IconTexture"), iconTexture);
                // IconPos gets no second argument, so whatever ParseRect yields for a missing
                // attribute is stored as is.
                iconPos = StrParser.ParseRect(element.Attribute("IconPos"));
                desc = StrParser.ParseStr(element.Attribute("Desc"), desc);
                // Every caret in the loaded description becomes a double quote, so text stored
                // with carets in the attribute reads with quotes at runtime.
                desc = desc.Replace('^', '"');
            }

            /// <summary>
            /// AssetID is the key the config uses in its ID-to-index map, so two items with the
            /// same value cannot both be stored.
            /// </summary>
            private int assetID;                            // 道具的资源ID
            private Rect iconPos;

            private string name = string.Empty;             // 道具名称
            private string iconTexture = string.Empty;      // 道具图片名称
            private string desc = string.Empty;				// 描述
        }

        public ItemDescConfig() : base(3) { }

        /// <summary>
        /// 载入配置文件
        /// </summary>
        /// <param name="element"></param>
        public override void Load(SecurityElement element)
        {
            // A root with any other tag leaves the config unchanged. Items are appended to the
            // existing lists, not cleared first.
            if (element.Tag != "ItemDescConfig") { return; }

            if (element.Children != null)
            {
                // The keys are the lower-cased icon names, so names that differ only by case count
                // once.
                Dictionary<string, string> iconTextureDict = new Dictionary<string, string>();  // 图标字典, 用于保证所有图标不重复

                foreach (SecurityElement child in element.Children)
                {
                    Item item = Item.LoadItem(child);
                    if (item == null) { continue; }

                    // First one wins on a repeated AssetID: a later item with an AssetID already
                    // in the map is dropped entirely, including its icon name.
                    if (id_itemMap.ContainsKey(item.AssetID)) { continue; }

                    items.Add(item);
                    // The map stores the position the item just took in the list, so for the third
                    // accepted item it records 2, and GetItemByID reads back through the list.
                    id_itemMap.Add(item.AssetID, items.Count - 1);

                    // Only new lower-cased names are added. For example, "Sword" then "SWORD"
                    // leaves one key, "sword", with "Sword" as its value.
                    if (!iconTextureDict.ContainsKey(item.IconTexture.ToLower()))
                    {
                        iconTextureDict.Add(item.IconTexture.ToLower(), item.IconTexture);
                    }
                }

                // The array is filled from the dictionary's keys, so it holds the lower-cased
                // names, one per case-insensitive distinct icon. If the root has no children this
                // block is skipped and the array keeps its previous contents, empty by default.
                iconTextures = new string[iconTextureDict.Count];
                iconTextureDict.Keys.CopyTo(iconTextures, 0);
            }
        }

        /// <summary>
        /// 获得道具描述的总数
        /// </summary>
        /// <returns>道具描述的总数</returns>
        public int GetItemCount()
        {
            return items.Count;
        }

        /// <summary>
        /// 通过索引获得相应的道具描述
        /// </summary>
        /// <param name="index">索引号[0, GetItemCount()-1]</param>
        /// <returns>相应的道具描述</returns>
        public Item GetItemByIndex(int index)
        {
            // There is no bounds check here. An index outside [0, GetItemCount()-1] makes the List
            // indexer throw ArgumentOutOfRangeException.
            return items[index];
        }

        /// <summary>
        /// 根据指定的道具编号返回相应的道具描述
        /// </summary>
        /// <param name="ID">道具的编号</param>
        /// <returns>相应的道具描述</returns>
        public Item GetItemByID(int ID)
        {
            // IDs whose asset type is Facade are not keys of this table themselves. They are
            // swapped for the BaseID of the facade found in facadeConfig, and the lookup below
            // uses that BaseID.
            int type = IDSeg.ToAssetType(ID);
            if (type == IDSeg._AssetType.Facade) { ID = ConfigDatabase.facadeConfig.GetFacadeByID(ID).BaseID; } // 对于联盟徽记, 查询BaseID

            // Unknown IDs give null instead of an exception, so callers must check the result.
            if (!id_itemMap.ContainsKey(ID)) { return null; }

            return items[id_itemMap[ID]];
        }

        public int GetIconTextureCount()
        {
            // The count and the indexer below read the array built at the end of Load, so both see
            // the lower-cased icon names.
            return iconTextures.Length;
        }

        public string GetIconTexture(int idx)
        {
            return iconTextures[idx];
        }

        /// <summary>
        /// Items are stored in accepted order. An item's position never changes after it is added,
        /// because the map below stores those positions.
        /// </summary>
        private List<Item> items = new List<Item>();                // 道具数组
        private Dictionary<int, int> id_itemMap = new Dictionary<int, int>();       // id到items数组中索引的映射表
        private string[] iconTextures = new string[0];
    }

    public class LevelConfig : ConfigBase
    {
        public class CombatRewardSetting
        {
            public bool IsValid
            {
                // A reward counts as set up when either the win experience or the win gold is
                // nonzero. Win skill stone and all the factors are ignored by this test.
                get { return winExp != 0 || winGold != 0; }
            }
            public int WinExp
            {
                get { return winExp; }
            }
            public float LoseExpFactor
            {
                get { return loseExpFactor; }
            }
            public int WinGold
            {
                get { return winGold; }
            }
            public int WinSkillStone
            {
                get { return winSkillStone; }
            }
            public float LoseSkillStoneFactor
            {
                get { return loseSkillStoneFactor; }
            }
            public float LoseGoldFactor
            {
                get { return loseGoldFactor; }
            }
            public float DropGoldFactor
            {
                get { return dropGoldFactor; }
            }
            public float DropSkillStoneFactor
            {
                get { return dropSkillStoneFactor; }
            }

            /// <summary>
            /// Each attribute falls back to the field's current value, which is 0 on a fresh
            /// instance, so a missing attribute leaves that value unchanged. Loading a second
            /// element into the same instance overwrites only the attributes that element carries.
            /// </summary>
            public void Load(SecurityElement element)
            {
                winExp = StrParser.ParseDecInt(element.Attribute("WinExp"), winExp);
                loseExpFactor = StrParser.ParseFloat(element.Attribute("LoseExpFactor"), loseExpFactor);

                winGold = StrParser.ParseDecInt(element.Attribute("WinGold"), winGold);
                loseGoldFactor = StrParser.ParseFloat(element.Attribute("LoseGoldFactor"), loseGoldFactor);
                dropGoldFactor = StrParser.ParseFloat(element.Attribute("DropGoldFactor"), dropGoldFactor);
                dropSkillStoneFactor = StrParser.ParseFloat(element.Attribute("DropSkillStoneFactor"), dropSkillStoneFactor);

                winSkillStone = StrParser.ParseDecInt(element.Attribute("WinSkillStone"), winSkillStone);
                loseSkillStoneFactor = StrParser.ParseFloat(element.Attribute("LoseSkillStoneFactor"), loseSkillStoneFactor);
            }

            private int winExp;
            private float loseExpFactor;
            private int winGold;
            private int winSkillStone;
            private float loseSkillStoneFactor;
            private float loseGoldFactor;
            private float dropGoldFactor;
            private float dropSkillStoneFactor;
        }

        public class BattleLimitSetting
        {
            public float DgR
            {
                get { return dgr; }
            }
            public float DfR
            {
                get { return dfr; }
            }
            public float CSR
            {
                get { return csr; }
            }

            /// <summary>
            /// All three ratios are read as floats, with the field's current value, 0 by default,
            /// given as the fallback.
            /// </summary>
            public void Load(SecurityElement element)
            {
                dgr = StrParser.ParseFloat(element.Attribute("DgR"), dgr);
                dfr = StrParser.ParseFloat(element.Attribute("DfR"), dfr);
                csr = StrParser.ParseFloat(element.Attribute("CSR"), csr);
            }

            private float dgr;
            private float dfr;
            private float csr;
        }

        public class BattleFactorSetting
        {
            public float DfR
            {
                get { return dfr; }
            }
            public float APR
            {
                get { return apr; }
            }
            public float CSR
            {
                get { return csr; }
            }
            public float RR
            {
                get { return rr; }
            }
            public float HR
            {
                get { return hr; }
            }
            public float DgR
            {
                get { return dgr; }
            }
            public float ProficientToAP
            {
                get { return proficientToAP; }
            }
            public float ProficientToDP
            {
                get { return proficientToDP; }
            }

            /// <summary>
            /// Reads the eight battle ratios the same way: any attribute not present keeps the
            /// field's current value.
            /// </summary>
            public void Load(SecurityElement element)
            {
                dfr = StrParser.ParseFloat(element.Attribute("DfR"), dfr);
                apr = StrParser.ParseFloat(element.Attribute("APR"), apr);
                csr = StrParser.ParseFloat(element.Attribute("CSR"), csr);
                rr = StrParser.ParseFloat(element.Attribute("RR"), rr);
                hr = StrParser.ParseFloat(element.Attribute("HR"), hr);
                dgr = StrParser.ParseFloat(element.Attribute("DgR"), dgr);
                proficientToAP = StrParser.ParseFloat(element.Attribute("ProficientToAP"), proficientToAP);
                proficientToDP = StrParser.ParseFloat(element.Attribute("ProficientToDP"), proficientToDP);
            }

            private float dfr;
            private float apr;
            private float csr;
            private float rr;
            private float hr;
            private float dgr;
            private float proficientToAP;
            private float proficientToDP;
        }

        public class ProficientLimitSetting
        {
            public int Piercing
            {
                get { return piercing; }
            }
            public int Bludgeoning
            {
                get { return bludgeoning; }
            }
            public int Slashing
            {
                get { return slashing; }
            }

            /// <summary>
            /// The limits are read as decimal integers. GetLimit below maps an
            /// _EquipmentProficientType value onto these three fields.
            /// </summary>
            public void Load(SecurityElement element)
            {
                piercing = StrParser.ParseDecInt(element.Attribute("Piercing"), piercing);
                bludgeoning = StrParser.ParseDecInt(element.Attribute("Bludgeoning"), bludgeoning);
                slashing = StrParser.ParseDecInt(element.Attribute("Slashing"), slashing);
            }

            /// <summary>
            /// type is compared against the _EquipmentProficientType values. Any other value yields
            /// 0, which is indistinguishable from a configured limit of 0.
            /// </summary>
            public int GetLimit(int type)
            {
                switch (type)
                {
                    case _EquipmentProficientType.Piercing:
                        return piercing;

                    case _EquipmentProficientType.Bludgeoning:
                        return bludgeoning;

                    case _EquipmentProficientType.Slashing:
                        return slashing;

                    default:
                        return 0;
                }
            }

            private int piercing;
            private int bludgeoning;
            private int slashing;
        }

        public class SlaveSetting
        {
            public int Exp
            {
                get { return exp; }
            }
            public int ProtectCost
            {
                get { return protectCost; }
            }

            /// <summary>
            /// Both values default to 0 when the element omits them.
            /// </summary>
            public void Load(SecurityElement element)
            {
                exp = StrParser.ParseDecInt(element.Attribute("Exp"), exp);
                protectCost = StrParser.ParseDecInt(element.Attribute("ProtectCost"), protectCost);
            }

            private int exp;
            private int protectCost;
        }

        public class BaseAttribute
        {
            public double BP
            {
                get { return bp; }
            }

            /// <summary>
            /// Linear search over the loaded pairs. When a type appears twice the first pair wins,
            /// and a type never loaded returns 0.
            /// </summary>
            public float GetAttrib(int type)
            {
                foreach (KeyValuePair<int, float> kvp in attributes)
                {
                    if (kvp.Key == type) { return kvp.Value; }
                }

                return 0;
            }

            public void Load(SecurityElement element)
            {
                // BP is parsed as a double, unlike the float attribute values below.
                // GetLevelDataByBattlePower compares against it.
                bp = StrParser.ParseDouble(element.Attribute("BP"), bp);

                if (null != element.Children)
                {
                    foreach (SecurityElement child in element.Children)
                    {
                        // The child's tag name, not an attribute, selects the attribute type. Tags
                        // that parse to 0, meaning unknown names, are skipped.
                        int type = TypeNameContainer<AvatarAttributeType>.Parse(child.Tag, 0);
                        if (type == 0) { continue; }

                        // The numeric value is the element's inner text. Text that does not parse
                        // gives 0.
                        float value = StrParser.ParseFloat(child.Text, 0);
                        attributes.Add(new KeyValuePair<int, float>(type, value));
                    }
                }
            }

            private double bp;
            /// <summary>
            /// Pairs are appended on every Load, so loading into the same instance twice keeps both
            /// sets and GetAttrib sees the earlier ones first.
            /// </summary>
            private List<KeyValuePair<int, float>> attributes = new List<KeyValuePair<int,float>>();
        }

        public class LevelData
        {
            public int Level
            {
                get { return level; }
            }
            public int ExpRequired
            {
                get { return expRequired; }
            }
            public int ExpTotle
            {
                // The setter lets LevelConfig.Load overwrite this value with a running total after
                // the level is parsed.
                get { return expTotle; }
                set { expTotle = value; }
            }
            public int MaxBattlePoint
            {
                get { return maxBattlePoint; }
            }
            public int MaxQuestPoint
            {
                get { return maxQuestPoint; }
            }
            public float FollowerIncomePreMinute
            {
                get { return followerncomePreMinute; }
            }
            public int EquipmentUpgradeCost
            {
                get { return equipmentUpgradeCost; }
            }
            public int ExchangeGoldReward
            {
                get { return exchangeGoldReward; }
            }
            public int SellTrainingGoldCost
            {
                get { return sellTrainingGoldCost; }
            }
            public CombatRewardSetting CombatReward
            {
                get { return combatReward; }
            }
            public BaseAttribute BaseAttribute
            {
                get { return baseAttribute; }
            }
            public SlaveSetting SlaveSetting
            {
                get { return slaveSetting; }
            }
            public BattleFactorSetting BattleFactor
            {
                get { return battleFactor; }
            }
            public ProficientLimitSetting ProficientLimit
            {
                get { return proficientLimit; }
            }

            /// <summary>
            /// Returns null for a wrong tag so the caller can skip it. Otherwise a new instance is
            /// built, so a fresh LevelData starts from the field initializers and every attribute
            /// left out keeps them.
            /// </summary>
            public static LevelData Load(SecurityElement element)
            {
                if (element.Tag != "LevelData") { return null; }

                LevelData data = new LevelData();
                data.level = StrParser.ParseDecInt(element.Attribute("Level"), data.level);
                data.expRequired = StrParser.ParseDecInt(element.Attribute("ExpRequired"), data.expRequired);
                data.maxBattlePoint = StrParser.ParseDecInt(element.Attribute("MaxBattlePoint"), data.maxBattlePoint);
                data.maxQuestPoint = StrParser.ParseDecInt(element.Attribute("MaxQuestPoint"), data.maxQuestPoint);
                data.followerncomePreMinute = StrParser.ParseFloat(element.Attribute("FollowerIncomePreMinute"), data.followerncomePreMinute);
                // The XML attribute is named UpgradeCost even though the property is
                // EquipmentUpgradeCost.
                data.equipmentUpgradeCost = StrParser.ParseDecInt(element.Attribute("UpgradeCost"), data.equipmentUpgradeCost);
                data.exchangeGoldReward = StrParser.ParseDecInt(element.Attribute("ExchangeGoldReward"), data.exchangeGoldReward);
                data.sellTrainingGoldCost = StrParser.ParseDecInt(element.Attribute("SellTrainingGoldCost"), data.sellTrainingGoldCost);

                if (null != element.Children)
                {
                    foreach (SecurityElement child in element.Children)
                    {
                        // Sub-settings are loaded into the instances created by the field
                        // initializers, so a missing child still leaves a non-null object with
                        // default values. Unknown child tags are ignored. A repeated tag loads
                        // again into the same object.
                        switch (child.Tag)
                        {
                            case "CombatRewardSetting":
                                data.combatReward.Load(child);
                                break;

                            case "BaseAttribute":
                                data.baseAttribute.Load(child);
                                break;

                            case "BattleFactorSetting":
                                data.battleFactor.Load(child);
                                break;

                            case "ProficientLimitSetting":
                                data.proficientLimit.Load(child);
                                break;

                            case "SlaveSetting":
                                data.slaveSetting.Load(child);
                                break;
                        }
                    }
                }

                return data;
            }

            private int level;
            /// <summary>
            /// ExpRequired and the running total default to 1, and income per minute defaults to 1,
            /// when the attributes are absent.
            /// </summary>
            private int expRequired = 1;
            private int expTotle = 1;
            private int maxBattlePoint;
            private int maxQuestPoint;
            private float followerncomePreMinute = 1;
            private int equipmentUpgradeCost;
            private int exchangeGoldReward;
            private int sellTrainingGoldCost;

            /// <summary>
            /// Created eagerly so the getters never return null, whether or not the matching child
            /// element was present.
            /// </summary>
            private CombatRewardSetting combatReward = new CombatRewardSetting();
            private BaseAttribute baseAttribute = new BaseAttribute();
            private SlaveSetting slaveSetting = new SlaveSetting();
            private BattleFactorSetting battleFactor = new BattleFactorSetting();
            private ProficientLimitSetting proficientLimit = new ProficientLimitSetting();
        }

        public LevelConfig() : base(3) { }

        public override void Load(SecurityElement element)
        {
            // A wrong root tag returns before anything is touched, so earlier data and limits stay
            // as they were.
            if (element.Tag != "LevelConfig") { return; }

            // MaxLevel comes from its own attribute and is not checked against the number of
            // LevelData entries loaded.
            maxLevel = StrParser.ParseDecInt(element.Attribute("MaxLevel"), maxLevel);
            maxWeaponLevel = StrParser.ParseDecInt(element.Attribute("MaxWeaponLevel"), maxWeaponLevel);

            // Only the level list is cleared. battleLimit keeps any values from an earlier Load
            // that this file does not override.
            levelDatas.Clear();

            // With no children the list stays empty, and the lookups below index into an empty
            // list.
            if (element.Children == null)
                return;
            foreach (SecurityElement child in element.Children)
            {
                switch (child.Tag)
                {
                    case "BattleLimitSetting":
                        battleLimit.Load(child);
                        break;

                    case "LevelData":
                        LevelData data = LevelData.Load(child);
                        if (data != null)
                        {
                            // Each level's total is its own ExpRequired plus the previous entry's
                            // total. The first entry keeps its default total of 1. Example:
                            // ExpRequired 100, 200, 300 gives totals 1, 201, 501.
                            if (levelDatas.Count != 0) { data.ExpTotle = data.ExpRequired + levelDatas[levelDatas.Count - 1].ExpTotle; }
                            levelDatas.Add(data);
                        }
                        break;
                }
            }
        }

        public BattleLimitSetting BattleLimit
        {
            get { return battleLimit; }
        }

        /// <summary>
        /// 获得最大的级数
        /// </summary>
        /// <returns>最大的级数</returns>
        public int GetMaxLevel()
        {
            return maxLevel;
        }

        /// <summary>
        /// 获得最大的武器等级
        /// </summary>
        /// <returns>最大的武器等级</returns>
        public int GetWpnMaxLevel()
        {
            return maxWeaponLevel;
        }

        /// <summary>
        /// 获得等级相应的数据
        /// </summary>
        /// <param name="level">等级(0~GetMaxLevel())</param>
        /// <returns></returns>
        public LevelData GetLevelData(int level)
        {
            // The level is used as a list position, not matched against the Level attribute, so
            // entries must appear in order with no gaps. Out-of-range values clamp: too high gives
            // the last entry and negative gives the first. An empty list makes the first check
            // index -1 and throw.
            if (level >= levelDatas.Count) { return levelDatas[levelDatas.Count - 1]; }
            if (level < 0) { return levelDatas[0]; }

            return levelDatas[level];
        }

        /// <summary>
        /// 获得战斗力所对应的情报
        /// </summary>
        /// <param name="bp">战斗力</param>
        /// <returns>等级数据</returns>
        public LevelData GetLevelDataByBattlePower(double bp)
        {
            // The scan assumes BP rises with list position. It stops at the first entry whose next
            // entry's BP exceeds bp.
            for (int idx = 0; idx < levelDatas.Count - 1; ++idx)
            {
                LevelData nextLvData = levelDatas[idx + 1];
                if (bp < nextLvData.BaseAttribute.BP)
                {
                    // When the match is at index 0 the next entry is returned instead, so the
                    // first entry is never the result when two or more exist. Example with BP 0,
                    // 100, 200: bp 50 gives entry 1, bp 150 gives entry 1, bp 250 gives entry 2.
                    return (idx != 0) ? levelDatas[idx] : nextLvData;
                }
            }

            // Reached when bp is at or above the last entry's BP, or when only one entry exists.
            // An empty list throws here.
            return levelDatas[levelDatas.Count - 1];
        }

        /// <summary>
        /// 最大级数
        /// </summary>
        int maxLevel;

        /// <summary>
        /// 最大武器等级
        /// </summary>
        int maxWeaponLevel;

        /// <summary>
        /// 战斗限制设置
        /// </summary>
        BattleLimitSetting battleLimit = new BattleLimitSetting();

        /// <summary>
        /// 发生各种级数相关行为时获得的奖励
        /// </summary>
        List<LevelData> levelDatas = new List<LevelData>();
    }

    /// <summary>
    /// 本地消息推送/Push Notification的配置文件
    /// </summary>
    public class NotificationConfig : ConfigBase
    {
        /// <summary>
        /// The integer values are what Notification.Type holds and what GetNotificationByType is
        /// keyed on. Initialize maps their names so the Type attribute can be parsed.
        /// </summary>
        public class _Type : TypeNameContainer<_Type>
        {
            // For PushNotification
            public const int Unknown = 0;
            public const int SharpenWeapon = 1;
            public const int FollowerWork = 2;
            public const int BattlePointRecovered = 3;
            public const int QuestPointRecovered = 4;
            public const int Login_Type0 = 17;
            public const int Login_Type1 = 18;
            public const int Login_Type2 = 19;
            public const int Login_Type3 = 20;
            public const int Login_Type4 = 21;

            // For LocalNotification
            public const int LostBattle = 64;
            public const int FollowerEscape = 65;
            public const int LostCity = 66;

            // 广播
            public const int Broadcast = 128;

            /// <summary>
            /// Must run before notifications are loaded so that _Type.Parse can resolve names.
            /// Unknown (0) is not registered.
            /// </summary>
            public static bool Initialize()
            {
                bool result = true;

                // The &= form still evaluates every RegisterType call, so all names are attempted
                // and the result is false if any single registration failed.
                result &= RegisterType("SharpenWeapon", _Type.SharpenWeapon);
                result &= RegisterType("FollowerWork", _Type.FollowerWork);
                result &= RegisterType("BattlePointRecovered", _Type.BattlePointRecovered);
                result &= RegisterType("QuestPointRecovered", _Type.QuestPointRecovered);
                result &= RegisterType("Login_Type0", _Type.Login_Type0);
                result &= RegisterType("Login_Type1", _Type.Login_Type1);
                result &= RegisterType("Login_Type2", _Type.Login_Type2);
                result &= RegisterType("Login_Type3", _Type.Login_Type3);
                result &= RegisterType("Login_Type4", _Type.Login_Type4);
                result &= RegisterType("LostBattle", _Type.LostBattle);
                result &= RegisterType("FollowerEscape", _Type.FollowerEscape);
                result &= RegisterType("LostCity", _Type.LostCity);
                result &= RegisterType("Broadcast", _Type.Broadcast);

                return result;
            }
        }

        public class Notification
        {
            public int Type
            {
                get { return type; }
            }

            public long DelayTime
            {
                get { return delayTime; }
            }

            public string MessageBody
            {
                get { return messageBody; }
            }

            public bool HasAction
            {
                get { return hasAction; }
            }

            public string ActionTitle
            {
                get { return actionTitle; }
            }

            public int AppIconBadageNumber
            {
                get { return appIconBadageNumber; }
            }

            public bool IsOpen
            {
                get { return isOpen; }
                set { isOpen = value; }
            }

            /// <summary>
            /// Type is resolved through the names registered in _Type.Initialize. A name that
            /// cannot be resolved gets whatever Parse yields, given the current type 0 as the
            /// fallback.
            /// </summary>
            public static Notification Load(SecurityElement element)
            {
                if (element.Tag != "Notification") { return null; }
                Notification notification = new Notification();

                notification.type = _Type.Parse(element.Attribute("Type"), notification.type);
                notification.delayTime = StrParser.ParseDecLong(element.Attribute("DelayTime"), notification.delayTime);
                notification.messageBody = StrParser.ParseStr(element.Attribute("MessageBody"), notification.messageBody);
                notification.hasAction = StrParser.ParseBool(element.Attribute("HasAction"), notification.hasAction);
                notification.actionTitle = StrParser.ParseStr(element.Attribute("ActionTitle"), notification.actionTitle);
                notification.appIconBadageNumber = StrParser.ParseDecInt(element.Attribute("AppIconBadageNumber"), notification.appIconBadageNumber);
                notification.isOpen = StrParser.ParseBool(element.Attribute("IsOpen"), notification.isOpen);

                return notification;
            }

            private int type;
            private long delayTime;
            private string messageBody = string.Empty;
            private bool hasAction;
            private string actionTitle = string.Empty;
            private int appIconBadageNumber = 0;
            /// <summary>
            /// Notifications are enabled unless the file says otherwise. IsOpen is the only
            /// property settable after loading.
            /// </summary>
            private bool isOpen = true;
        }

        public NotificationConfig() : base(3) { }

        /// <summary>
        /// Accepted notifications go into the shared list and type map, and their list positions
        /// are also recorded in localIndexList, so local lookups go through that index list.
        /// </summary>
        private void LoadLocalNotificationSet(SecurityElement element)
        {
            if (element.Tag != "LocalNotificationSet") { return; }

            if (element.Children != null)
            {
                foreach (SecurityElement child in element.Children)
                {
                    Notification notification = Notification.Load(child);
                    // Notification.Load returns null for children not tagged Notification, and
                    // those are skipped. Types are unique across both sets: a
                    // type already taken by either set is skipped, so whichever set comes first in
                    // the file keeps it.
                    if (notification == null || type_indexDict.ContainsKey(notification.Type)) { continue; }

                    notificationList.Add(notification);
                    type_indexDict.Add(notification.Type, notificationList.Count - 1);
                    // The recorded value is the position just taken in notificationList, for
                    // example 4 when four notifications were already stored from either set.
                    localIndexList.Add(notificationList.Count - 1);
                }
            }
        }

        public int GetLocalNotificationCount()
        {
            return localIndexList.Count;
        }

        public Notification GetLocalNotificationByIndex(int idx)
        {
            // idx is a position among local notifications only, translated to the shared list. An
            // idx out of range throws from the List indexer.
            return notificationList[localIndexList[idx]];
        }

        /// <summary>
        /// Same flow as the local set, but the positions go to pushIndexList. Both sets share the
        /// same type map for duplicate checks.
        /// </summary>
        private void LoadPushNotificationSet(SecurityElement element)
        {
            if (element.Tag != "PushNotificationSet") { return; }

            if (element.Children != null)
            {
                foreach (SecurityElement child in element.Children)
                {
                    Notification notification = Notification.Load(child);
                    if (notification == null || type_indexDict.ContainsKey(notification.Type)) { continue; }

                    notificationList.Add(notification);
                    type_indexDict.Add(notification.Type, notificationList.Count - 1);
                    // Push and local index lists never share a position, because each accepted
                    // notification is added to exactly one of them.
                    pushIndexList.Add(notificationList.Count - 1);
                }
            }
        }

        public int GetPushNotificationCount()
        {
            return pushIndexList.Count;
        }

        public Notification GetPushNotificationByIndex(int idx)
        {
            return notificationList[pushIndexList[idx]];
        }

        public override void Load(SecurityElement element)
        {
            // Sets are handled in file order, which decides which set keeps a type claimed by
            // both. Nothing is cleared first, so a second Load appends.
            if (element.Tag != "NotificationConfig") { return; }

            if (element.Children != null)
            {
                foreach (SecurityElement child in element.Children)
                {
                    // Child tags other than the two set names are ignored.
                    switch (child.Tag)
                    {
                        case "LocalNotificationSet":
                            LoadLocalNotificationSet(child);
                            break;

                        case "PushNotificationSet":
                            LoadPushNotificationSet(child);
                            break;
                    }
                }
            }
        }

        public int GetNotificationCount()
        {
            return notificationList.Count;
        }

        public Notification GetNotificationByIndex(int idx)
        {
            return notificationList[idx];
        }

        /// <summary>
        /// Looks up across both sets. Returns null for a type never loaded, or one dropped as a
        /// duplicate of an earlier entry.
        /// </summary>
        public Notification GetNotificationByType(int type)
        {
            if (!type_indexDict.ContainsKey(type)) { return null; }

            return notificationList[type_indexDict[type]];
        }

        /// <summary>
        /// notificationList is the single store. The two index lists and the type map hold
        /// positions into it, which stay valid because entries are only ever appended.
        /// </summary>
        private List<int> localIndexList = new List<int>();
        private List<int> pushIndexList = new List<int>();
        private List<Notification> notificationList = new List<Notification>();
        private Dictionary<int, int> type_indexDict = new Dictionary<int, int>();
    }
}
