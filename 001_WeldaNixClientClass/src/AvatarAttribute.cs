/*
 * Holds an avatar's level, experience and a list of WeaponAttribute entries, and converts level
 * and experience to and from the protocol message.
 */
using System.Collections.Generic;

namespace WeldaNix.ClientClass
{
    public class AvatarAttribute
    {
        private int _level;
        private int _experience;
        /// <summary>
        /// Neither conversion touches this list. It is filled and read only through the Attributes
        /// getter, which hands out the live list.
        /// </summary>
        private List<WeaponAttribute> attributes = new List<WeaponAttribute>();

        public AvatarAttribute()
        {
        }

        public int Level
        {
            get { return _level; }
            set { _level = value; }
        }

        public int Experience
        {
            get { return _experience; }
            set { _experience = value; }
        }

        public List<WeaponAttribute> Attributes
        {
            get { return attributes; }
        }

        /// <summary>
        /// Linear search that returns the first entry whose Type matches, or null when none does.
        /// If two entries share a type, the later one is never returned.
        /// </summary>
        public WeaponAttribute GetAttribute(int type)
        {
            foreach (WeaponAttribute attr in attributes)
            {
                if (attr.Type == type)
                {
                    return attr;
                }
            }
            return null;
        }

        public com.weldanix.corgi.protocol.AvatarAttribute toProtobufClass()
        {
            com.weldanix.corgi.protocol.AvatarAttribute attribute = new com.weldanix.corgi.protocol.AvatarAttribute();
            attribute.level = this.Level;
            attribute.experience = this.Experience;
            return attribute;
        }

        public void fromProtobufClass(com.weldanix.corgi.protocol.AvatarAttribute attribute)
        {
            this.Level = attribute.level;
            this.Experience = attribute.experience;
        }
    }
}
