using System.Security;
using ClientServerCommon;
using Xunit;

namespace Game.Tests
{
    // The shop, items, looks and money jobs online: the Player host against the server stand-in (ServerTests.Online),
    // with money earned in battles.
    public class ShopTests : IClassFixture<ServerTests.Online>
    {
        readonly ServerTests.Online online;

        public ShopTests(ServerTests.Online online)
        {
            this.online = online;
        }

        // A new account with an avatar, at the main menu.
        static string NewPlayer(string name)
        {
            return @"rows UIPnlCartoon proficientBtns 3
rows UIPnlCartoon proficients 3
rows UIPnlOpponents uiOpponents 3
wait 3
click UIDlgLogin OnJoin
type UIDlgRegister codeText1 " + name + @"
click UIDlgRegister OnOKClick
wait 3
click UIPnlAvtCrtLeft OnGender btMale
wait 1
click UIPnlAvtCrtLeft OnOK
wait 3
click UIPnlCartoon OnSelectProficient proficientBtns[0]
click UIPnlCartoon OnClickNext
wait 2
";
        }

        // From the main menu to a fight with the first opponent listed.
        const string Fight = @"click UIPnlMainMenuLeftDown OnClickSociate
wait 1
click UIPnlSociation OnClick slaveTabButton
wait 1
click UIPnlSlave OnClickCatchFollower
wait 2
click UIPnlOpponents uiOpponents[0].button
wait 2
click UIDlgOppStart OnFight
";

        // A won battle's summary back to the main menu.
        const string Back = @"wait 5
click UIDlgBattleSummary OnBack
wait 3
click UIPnlCartoon OnClickNext
wait 1
";

        static readonly object rivalLock = new object();
        static bool rival;

        // The opponent the fights need: another account with an avatar, on this fixture's server.
        void Rival()
        {
            lock (rivalLock)
            {
                if (!rival)
                    online.Play(NewPlayer("rival") + "quit\n");
                rival = true;
            }
        }

        [Fact]
        public void SpentBattlePointsAreBoughtWithBattleGold()
        {
            Rival();
            string output = online.Play(NewPlayer("tired") + Fight + Back + Fight + Back + Fight + @"wait 1
click UIDlgRecoverEnergy OnBuy
wait 2
show
quit
");
            // Two won battles give 2 x 20 gold and spend both points; a third fight opens the points dialog.
            Assert.Contains("  titleText = Recover Battle Points", output);
            Assert.Contains("  buyTimesText = Bought today: 1/3", output);
            Assert.Contains("  gameMoneyCtrl = 35", output);
            Assert.Contains("  battlePointCtrl = 2", output);
            Assert.DoesNotContain("Error:", output);
        }

        [Fact]
        public void BuyingCoinsGoesToBillingAndFailsUnpaidWithTheMoneyUnchanged()
        {
            string output = online.Play(NewPlayer("payer") + @"click UIPnlFunctionBar OnClickShop
wait 2
click UIPnlShop OnRechargeMoney
wait 1
click UIDlgPurchaseExchange ItemBorder4.borderButton
wait 2
show
quit
");
            // The fourth slot holds the bag of 10 coins; the stand-in answers its payment unpaid.
            Assert.Contains("  purchasableItemList[3].desc = +10", output);
            Assert.Contains("  titleText = Error", output);
            Assert.Contains("  messageText = Payment failed!", output);
            Assert.Contains("  realMoneyCtrl = 0", output);
            Assert.DoesNotContain("Error:", output);
        }
    }

    // The price rules the shop jobs read from the protocol and ClientServerCommon.
    [Collection("ConfigDatabase")]
    public class ShopRuleTests
    {
        static T Config<T>(string text) where T : ConfigBase, new()
        {
            Mono.Xml.SecurityParser parser = new Mono.Xml.SecurityParser();
            parser.LoadXml(text);
            T config = new T();
            config.Load(parser.ToXml());
            return config;
        }

        [Fact]
        public void AGoodsDiscountIsInThousandthsOfThePrice()
        {
            WeldaNix.ClientClass.Goods full = new WeldaNix.ClientClass.Goods();
            full.FromProtoBufClass(new com.weldanix.corgi.protocol.Goods { price = 10, discount = 1000 });
            Assert.Equal(10, (int)(full.Price * full.Discount));
            WeldaNix.ClientClass.Goods cut = new WeldaNix.ClientClass.Goods();
            cut.FromProtoBufClass(new com.weldanix.corgi.protocol.Goods { price = 99, discount = 500 });
            // 49.5 is shown and paid as 49; no discount at all makes the goods free.
            Assert.Equal(49, (int)(cut.Price * cut.Discount));
            WeldaNix.ClientClass.Goods none = new WeldaNix.ClientClass.Goods();
            none.FromProtoBufClass(new com.weldanix.corgi.protocol.Goods { price = 10 });
            Assert.Equal(0, (int)(none.Price * none.Discount));
        }

        [Fact]
        public void TheGoldWashAndBoughtPointsCostTheStepOfTheTimesDoneSoFar()
        {
            ConfigDatabase.Initialize();
            ExchangeConfig exchange = Config<ExchangeConfig>(@"<ExchangeConfig>
  <InGameExchangeSetting CurrencyType=""Gold"" FromCurrencyType=""Coin"">
    <Cost FromTimes=""3"" Count=""5"" />
    <Cost FromTimes=""0"" Count=""2"" />
  </InGameExchangeSetting>
</ExchangeConfig>");
            ExchangeConfig.InGameExchangeSetting wash = exchange.GetInGameExchangeSettingsByIdx(0);
            Assert.Equal(_CurrencyType.Coin, wash.FromCurrencyType);
            Assert.Equal(2, wash.GetCostCountByDailyTimes(0));
            Assert.Equal(2, wash.GetCostCountByDailyTimes(2));
            Assert.Equal(5, wash.GetCostCountByDailyTimes(3));

            EnergyConfig energy = Config<EnergyConfig>(@"<EnergyConfig>
  <EnergySetting EnergyType=""BattlePoint"">
    <Recover FromBuyTimes=""1"" RecoverPoint=""2"" CurrencyType=""Coin"" Count=""3"" />
    <Recover FromBuyTimes=""0"" RecoverPoint=""2"" CurrencyType=""Gold"" Count=""5"" />
  </EnergySetting>
</EnergyConfig>");
            EnergyConfig.EnergySetting points = energy.GetEnergySettingByEnergyType(EnergyConfig._EnergyType.BattlePoint);
            Assert.Equal(5, points.GetRecoverByBuyTimes(0).Count);
            Assert.Equal(_CurrencyType.Coin, points.GetRecoverByBuyTimes(4).CurrencyType);
            Assert.Null(energy.GetEnergySettingByEnergyType(EnergyConfig._EnergyType.QuestPoint));
        }
    }
}
