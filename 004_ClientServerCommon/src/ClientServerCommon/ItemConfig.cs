/*
 * Loads item definitions from Item elements into a list plus a map from ID to list position.
 * GetItemByID is therefore a dictionary lookup, while GetItemByType scans in load order. Item.Load
 * reads the common attributes, then reads Value as decimal or hex depending on the item type, and
 * collects SubItem children. The Type attribute goes through _Type.Parse from TypeNameContainer;
 * _Type.Initialize registers a name for every constant except Unknown, and _DurationType does the
 * same for two names. Load skips non-Item children and repeated IDs, keeping the first, and a
 * second call appends to what is already loaded.
 */
using System;
using System.Collections.Generic;
using System.Security;

namespace ClientServerCommon
{
    public class ItemConfig : ConfigBase
    {
        public ItemConfig()
            :base(3)
        {

        }

        /// <summary>
        /// Load fills these two together, and each map value is the position of that ID's item in
        /// items.
        /// </summary>
        private List<Item> items = new List<Item>();
        private Dictionary<int, int> id_indexMap = new Dictionary<int, int>();

        public override void Load(SecurityElement element)
        {
            if (element.Tag != "ItemConfig")
            {
                return;
            }
            if (element.Children != null)
            {
                foreach (SecurityElement cldelem in element.Children)
                {
                    Item item = Item.Load(cldelem);
                    // A null result means the child was not an Item element. A repeated ID is
                    // dropped, so the first definition stays the one reachable by ID.
                    if (item == null || this.id_indexMap.ContainsKey(item.ID))
                    {
                        continue;
                    }
                    // Count is read before the add, so it equals the new item's index; on an empty
                    // list the ID maps to 0.
                    this.id_indexMap.Add(item.ID, this.items.Count);
                    this.items.Add(item);
                }
            }
        }
        public int GetItemCount()
        {
            return this.items.Count;
        }
        /// <summary>
        /// There is no bounds check, so an out-of-range index throws from the List indexer.
        /// </summary>
        public Item GetItemByIndex(int index)
        {
            return this.items[index];
        }
        public Item GetItemByID(int ID)
        {
            if (!this.id_indexMap.ContainsKey(ID))
            {
                return null;
            }
            return this.items[this.id_indexMap[ID]];
        }
        /// <summary>
        /// A linear scan that returns the first item of this type in load order, or null. Later
        /// items of the same type are reachable only by index or ID.
        /// </summary>
        public Item GetItemByType(int type)
        {
            foreach (Item item in this.items)
            {
                if (item.Type != type)
                {
                    continue;
                }
                return item;
            }
            return null;
        }

        /// <summary>
        /// One item definition. ID, type, sell price and minimum use level come from attributes,
        /// Value is filled only for some types, and SubItem children form an ordered list.
        /// </summary>
        public class Item
        {
            private int id;

            private int type;

            private int sellPrice;
            public int SellPrice { get { return this.sellPrice; } }

            private int useMinLevel;
            public int UseMinLevel { get { return this.useMinLevel; } }

            private int value;
            public int Value { get { return this.value; } }
            private int value1;
            public float Value1 { get { return value1; } }

            private List<SubItem> subItems = new List<SubItem>();
            public List<SubItem> SubItemList { get { return this.subItems; } }


            public Item() { }

            public int GetSubItemCount()
            {
                return this.subItems.Count;
            }
            /// <summary>
            /// Returns null at or past the count; a negative index throws from the List indexer.
            /// </summary>
            public SubItem GetSubItemByIndex(int index)
            {
                if (index >= this.GetSubItemCount())
                {
                    return null;
                }
                return this.subItems[index];
            }
            /// <summary>
            /// Returns the first sub-item with this ID in document order, or null.
            /// </summary>
            public SubItem GetSubItemByID(int id)
            {
                foreach (SubItem item in this.subItems)
                {
                    if (item.ID != id)
                    {
                        continue;
                    }
                    return item;
                }
                return null;
            }

            /// <summary>
            /// Returns null for other tags, which is how ItemConfig.Load tells a child to skip.
            /// </summary>
            public static Item Load(SecurityElement element)
            {
                if (element.Tag != "Item")
                {
                    return null;
                }

                Item item = new Item();
                // ID is read in hex, the same form SubItem uses for its own ID.
                item.id = StrParser.ParseHexInt(element.Attribute("ID"), item.id);
                item.type = _Type.Parse(element.Attribute("Type"), item.type);
                item.sellPrice = StrParser.ParseDecInt(element.Attribute("SellPrice"), item.sellPrice);
                item.useMinLevel = StrParser.ParseDecInt(element.Attribute("UseMinLevel"), item.useMinLevel);

                // How Value is read depends on the type parsed above, so Type must be read first.
                // Point, currency and chat-count types read a decimal amount, AddBuff and
                // BattleItem read hex, and every other type leaves Value at 0.
                switch (item.type)
                {
                    case _Type.AddBattlePoint:
                    case _Type.AddQuestPoint:
                    case _Type.AddGold:
                    case _Type.AddCoin:
                    case _Type.AddFreeGold:
                    case _Type.AddFreeCoin:
                    case _Type.AddGoldAuto:
                    case _Type.AddCoinAuto:
                    case _Type.AddChatTimes:
                        item.value = StrParser.ParseDecInt(element.Attribute("Value"), item.value);
                        break;
                    case _Type.AddBuff:
                    case _Type.BattleItem:
                        item.value = StrParser.ParseHexInt(element.Attribute("Value"), item.value);
                        break;
                    // QuestItem and UnionItem are listed explicitly but behave like the default
                    // case: Value is not read.
                    case _Type.QuestItem:
                        break;
                    case _Type.UnionItem:
                        break;
                    default:
                        // do nothing
                        break;
                }
                // A child with another tag makes SubItem.Load return null and is skipped, so
                // subItems holds only parsed SubItem rows in document order.
                if (element.Children != null)
                {
                    foreach (SecurityElement child in element.Children)
                    {
                        SubItem subItem = SubItem.Load(child);
                        if (subItem != null)
                        {
                            item.subItems.Add(subItem);
                        }
                    }
                }

                return item;
            }

