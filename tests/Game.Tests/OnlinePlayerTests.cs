using Xunit;

namespace Game.Tests
{
    // The online player's jobs through GameMain, ServerBusiness and ClientHelper against the server stand-in (the Player
    // host and the server as child processes, ServerTests.Online). The classes run one after another, each on its own
    // server, so the opponents screen lists the accounts a test made.
    [Collection("Online player")]
    public class OnlinePlayerTests : IClassFixture<ServerTests.Online>
    {
        // The prefabs' rows the blank placeholders lack: the cartoon's proficiency buttons, the opponents and the
        // training bars.
        internal const string Rows = @"rows UIPnlCartoon proficientBtns 3
rows UIPnlCartoon proficients 3
rows UIPnlOpponents uiOpponents 3
rows UIDlgSelfTraining proficientValues 3
rows UIDlgSelfTraining expBarList 3
rows UIPnlInventory tabBtnList 3
wait 3
";

        // A new account with an avatar that has chosen its proficiency (the cartoon's first button, Piercing).
        internal static string NewPlayer(string name)
        {
            return Rows + @"click UIDlgLogin OnJoin
type UIDlgRegister codeText1 " + name + @"
click UIDlgRegister OnOKClick
wait 3
click UIPnlAvtCrtLeft OnOK
wait 3
click UIPnlCartoon OnSelectProficient proficientBtns[0]
click UIPnlCartoon OnClickNext
wait 2
";
        }

        internal static string Login(string name, string password)
        {
            return Rows + @"type UIDlgLogin accountInputCtrl " + name + @"
type UIDlgLogin passwordInputCtrl " + password + @"
click UIDlgLogin OnOk
wait 3
click UIPnlCartoon OnClickNext
wait 1
";
        }

        internal const string Opponents = @"click UIPnlMainMenuLeftDown OnClickSociate
wait 1
click UIPnlSociation OnClick slaveTabButton
wait 1
click UIPnlSlave OnClickCatchFollower
wait 2
";

        internal const string FightFirstOpponent = Opponents + @"click UIPnlOpponents uiOpponents[0].button
wait 2
show
click UIDlgOppStart OnFight
wait 8
show
";

        readonly ServerTests.Online online;

        public OnlinePlayerTests(ServerTests.Online online)
        {
            this.online = online;
        }

        [Fact]
        public void ChoosingAProficiencyGivesItsWeaponAndLeavesTheCartoon()
        {
            string output = online.Play(NewPlayer("chooser") + @"click UIPnlFunctionBar OnClickInventory
wait 2
show
quit
");

            Assert.DoesNotContain("Error:", output);
            // The inventory names the proficiency the server gave its base value.
            Assert.Contains("You are best with RGBA(0.431, 1.000, 0.141, 1.000)Piercing", output);
            Assert.DoesNotContain("[UIPnlCartoon]", output);
        }

        [Fact]
        public void FacebookSignInWithoutASessionBringsTheLoginBack()
        {
            string output = online.Play(Rows + @"click UIDlgLogin OnClickFaceBook
wait 1
show
quit
");

            Assert.DoesNotContain("Error:", output);
            Assert.Contains("[UIDlgLogin]", output);
        }
    }

    // A battle between two new players: the challenger wins on equal battle power and levels up; then the weaker one
    // challenges and loses. Each side gains what the rule gives for the other side's battle power.
    [Collection("Online player")]
    public class OnlineBattleTests : IClassFixture<ServerTests.Online>
    {
        readonly ServerTests.Online online;

        public OnlineBattleTests(ServerTests.Online online)
        {
            this.online = online;
        }

        [Fact]
        public void TheHigherBattlePowerWinsAndBothSidesKeepTheirGains()
        {
            online.Play(OnlinePlayerTests.NewPlayer("weaker") + "quit\n");

            string win = online.Play(OnlinePlayerTests.NewPlayer("stronger") + OnlinePlayerTests.FightFirstOpponent + @"click UIDlgLvUp OnShareClick btnShare
click UIDlgLvUp OnCancelClick
click UIDlgBattleSummary OnBack
wait 3
click UIPnlCartoon OnClickNext
show
quit
");
            Assert.DoesNotContain("Error:", win);
            // Level 1 (battle power 60) against level 1: the challenger wins LevelConfig's level-1 reward, which
            // crosses level 2, and the gold the defender's battle power gives.
            Assert.Contains("rewardCtrl = [#FFFFFFFF]Win reward: [#52F7FFFF]10 Exp[#FFFFFFFF], [#FFFA00FF]20 Gold", win);
            Assert.Contains("You beat weaker", win);
            Assert.Contains("  exp = [#52F7FFFF]+10", win);
            Assert.Contains("[UIDlgLvUp]", win);
            Assert.Contains("  txLevel = 2", win);
            Assert.Contains("  levelCtrl = 2", win);
            Assert.Contains("  gameMoneyCtrl = 20", win);
            Assert.Contains("  battlePointCtrl = 1", win);

            // The loser now challenges the level-2 winner (battle power 69) and loses: half the exp and a quarter of
            // the gold that battle power gives, and the win counts for the winner.
            string loss = online.Play(OnlinePlayerTests.Login("weaker", "") + OnlinePlayerTests.FightFirstOpponent + @"quit
");
            Assert.DoesNotContain("Error:", loss);
            Assert.Contains("  exp = [#52F7FFFF]+10", loss);
            Assert.Contains("  gold = RGBA(1.000, 0.980, 0.000, 1.000)+10", loss);

            // A new login shows what the server kept: the winner's gold from both battles.
            string again = online.Play(OnlinePlayerTests.Login("stronger", "") + "show\nquit\n");
            Assert.Contains("  levelCtrl = 2", again);
            Assert.Contains("  gameMoneyCtrl = 40", again);
            Assert.Contains("  battlePointCtrl = 1", again);
        }
    }
}
