/*
 * An immutable pair of a consumable ID and a count, fixed by the constructor and exposed through
 * read-only properties.
 */
namespace WeldaNix.ClientClass
{
    public class CombatCostConsumable
    {
        private int consumableID;
        private int count;

        public CombatCostConsumable(int consumableID, int count)
        {
            this.consumableID = consumableID;
            this.count = count;
        }

        public int ConsumableID
        {
            get { return this.consumableID; }
        }

        public int Count
        {
            get { return this.count; }
        }
    }
}
