/*
 * An ID and value pair loaded from the protocol AvatarStatistics message. Both are read-only, so
 * fromProtobufClass is the only way to set them, and toProtobufClass writes the same pair back.
 */
namespace WeldaNix.ClientClass
{
    public class AvatarStatistics
    {
        private int id;
        private int val;

        public AvatarStatistics()
        {
        }

        public int ID
        {
            get { return this.id; }
        }

        public int Value
        {
            get { return this.val; }
        }

        public com.weldanix.corgi.protocol.AvatarStatistics toProtobufClass()
        {
            com.weldanix.corgi.protocol.AvatarStatistics attribute = new com.weldanix.corgi.protocol.AvatarStatistics();
            attribute.id = this.id;
            attribute.value = this.val;
            return attribute;
        }

        /// <summary>
        /// There is no null check, so a null message throws.
        /// </summary>
        public void fromProtobufClass(com.weldanix.corgi.protocol.AvatarStatistics avatarStatistics)
        {
            this.id = avatarStatistics.id;
            this.val = avatarStatistics.value;
        }
    }
}
