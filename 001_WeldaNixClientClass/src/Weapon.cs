/*
 * Converts an owned weapon to and from the protocol Equipment message. The GUID passes through
 * BigEndianTransfer.GUIDToBytes in both directions: after Guid.ToByteArray on the way out and
 * before new Guid on the way in. Scalar stats are copied one to one, skill IDs are copied as a
 * plain list, and each attribute converts itself. Conversion never fills Skills, so GetSkillByID
 * finds only skills that client code has added.
 */
using System;
using System.Collections.Generic;
using WeldaNix.Common;

namespace WeldaNix.ClientClass
{
    /// <summary>
    /// A weapon the player owns; on the wire it is an Equipment. Skills and Equiped live only on
    /// the client.
    /// </summary>
    public class Weapon
    {
        /// <summary>
        /// Skill IDs as carried on the wire; this is separate from Skills, which holds full Skill
        /// objects.
        /// </summary>
        private List<int> skillIDs = new List<int>();
        private List<WeaponAttribute> attributes = new List<WeaponAttribute>();
        private List<Skill> skills = new List<Skill>();

        public Guid Guid { get; set; }
        public int WeaponID { get; set; }
        public int Element { get; set; }
        public int Level { get; set; }
        public int Experience { get; set; }
        public int AdditionalBattlePower { get; set; }
        public int BattlePower { get; set; }
        public int PolishLevel { get; set; }
        public long PolishTime { get; set; }
        public int QualityLevel { get; set; }
        public bool Equiped { get; set; }

        public List<int> SkillIDs
        {
            get { return skillIDs; }
        }

        public List<WeaponAttribute> Attributes
        {
            get { return attributes; }
        }

        public List<Skill> Skills
        {
            get { return skills; }
        }

        /// <summary>
        /// Linear search that returns the first skill whose ID matches, or null when none does or
        /// the list is empty; with duplicate IDs the earliest one wins.
        /// </summary>
        public Skill GetSkillByID(int skillID)
        {
            foreach (Skill skill in skills)
            {
                if (skill.SkillID == skillID)
                    return skill;
            }
            return null;
        }

        public com.weldanix.corgi.protocol.Equipment toProtobufClass()
        {
            com.weldanix.corgi.protocol.Equipment equipment = new com.weldanix.corgi.protocol.Equipment();
            // Guid.ToByteArray yields .NET's 16-byte layout, which goes through GUIDToBytes before
            // being stored as the wire guid; reading applies the same call before new Guid.
            equipment.guid = BigEndianTransfer.GUIDToBytes(Guid.ToByteArray());
            equipment.equipmentID = WeaponID;
            equipment.element = Element;
            equipment.level = Level;
            equipment.experience = Experience;
            equipment.additionalBattlePower = AdditionalBattlePower;
            equipment.battlePower = BattlePower;
            equipment.polishLevel = PolishLevel;
            equipment.polishTime = PolishTime;
            equipment.qualityLevel = QualityLevel;
            // IDs are added to the new message's list in client order.
            equipment.skillID.AddRange(skillIDs);
            foreach (WeaponAttribute attribute in attributes)
                equipment.weaponAttribute.Add(attribute.ToProtoBufClass());
            return equipment;
        }

        public void fromProtobufClass(com.weldanix.corgi.protocol.Equipment equipment)
        {
            // new Guid(byte[]) needs exactly 16 bytes, so the bytes GUIDToBytes returns for the
            // wire guid must be that long.
            Guid = new Guid(BigEndianTransfer.GUIDToBytes(equipment.guid));
            WeaponID = equipment.equipmentID;
            Element = equipment.element;
            Level = equipment.level;
            Experience = equipment.experience;
            AdditionalBattlePower = equipment.additionalBattlePower;
            BattlePower = equipment.battlePower;
            PolishLevel = equipment.polishLevel;
            PolishTime = equipment.polishTime;
            QualityLevel = equipment.qualityLevel;
            // SkillIDs and Attributes are cleared before refilling, so a reused weapon holds only
            // this message's entries; Skills and Equiped are left untouched.
            skillIDs.Clear();
            skillIDs.AddRange(equipment.skillID);
            attributes.Clear();
            foreach (com.weldanix.corgi.protocol.WeaponAttribute attributeData in equipment.weaponAttribute)
            {
                WeaponAttribute attribute = new WeaponAttribute();
                attribute.FromProtoBufClass(attributeData);
                attributes.Add(attribute);
            }
        }
    }
}
