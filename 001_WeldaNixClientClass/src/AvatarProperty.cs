/*
 * Holds base and current proficiency values for heavy, light and remote weapons, loaded from the
 * protocol AvatarProperty message. The three base values are read-only and change only when
 * fromProtobufClass runs again. The current values also have setters, so other code can adjust
 * them without touching the base values.
 */
namespace WeldaNix.ClientClass
{
    public class AvatarProperty
    {
        private int baseHeavyWeaponProficient;
        private int baseLightWeaponProficient;
        private int baseRemoteWeaponProficient;
        private int heavyWeaponProficient;
        private int lightWeaponProficient;
        private int remoteWeaponProficient;

        public AvatarProperty()
        {
        }

        public int BaseHeavyWeaponProficient
        {
            get { return this.baseHeavyWeaponProficient; }
        }

        public int BaseLightWeaponProficient
        {
            get { return this.baseLightWeaponProficient; }
        }

        public int BaseRemoteWeaponProficient
        {
            get { return this.baseRemoteWeaponProficient; }
        }

        public int HeavyWeaponProficient
        {
            get { return this.heavyWeaponProficient; }
            set { heavyWeaponProficient = value; }
        }

        public int LightWeaponProficient
        {
            get { return this.lightWeaponProficient; }
            set { lightWeaponProficient = value; }
        }

        public int RemoteWeaponProficient
        {
            get { return this.remoteWeaponProficient; }
            set { remoteWeaponProficient = value; }
        }

        /// <summary>
        /// Overwrites all six values with no null check, so a null message throws
        /// NullReferenceException. AvatarData only calls this after checking that the message field
        /// is non-null.
        /// </summary>
        public void fromProtobufClass(com.weldanix.corgi.protocol.AvatarProperty avatarPropertyData)
        {
            this.baseHeavyWeaponProficient = avatarPropertyData.baseHeavyWeaponProficient;
            this.baseLightWeaponProficient = avatarPropertyData.baseLightWeaponProficient;
            this.baseRemoteWeaponProficient = avatarPropertyData.baseRemoteWeaponProficient;
            this.heavyWeaponProficient = avatarPropertyData.heavyWeaponProficient;
            this.lightWeaponProficient = avatarPropertyData.lightWeaponProficient;
            this.remoteWeaponProficient = avatarPropertyData.remoteWeaponProficient;
        }
    }
}
