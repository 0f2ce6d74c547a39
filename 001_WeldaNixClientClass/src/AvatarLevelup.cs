/*
 * Carries a level, experience and HP triple to and from the protocol AvatarLevelup message. No
 * accessors expose the values, so they only pass through the two conversions.
 */
namespace WeldaNix.ClientClass
{
    public class AvatarLevelup
    {
        private int level;
        private int experience;
        private int hp;

        public AvatarLevelup()
        {
        }

        public com.weldanix.corgi.protocol.AvatarLevelup ToProtoBufClass()
        {
            com.weldanix.corgi.protocol.AvatarLevelup avatarLevelup = new com.weldanix.corgi.protocol.AvatarLevelup();
            avatarLevelup.experience = experience;
            avatarLevelup.hp = hp;
            avatarLevelup.level = level;
            return avatarLevelup;
        }

        /// <summary>
        /// A null message leaves the previous values in place.
        /// </summary>
        public void FromProtoBufClass(com.weldanix.corgi.protocol.AvatarLevelup avatarLevelup)
        {
            if (avatarLevelup == null)
            {
                return;
            }
            this.experience = avatarLevelup.experience;
            this.level = avatarLevelup.level;
            this.hp = avatarLevelup.hp;
        }
    }
}
