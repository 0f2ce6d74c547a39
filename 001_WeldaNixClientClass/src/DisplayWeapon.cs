/*
 * Holds a weapon ID and quality level for display and converts them into a protocol Weapon.
 */
using com.weldanix.corgi.protocol;

namespace WeldaNix.ClientClass
{
    public class DisplayWeapon
    {
        private int weaponID;
        private int weaponQualityLevel;
        private int weaponQualityType;

        public int WeaponID
        {
            get { return weaponID; }
            set { weaponID = value; }
        }

        public int WeaponQualityLevel
        {
            get { return weaponQualityLevel; }
            set { weaponQualityLevel = value; }
        }

        #region prorobuf
        public com.weldanix.corgi.protocol.Weapon ToProtoBufClass()
        {
            // Only the ID and the quality level are written; weaponQualityType is not part of the
            // output.
            com.weldanix.corgi.protocol.Weapon weapon = new com.weldanix.corgi.protocol.Weapon();
            weapon.weaponID = weaponID;
            weapon.qualityLevel = weaponQualityLevel;
            return weapon;
        }
        #endregion
    }
}
