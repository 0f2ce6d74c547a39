/*
 * Combat stats for one avatar: integer HP values plus fourteen float ratios. The protocol message
 * stores each ratio as an integer scaled by 1000. ToProtoBufClass multiplies and truncates, and
 * FromProtoBufClass divides back.
 */
namespace WeldaNix.ClientClass
{
    public class CombatAttribute
    {
        private int hP;
        private float aP;
        private float dgR;
        private float aS;
        private float chR;
        private float dfR;
        private float maR;
        private float pR;
        private float rR;
        private float cR;
        private float drWR;
        private float tWR;
        private float dsWR;
        private float uSR;
        private float uIR;
        private int maxHP;
        private int originalHP;

        public CombatAttribute()
        {
        }

        public int HP
        {
            get { return this.hP; }
            set { this.hP = value; }
        }

        public int MaxHP
        {
            get { return this.maxHP; }
        }

        public int OriginalHP
        {
            get { return this.originalHP; }
        }

        public com.weldanix.corgi.protocol.CombatAttribute ToProtoBufClass()
        {
            com.weldanix.corgi.protocol.CombatAttribute attribute = new com.weldanix.corgi.protocol.CombatAttribute();
            attribute.HP = this.hP;
            // Scaling by 1000 keeps three decimal places and truncates toward zero. For example,
            // 1.2345 becomes 1234 and reads back as 1.234, and -0.0015 becomes -1. A ratio whose
            // scaled value falls outside the int range cannot be represented.
            attribute.AP = (int)(aP * 1000);
            attribute.DgR = (int)(dgR * 1000);
            attribute.AS = (int)(aS * 1000);
            attribute.CHR = (int)(chR * 1000);
            attribute.DfR = (int)(dfR * 1000);
            attribute.MAR = (int)(maR * 1000);
            attribute.PR = (int)(pR * 1000);
            attribute.RR = (int)(rR * 1000);
            attribute.CR = (int)(cR * 1000);
            attribute.DrWR = (int)(drWR * 1000);
            attribute.TWR = (int)(tWR * 1000);
            attribute.DsWR = (int)(dsWR * 1000);
            attribute.USR = (int)(uSR * 1000);
            attribute.UIR = (int)(uIR * 1000);
            attribute.MaxHP = maxHP;
            attribute.OriginalHP = originalHP;
            return attribute;
        }

        /// <summary>
        /// A null message leaves every value as it was; otherwise every field is overwritten.
        /// </summary>
        public void FromProtoBufClass(com.weldanix.corgi.protocol.CombatAttribute attribute)
        {
            if (attribute == null)
            {
                return;
            }
            hP = attribute.HP;
            // Dividing by 1000.0f rather than 1000 keeps the fraction: 1234 gives 1.234f, whereas
            // integer division would give 1.
            aP = attribute.AP / 1000.0f;
            dgR = attribute.DgR / 1000.0f;
            aS = attribute.AS / 1000.0f;
            chR = attribute.CHR / 1000.0f;
            dfR = attribute.DfR / 1000.0f;
            maR = attribute.MAR / 1000.0f;
            pR = attribute.PR / 1000.0f;
            rR = attribute.RR / 1000.0f;
            cR = attribute.CR / 1000.0f;
            drWR = attribute.DrWR / 1000.0f;
            tWR = attribute.TWR / 1000.0f;
            dsWR = attribute.DsWR / 1000.0f;
            uSR = attribute.USR / 1000.0f;
            uIR = attribute.UIR / 1000.0f;

            // Only HP has a setter, so MaxHP and OriginalHP change only here.
            maxHP = attribute.MaxHP;
            originalHP = attribute.OriginalHP;
        }
    }
}
