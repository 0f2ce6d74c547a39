namespace WeldaNix.ClientClass
{
    /// <summary>
    /// A weapon type the player has acquired, and when.
    /// </summary>
    public class WeaponCategory
    {
        public int WeaponType { get; set; }
        public long AcquiredTime { get; set; }

        public void FromProtoBufClass(com.weldanix.corgi.protocol.WeaponCategory weaponCategory)
        {
            WeaponType = weaponCategory.weaponType;
            AcquiredTime = weaponCategory.acquiredTime;
        }
    }
}
