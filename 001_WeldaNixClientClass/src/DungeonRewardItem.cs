/*
 * Holds one item of a dungeon reward package, its ID and how long it stays valid, read from the
 * protocol item.
 */
using com.weldanix.corgi.protocol;

namespace WeldaNix.ClientClass
{
    // 副本奖励礼包道具
    public class DungeonRewardItem
    {
        int itemID;                 //  物品ID
        long itemDurationTime;      //  有效时间

        public int ItemID
        {
            get { return itemID; }
        }

        public long ItemDurationTime
        {
            get { return itemDurationTime; }
        }
        public void FromProtoBufClass(com.weldanix.corgi.protocol.DungeonRewardItem dungeonRewardItem)
        {
            // The argument must not be null, because its fields are read directly.
            itemID = dungeonRewardItem.itemID;
            itemDurationTime = dungeonRewardItem.itemDurationTime;
        }
    }
}
