/*
 * Describes one appearance item: its ID, its equipped and default flags, whether it has been
 * activated, its remaining time, a level, an unlock threshold and attributes. The protocol form
 * folds activation into its time fields. An item that has never been activated sends RemainTime -2
 * and carries its stored duration in timeDuration, while an activated one sends its remaining time
 * directly. ToProtoBufClass and FromProtoBufClass apply this mapping in opposite directions.
 */
using System.Collections.Generic;
using com.weldanix.corgi.protocol;

namespace WeldaNix.ClientClass
{
    public class Facade
    {
        int facadeID;
        bool isEquipped;
        bool isDefault;
        bool hasEquipped;
        long remainTime;
        int level;          //  等级
        int unlockLevel;    //  解锁战力

        List<WeaponAttribute> attributes = new List<WeaponAttribute>();

        public int FacadeID
        {
            get { return facadeID; }
            set { facadeID = value; }
        }

        public bool IsEquipped
        {
            get { return isEquipped; }
            set { isEquipped = value; }
        }

        public bool IsDefault
        {
            get { return isDefault; }
            set { isDefault = value; }
        }

        public bool HasEquipped
        {
            get { return hasEquipped; }
            set { hasEquipped = value; }
        }

        public long RemainTime
        {
            get { return remainTime; }
            set { remainTime = value; }
        }

        public void AddRemainTime(long time)
        {
            // Changes the time only while remainTime is zero or positive: a non-negative amount is
            // added, and a negative one replaces the value. For example, 100 plus 50 gives 150,
            // then adding -1 sets the value to -1, after which further calls change nothing.
            if (remainTime >= 0)
            {
                if (time >= 0)
                {
                    remainTime = remainTime + time;
                }
                else
                {
                    remainTime = time;
                }
            }
        }

        public int Level
        {
            get { return level; }
            set { level = value; }
        }

        public int Unlocklevel
        {
            get { return unlockLevel; }
            set { unlockLevel = value; }
        }

        public List<WeaponAttribute> Attributes
        {
            get { return attributes; }
        }

        #region protobuf
        public com.weldanix.corgi.protocol.Facade ToProtoBufClass()
        { 
            com.weldanix.corgi.protocol.Facade facadeData = new com.weldanix.corgi.protocol.Facade();

            facadeData.facadeID = facadeID;
            facadeData.isDefault = isDefault;
            facadeData.isEquipped = isEquipped;

            // For example, hasEquipped false with remainTime 3600 is sent as RemainTime -2 and
            // timeDuration 3600. FromProtoBufClass turns that back into hasEquipped false and
            // remainTime 3600.
            if (hasEquipped)
            {
                facadeData.RemainTime = remainTime;
                facadeData.timeDuration = 0;
            }
            else
            {
                facadeData.RemainTime = -2;       //  未激活
                facadeData.timeDuration = remainTime;
            }

            return facadeData;
        }

        public void FromProtoBufClass(com.weldanix.corgi.protocol.Facade facadeData)
        {
            if (facadeData == null)
            {
                return;
            }

            facadeID = facadeData.facadeID;
            isEquipped = facadeData.isEquipped;
            isDefault = facadeData.isDefault;

            // Any RemainTime other than -2, including other negative values, marks the item as
            // activated.
            if (facadeData.RemainTime == -2)
            {
                hasEquipped = false;
                remainTime = facadeData.timeDuration;
            }
            else
            {
                hasEquipped = true;
                remainTime = facadeData.RemainTime;
            }
        }
        #endregion
    }
}
