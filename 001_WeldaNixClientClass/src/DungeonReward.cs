/*
 * Collects a dungeon reward: the reward type, the weapons granted, and the gift items with their
 * durations, rebuilt from the protocol DungeonReward.
 */
using System.Collections.Generic;
using com.weldanix.corgi.protocol;

namespace WeldaNix.ClientClass
{
    // 副本奖励获取
    public class DungeonReward
    {
        int rewardType;

        List<Weapon> weapons = new List<Weapon>();          // 武器列表
        List<DungeonRewardItem> items = new List<DungeonRewardItem>();

        public List<Weapon> WeaponList
        {
            get { return weapons; }
        }

        public List<DungeonRewardItem> ItemList
        {
            get { return items; }
        }

        public int RewardType
        {
            get { return rewardType; }
        }

        public void FromProtoBufClass(com.weldanix.corgi.protocol.DungeonReward dungeonReward)
        {
            if (dungeonReward == null)
            {
                return;
            }
            // Both lists are cleared before loading, so each call replaces the previous reward
            // instead of adding to it. A null argument returns before this step and keeps the old
            // contents.
            weapons.Clear();
            // Weapons arrive as protocol Equipment entries and are converted by
            // Weapon.fromProtobufClass.
            foreach (com.weldanix.corgi.protocol.Equipment equipData in dungeonReward.weapons)
            {
                Weapon weapon = new Weapon();
                weapon.fromProtobufClass(equipData);
                weapons.Add(weapon);
            }

            items.Clear();
            foreach (com.weldanix.corgi.protocol.DungeonRewardItem itemData in dungeonReward.items)
            {
                DungeonRewardItem item = new DungeonRewardItem();
                item.FromProtoBufClass(itemData);
                items.Add(item);
            }
            rewardType = dungeonReward.rewardType;
        }
    }
}
