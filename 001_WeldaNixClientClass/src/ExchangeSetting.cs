/*
 * Holds one currency exchange rule read from the protocol: which currency is bought, which is
 * spent, and the rate between them.
 */
using com.weldanix.corgi.protocol;

namespace WeldaNix.ClientClass
{
    public class ExchangeSetting
    {
        int currencyType;           //  购买的货币类型
        int fromCurrencyType;       //  消耗的货币类型
        int rate;                   //  兑换比率，1个单位currencyType兑换rate个fromCurrencyType

        public void fromProtobufClass(com.weldanix.corgi.protocol.ExchangeSetting exchangeSettingData)
        {
            // The argument must not be null; its three fields are copied as given.
            currencyType = exchangeSettingData.currencyType;
            fromCurrencyType = exchangeSettingData.fromCurrencyType;
            rate = exchangeSettingData.rate;
        }
    }
}
