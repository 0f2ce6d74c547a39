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

        // A new account with an avatar that has chosen its proficiency (the cartoon's first button, Piercing), the
        // announcements still up.
        internal static string NewAvatar(string name)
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

        internal static string NewPlayer(string name)
        {
            return NewAvatar(name) + "click UIDlgBillboard OnClose\n";
        }

        // An account's next login, the announcements still up.
        internal static string SignIn(string name, string password)
        {
            return Rows + @"type UIDlgLogin accountInputCtrl " + name + @"
type UIDlgLogin passwordInputCtrl " + password + @"
click UIDlgLogin OnOk
wait 3
";
        }

        internal static string Login(string name, string password)
        {
            return SignIn(name, password) + "click UIDlgBillboard OnClose\n";
        }

        internal const string Opponents = @"click UIPnlMainMenuLeftDown OnClickSociate
wait 1
click UIPnlSociation OnClick slaveTabButton
wait 1
click UIPnlSlave OnClickCatchFollower
wait 2
";

        // From the main menu to a fight with the first opponent listed.
        internal const string Fight = Opponents + @"click UIPnlOpponents uiOpponents[0].button
wait 2
click UIDlgOppStart OnFight
";

        // A battle's summary back to the main menu.
        internal const string Back = @"wait 5
click UIDlgBattleSummary OnBack
wait 3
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
            // The first Piercing weapon of EquipmentConfig, and the proficiency the server gave its starting value.
            Assert.Contains("  scrollList[0].name = [#FDA14CFF]Short Sword", output);
            Assert.Contains("Your best weapon type is RGBA(0.431, 1.000, 0.141, 1.000)Piercing", output);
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
show
quit
");
            Assert.DoesNotContain("Error:", win);
            // Level 1 (battle power 60) against level 1: the challenger wins LevelConfig's level-1 reward, which
            // crosses level 2, and the gold the defender's battle power gives, after the day's login reward (100).
            Assert.Contains("rewardCtrl = [#FFFFFFFF]Win reward: [#52F7FFFF]10 Exp[#FFFFFFFF], [#FFFA00FF]20 Gold", win);
            Assert.Contains("  exp = [#52F7FFFF]+10", win);
            Assert.Contains("[UIDlgLvUp]", win);
            Assert.Contains("  txLevel = 2", win);
            Assert.Contains("  levelCtrl = 2", win);
            Assert.Contains("  gameMoneyCtrl = 120", win);
            Assert.Contains("  battlePointCtrl = 1", win);

            // The loser, at its next login, has the gold its loss gave (a quarter of the winner's 20) and the day's login
            // reward, no second one that day, and now challenges the level-2 winner (battle power 69) and loses: half
            // the exp and a quarter of the gold that battle power gives.
            string loss = online.Play(OnlinePlayerTests.Login("weaker", "") + OnlinePlayerTests.FightFirstOpponent + @"quit
");
            Assert.DoesNotContain("Error:", loss);
            Assert.Contains("  gameMoneyCtrl = 105", loss);
            Assert.Contains("  uiOpponents[0].lv = 2", loss);
            Assert.Contains("  exp = [#52F7FFFF]+10", loss);
            Assert.Contains("  gold = RGBA(1.000, 0.980, 0.000, 1.000)+10", loss);
        }
    }

    // After a battle won: the opponent's profile and the player's own, self training, and the settings the nickname
    // goal quest opens: email, nickname, password; then a login with the old password and one with the new.
    [Collection("Online player")]
    public class OnlineProfileTests : IClassFixture<ServerTests.Online>
    {
        readonly ServerTests.Online online;

        public OnlineProfileTests(ServerTests.Online online)
        {
            this.online = online;
        }

        // The own profile, from the player's line in the world chat.
        const string OwnProfile = @"click UIPnlFunctionBar OnClickMessage
wait 1
click UIPnlMessageLab OnClick tab2
wait 2
type UIPnlMessageWorld txMsgField hi
click UIPnlMessageWorld OnClickSendButton
wait 2
click UIPnlMessageWorld scrollList[0].btnBg
wait 1
show
";

        // The value a field last showed.
        static string Value(string output, string field)
        {
            System.Text.RegularExpressions.MatchCollection m = System.Text.RegularExpressions.Regex.Matches(output, "  " + field + " = (.*)");
            return m[m.Count - 1].Groups[1].Value;
        }

        [Fact]
        public void ProfilesTrainingAndSettingsAreKeptForTheNextLogin()
        {
            online.Play(OnlinePlayerTests.NewPlayer("rival") + "quit\n");

            string output = online.Play(OnlinePlayerTests.NewPlayer("hero") + OnlinePlayerTests.Fight + OnlinePlayerTests.Back + OwnProfile + @"click UIDlgPlayerProfile_Info OnClickTrainingButton
wait 1
click UIDlgSelfTraining OnClickTrainingBtn
wait 1
click UIDlgSelfTraining OnClickSave
wait 1
click UIDlgSelfTraining OnClose
click UIDlgPlayerProfile_Info OnClickInfoButton
show
click UIDlgPlayerProfile OnClose
click UIPnlMessageLab OnBack
wait 1
click UIPnlFunctionBar OnClickQuest
wait 2
click UIPnlQuestPageGoal questScrollList[2].btDo
wait 1
type UIDlgProfile emailInputCtrl hero@example.com
click UIDlgProfile OnEmailAddClick
wait 1
click UIDlgProfile OnNicknameChange
type UIDlgNickname nameInputCtrl Ace
click UIDlgNickname OnOKClick
wait 1
click UIDlgProfile OnChgPwClick
type UIDlgChgPassWord inputCtrl secret1
type UIDlgChgPassWord confirmIinputCtrl secret1
click UIDlgChgPassWord OnOKClick
wait 1
show
click UIDlgMessage OnOK
click UIDlgProfile OnLogoutClick
wait 2
type UIDlgLogin accountInputCtrl hero
type UIDlgLogin passwordInputCtrl 
click UIDlgLogin OnOk
wait 2
show
type UIDlgLogin passwordInputCtrl secret1
click UIDlgLogin OnOk
wait 3
show
quit
");
            Assert.DoesNotContain("Error:", output);
            // The own profile after the battle: level 2, its battle power and HP.
            Assert.Contains("  battlePowerCtrl = 69", output);
            Assert.Contains("  hpCtrl = 1200", output);
            // The settings: the email, the nickname in its own field, the password changed.
            Assert.Contains("  emailCtrl = Email: hero@example.com", output);
            Assert.Contains("  nickNameCtrl = Ace", output);
            Assert.Contains("  messageText = Your password has been changed.", output);
            // The old password is refused; the new one logs in, to the nickname and the email's 5 coins.
            Assert.Contains("  errorCtrl = Wrong account name or password.", output);
            string relogin = output.Substring(output.LastIndexOf("[UIPnlMainMenuTop]"));
            Assert.Contains("  nameCtrl = Ace", relogin);
            Assert.Contains("  realMoneyCtrl = 5", relogin);

            // The other player sees the nickname, the battle in the statistics and the trained proficiencies.
            string seen = online.Play(OnlinePlayerTests.Login("rival", "") + OnlinePlayerTests.Opponents + @"click UIPnlOpponents uiOpponents[0].avatarIconBtn
wait 2
click UIDlgPlayerProfile_Info OnClickInfoButton
show
quit
");
            Assert.DoesNotContain("Error:", seen);
            Assert.Contains("  nameCtrl = Ace", seen);
            Assert.Contains("  statsList[1].Value = 1/1", seen);
            foreach (string proficiency in new[] { "heaveyProficent", "lightProficent", "remoteProficent" })
                Assert.Equal(Value(output, proficiency), Value(seen, proficiency));
        }
    }
}
