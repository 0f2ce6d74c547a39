namespace WeldaNix.ClientClass
{
    /// <summary>
    /// One attribute of a weapon, facade or avatar. Value and DisplayValue both start as the
    /// attribute's total value.
    /// </summary>
    public class WeaponAttribute
    {
        public int Type { get; set; }
        public float Value { get; set; }
        public float DisplayValue { get; set; }
        public int AdditionalValue { get; set; }

        public com.weldanix.corgi.protocol.WeaponAttribute ToProtoBufClass()
        {
            com.weldanix.corgi.protocol.WeaponAttribute attribute = new com.weldanix.corgi.protocol.WeaponAttribute();
            attribute.type = Type;
            attribute.totalValue = (int)Value;
            attribute.additionalValue = AdditionalValue;
            return attribute;
        }

        public void FromProtoBufClass(com.weldanix.corgi.protocol.WeaponAttribute attribute)
        {
            Type = attribute.type;
            Value = attribute.totalValue;
            DisplayValue = attribute.totalValue;
            AdditionalValue = attribute.additionalValue;
        }
    }
}
