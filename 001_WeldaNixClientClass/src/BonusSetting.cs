/*
 * Stores a currency type, threshold count and bonus copied from the protocol BonusSetting message;
 * no accessors read them back.
 */
namespace WeldaNix.ClientClass
{
    public class BonusSetting
    {
        private int currencyType;
        private int thresholdCount;
        private int bonus;

        public BonusSetting()
        {
        }

        public void fromProtobufClass(com.weldanix.corgi.protocol.BonusSetting bonusSettingData)
        {
            this.currencyType = bonusSettingData.currencyType;
            this.thresholdCount = bonusSettingData.thresholdCount;
            this.bonus = bonusSettingData.bonus;
        }
    }
}
