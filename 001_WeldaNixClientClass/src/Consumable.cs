/*
 * Describes a consumable held by the player: its ID, its amount, and a duration type with a
 * duration time. These are mirrored field for field to and from the protocol Consumable. The
 * nested enum lists item type codes and holds only WeaponUnlock (16) here.
 */
using com.weldanix.corgi.protocol;

namespace WeldaNix.ClientClass
{
    public class Consumable
    {
        // Item types of ClientServerCommon.ItemConfig.Item._Type.
        public enum ConsumableType
        {
            WeaponUnlock = 16,
        }

        #region property
        public Consumable()
        {
        }
        public int ConsumableID
        {
            get
            {
                return _consumableID;
            }
            set
            {
                _consumableID = value;
            }
        }

        public int Amount
        {
            get
            {
                return _amount;
            }
            set
            {
                _amount = value;
            }
        }

        public int DurationType
        {
            get
            {
                return durationType;
            }
            set
            {
                durationType = value;
            }
        }

        public long DurationTime
        {
            get
            {
                return durationTime;
            }
            set
            {
                durationTime = value;
            }
        }
        #endregion

        #region operator
        /// <summary>
        /// Builds a new protocol object on each call. The ID and amount are read through their
        /// properties and the duration fields directly; the result is the same, because the getters
        /// just return the fields.
        /// </summary>
        public com.weldanix.corgi.protocol.Consumable toProtobufClass()
        {
            com.weldanix.corgi.protocol.Consumable consumable = new com.weldanix.corgi.protocol.Consumable();
            consumable.consumableID = ConsumableID;
            consumable.amount = Amount;
            consumable.durationType = durationType;
            consumable.durationTime = durationTime;
            return consumable;
        }

        /// <summary>
        /// The protocol object must not be null. Each value goes through a property setter, which
        /// simply stores it.
        /// </summary>
        public void fromProtobufClass(com.weldanix.corgi.protocol.Consumable consumable)
        {
            ConsumableID = consumable.consumableID;
            Amount = consumable.amount;
            DurationType = consumable.durationType;
            DurationTime = consumable.durationTime;
        }
        #endregion

        #region data

        int _consumableID;
        int _amount;
        int durationType;
        long durationTime;

        #endregion
    }
}
