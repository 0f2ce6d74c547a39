/*
 * One item inside a shop offer: its ID, count, duration type and duration time, loaded from the
 * protocol GoodsItem and exposed read-only.
 */
using com.weldanix.corgi.protocol;

namespace WeldaNix.ClientClass
{
    public class GoodsItem
    {
        int itemID;     //  道具的ID
        int count;      //  道具的数量
        int durationType;   //  有效时间类型
        long durationTime;

        public int ItemID
        {
            get { return itemID; }
        }

        public int Count
        {
            get { return count; }
        }

        public int DurationType
        {
            get { return durationType; }
        }

        public long DurationTime
        {
            get { return durationTime; }
        }

        public void FromProtoBufClass(com.weldanix.corgi.protocol.GoodsItem goodsItem)
        {
            // A null item keeps the current values, which are zero on a new object.
            if (goodsItem == null)
            {
                return;
            }
            itemID = goodsItem.itemID;
            count = goodsItem.count;
            durationTime = goodsItem.durationTime;
            durationType = goodsItem.durationType;
        }
    }
}