            public int ID { get { return this.id; } }
            public int Type { get { return this.type; } }

            /// <summary>
            /// An ID (hex) and Count (decimal) pair. Unlike the other row types here, both
            /// properties have public setters, so callers can change a loaded SubItem.
            /// </summary>
            public class SubItem
            {
                public SubItem() { }
                private int id = 0;
                public int ID { get { return this.id; } set { this.id = value; } }
                private int count = 0;
                public int Count { get { return this.count; } set { this.count = value; } }

                public static SubItem Load(SecurityElement element)
                {
                    if (element.Tag != "SubItem")
                    {
                        return null;
                    }
                    SubItem subItem = new SubItem();
                    subItem.id = StrParser.ParseHexInt(element.Attribute("ID"), subItem.id);
                    subItem.count = StrParser.ParseDecInt(element.Attribute("Count"), subItem.count);
                    return subItem;
                }
            }

            public class _Type : TypeNameContainer<_Type>
            {
                public const int Unknown = 0;
                public const int AddBattlePoint = 1;
                public const int AddQuestPoint = 2;
                public const int SkillStone = 6;
                public const int AddGold = 8;
                public const int AddCoin = 9;
                public const int QuestItem = 12;
                public const int AddBuff = 13;
                public const int BattleItem = 14;
                public const int EquipmentMaterial = 15;
                public const int EquipmentBook = 16;
                public const int AddFreeGold = 240;
                public const int AddFreeCoin = 241;
                public const int AddGoldAuto = 242;
                public const int AddChatTimes = 243;
                public const int UnionItem = 244;
                public const int GiftBag = 245;
                public const int AddCoinAuto = 246;
                public const int Consumable = 247;
                public const int MallGiftPackage7Days = 248;
                public const int MallGiftPackage30Days = 249;
                public const int CompletedItem = 250;
                public const int Developer = 251;
                public const int Special = 252;
                public const int GoCharacter = 253;
                public const int WeaponAvatar = 254;
                public const int HeadFrameAvatar = 255;

                /// <summary>
                /// &amp;= does not short-circuit, so every RegisterType call runs even after one
                /// fails. The result is true only if all of them returned true.
                /// </summary>
                public static bool Initialize()
                {
                    bool ret = true;
                    ret &= RegisterType("AddBattlePoint", AddBattlePoint);
                    ret &= RegisterType("AddQuestPoint", AddQuestPoint);
                    ret &= RegisterType("SkillStone", SkillStone);
                    ret &= RegisterType("AddGold", AddGold);
                    ret &= RegisterType("AddCoin", AddCoin);
                    ret &= RegisterType("QuestItem", QuestItem);
                    ret &= RegisterType("AddBuff", AddBuff);
                    ret &= RegisterType("BattleItem", BattleItem);
                    ret &= RegisterType("EquipmentMaterial", EquipmentMaterial);
                    ret &= RegisterType("EquipmentBook", EquipmentBook);
                    ret &= RegisterType("AddFreeGold", AddFreeGold);
                    ret &= RegisterType("AddFreeCoin", AddFreeCoin);
                    ret &= RegisterType("AddGoldAuto", AddGoldAuto);
                    ret &= RegisterType("AddCoinAuto", AddCoinAuto);
                    ret &= RegisterType("AddChatTimes", AddChatTimes);
                    ret &= RegisterType("UnionItem", UnionItem);
                    ret &= RegisterType("GiftBag", GiftBag);
                    ret &= RegisterType("Consumable", Consumable);
                    ret &= RegisterType("MallGiftPackage7Days", MallGiftPackage7Days);
                    ret &= RegisterType("MallGiftPackage30Days", MallGiftPackage30Days);
                    ret &= RegisterType("CompletedItem", CompletedItem);
                    ret &= RegisterType("Developer", Developer);
                    ret &= RegisterType("Special", Special);
                    ret &= RegisterType("GoCharacter", GoCharacter);
                    ret &= RegisterType("WeaponAvatar", WeaponAvatar);
                    ret &= RegisterType("HeadFrameAvatar", HeadFrameAvatar);
                    return ret;
                }
            }

            /// <summary>
            /// Two duration kinds plus Unknown, which Initialize does not register.
            /// </summary>
            public class _DurationType : TypeNameContainer<_DurationType>
            {
                public const int Unknown = 0;
                public const int Time = 1;
                public const int Times = 2;

                /// <summary>
                /// Uses the same &amp;= pattern as _Type.Initialize: both registrations always run,
                /// and the result is true only if both succeed.
                /// </summary>
                public static bool Initialize()
                {
                    bool ret = true;
                    ret &= RegisterType("Time", Time);
                    ret &= RegisterType("Times", Times);
                    return ret;
                }
            }
        }
    }
}
