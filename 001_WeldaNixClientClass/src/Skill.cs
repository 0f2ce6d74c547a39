/*
 * Copies a skill's ID, level, skill points and open flag to and from its protocol message, field
 * for field.
 */
namespace WeldaNix.ClientClass
{
    public class Skill
    {
        // Values of ClientServerCommon._SkillType.
        public enum SkillType
        {
            /// <summary>
            /// Only these two type values are named; the conversions below carry no type field.
            /// </summary>
            WeaponSkill = 1,
            GuildSkill = 3,
        }

        public int SkillID { get; set; }
        public int Level { get; set; }
        public int SkillPoint { get; set; }
        public bool IsOpen { get; set; }

        public com.weldanix.corgi.protocol.Skill toProtobufClass()
        {
            com.weldanix.corgi.protocol.Skill skill = new com.weldanix.corgi.protocol.Skill();
            skill.skillID = SkillID;
            skill.level = Level;
            skill.skillPoint = SkillPoint;
            skill.isOpen = IsOpen;
            return skill;
        }

        public void fromProtobufClass(com.weldanix.corgi.protocol.Skill skill)
        {
            SkillID = skill.skillID;
            Level = skill.level;
            SkillPoint = skill.skillPoint;
            IsOpen = skill.isOpen;
        }
    }
}
