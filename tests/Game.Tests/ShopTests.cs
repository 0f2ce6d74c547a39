using System.Linq;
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

        // The numbers each show printed for that control, in order.
        static int[] Values(string output, string control)
        {
            return System.Text.RegularExpressions.Regex.Matches(output, "  " + control + @" = (\d+)\n")
                .Select(m => int.Parse(m.Groups[1].Value)).ToArray();
        }

        static readonly object rivalLock = new object();
        static bool rival;

        // The opponent the fights need: another account with an avatar, the first one on this fixture's server. The
        // rewards hang on its battle power, which its own battles change, so the tests check what each job changes.
        void Rival()
        {
            lock (rivalLock)
            {
                if (!rival)
                    online.Play(OnlinePlayerTests.NewPlayer("rival") + "quit\n");
                rival = true;
            }
        }

        // Jobs 1-5 and 7-9 of the shop: the money comes from battles, a new login shows what the server kept.
        [Fact]
        public void BattleGoldBuysPointsAndAGiftBagWhoseItemsAreUsedSoldAndWashedWhileCoinsStayUnpaid()
        {
            Rival();
            string output = online.Play(OnlinePlayerTests.NewPlayer("buyer") + OnlinePlayerTests.Fight + OnlinePlayerTests.Back + OnlinePlayerTests.Fight + OnlinePlayerTests.Back + OnlinePlayerTests.Fight + @"wait 1
show
click UIDlgRecoverEnergy OnBuy
wait 1
show
click UIDlgRecoverEnergy OnClose
click UIDlgOppStart OnClose
click UIPnlFunctionBar OnClickShop
wait 2
click UIPnlShop OnClickPage TabBtn1
wait 2
click UIPnlShop OnClickGoods scrollList[2].button
wait 1
show
click UIDlgPurchaseConfirm OnOK
wait 1
click UIPnlFunctionBar OnClickInventory
wait 2
click UIPnlInventory OnClickPageTab tabBtnList[1]
wait 1
click UIPnlInventory OnClickItem scrollList[0].borderButton
wait 1
click UIDlgOpenBagGift OnClickOKBtn
wait 1
click UIPnlInventory OnClickPageTab tabBtnList[1]
wait 1
click UIPnlInventory OnClickItem scrollList[0].borderButton
wait 1
click UIPnlInventory OnClickPageTab tabBtnList[2]
wait 1
show
click UIPnlInventory OnClickItem scrollList[0].borderButton
wait 1
click UIDlgMessage OnOK
wait 1
click UIPnlFunctionBar OnClickShop
wait 2
click UIPnlShop OnRechargeGold
wait 1
click UIDlgGoldWash OnClickWash
wait 2
show
quit
");
            int[] gold = Values(output, "gameMoneyCtrl"), coins = Values(output, "realMoneyCtrl"), points = Values(output, "battlePointCtrl");
            // Two battles spend both battle points and a third fight opens the points dialog: 1 point for 5 gold.
            Assert.Contains("  buyTimesText = Bought today: 1/3", output);
            Assert.Equal(new[] { 0, 1 }, points.Take(2));
            Assert.Equal(gold[0] - 5, gold[1]);
            // The shop lists its goods at their full price; the gift bag costs 10 gold.
            Assert.Contains("  scrollList[2].titleCtrl = Gift Bag", output);
            Assert.Contains("  scrollList[2].priceBorder = 10", output);
            Assert.Contains("  goldBorder = 10", output);
            Assert.Equal(gold[1] - 10, gold[3]);
            // The bag gives 10 coins and the Other tab its travel pack; a potion gives a point.
            Assert.Equal(10, coins[3]);
            Assert.Contains("  scrollList[0].name = Travel Pack", output);
            Assert.Equal(points[1] + 1, points[3]);
            // The pack sells for 3 gold; the wash takes 2 coins for the level's gold.
            Assert.Contains("  costValueText = 2", output);
            Assert.Equal(8, coins[4]);
            Assert.Equal(gold[3] + 3 + Values(output, "rewardValueText").Last(), gold[4]);
            Assert.DoesNotContain("Error:", output);

            string again = online.Play(OnlinePlayerTests.Login("buyer", "") + @"click UIPnlFunctionBar OnClickInventory
wait 2
click UIPnlInventory OnClickPageTab tabBtnList[1]
wait 1
show
click UIPnlFunctionBar OnClickShop
wait 2
click UIPnlShop OnRechargeGold
wait 1
show
click UIDlgGoldWash OnClose
click UIPnlShop OnRechargeMoney
wait 1
click UIDlgPurchaseExchange ItemBorder4.borderButton
wait 2
show
quit
");
            // Kept: the money and the one potion left.
            Assert.Equal(gold[4], Values(again, "gameMoneyCtrl")[0]);
            Assert.Contains("  scrollList[0].name = Battle Potion", again);
            Assert.Contains("  scrollList[0].itemCount = 1", again);
            Assert.DoesNotContain("Gift Bag", again);
            // The day's wash is kept: one of the VIP level's three a day is used.
            Assert.Contains("  txNotice = Tries left today: 2", again);
            // The fourth slot holds the bag of 10 coins; the billing leaves its payment unpaid and the coins stay at 8.
            Assert.Contains("  purchasableItemList[3].desc = +10", again);
            Assert.Contains("  messageText = Payment failed!", again);
            Assert.Contains("  titleText = Error", again);
            Assert.Equal(new[] { 8, 8, 8 }, Values(again, "realMoneyCtrl"));
            Assert.DoesNotContain("Error:", again);
        }

        [Fact]
        public void ALookIsBoughtWithBattleGoldWornAndSold()
        {
            Rival();
            string output = online.Play(@"rows UIPnlMagicMirror partScrollList.sceneItems 4
rows UIDlgMenuBorder priceItems 1
" + OnlinePlayerTests.Rows + @"click UIDlgLogin OnJoin
type UIDlgRegister codeText1 dresser
click UIDlgRegister OnOKClick
wait 3
click UIPnlAvtCrtLeft OnGender btMale
wait 1
click UIPnlAvtCrtLeft OnOK
wait 3
click UIPnlCartoon OnSelectProficient proficientBtns[0]
click UIPnlCartoon OnClickNext
wait 2
" + OnlinePlayerTests.Fight + OnlinePlayerTests.Back + @"click UIHomeScene OnClickMirror
wait 2
click UIPnlMagicMirror OnClickFacadeItem facadeItemsInPage[1].borderButton
wait 1
show
click UIPnlMagicMirror OnClickFacadeMenuPrice facadeMenu.priceItems[0].borderButton
wait 1
click UIPnlMagicMirror OnBackClick
wait 2
click UIHomeScene OnClickMirror
wait 2
show
click UIPnlMagicMirror OnClickFacadeItem facadeItemsInPage[1].borderButton
wait 1
click UIPnlMagicMirror OnClickSellButton facadeMenu.sellButton
wait 1
click UIDlgMessage OnOK
wait 1
click UIPnlMagicMirror OnBackClick
wait 2
show
" + OnlinePlayerTests.Fight + @"wait 8
show
click UIDlgBattleSummary OnBack
wait 3
show
quit
");
            int[] gold = Values(output, "gameMoneyCtrl");
            // The facade goods of a male avatar's hair: the worn first (owned) and the second, 10 gold, for good.
            Assert.Contains("  facadeItemsInPage[0].levelTextCtrl = Lv 1 Owned", output);
            Assert.Contains("  facadeItemsInPage[1].levelTextCtrl = Lv 1\n", output);
            Assert.Contains("  priceItems[0].goldCtrl = 10", output);
            Assert.Contains("  priceItems[0].borderButton = No time limit", output);
            // Bought: the mirror, opened again after leaving in it, shows it owned and 10 gold less.
            Assert.Contains("  facadeItemsInPage[1].levelTextCtrl = Lv 1 Owned", output);
            Assert.Equal(gold[0] - 10, gold[1]);
            // Sold for FacadeConfig's 10.
            Assert.Equal(gold[0], gold[2]);
            // A battle after the mirror reaches its summary and the main menu again.
            Assert.Contains("[UIDlgBattleSummary]", output);
            Assert.Equal(4, gold.Length);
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
