using System.Diagnostics;
using Xunit;

namespace Game.Tests
{
    // Screens whose prefab content the blank placeholders stand in for, opened offline through the Player host (a child
    // process on its own data folder over the shipped resources), as a new player reaches them.
    public class PlaceholderTests
    {
        // A new account and avatar; the intro cartoon's proficiency buttons, given as rows before it first shows, choose
        // the proficiency and close it.
        const string NewPlayer = @"rows UIPnlCartoon proficientBtns 3
rows UIPnlCartoon proficients 3
wait 3
click UIDlgLogin OnJoin
type UIDlgRegister codeText1 player1
click UIDlgRegister OnOKClick
wait 3
click UIPnlAvtCrtLeft OnOK
wait 3
click UIPnlCartoon OnSelectProficient proficientBtns[0]
click UIPnlCartoon OnClickNext
wait 2
";

        static string Play(string commands)
        {
            ProcessStartInfo info = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Player.dll"))
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            info.Environment["PLAYER_DATA"] = Path.Combine(Path.GetTempPath(), "placeholders" + Guid.NewGuid().ToString("N"));
            using (Process player = Process.Start(info))
            {
                player.StandardInput.Write(commands);
                player.StandardInput.Close();
                string output = player.StandardOutput.ReadToEnd();
                player.WaitForExit();
                return output;
            }
        }

        [Fact]
        public void TheRechargeDialogFillsItsSerializableSlots()
        {
            // UIDlgPurchaseExchange.ItemBorder1..8 are a [Serializable] class with only a constructor with arguments.
            string output = Play(NewPlayer + @"click UIPnlFunctionBar OnClickShop
wait 1
click UIPnlShop OnRechargeMoney
wait 1
show
quit
");
            Assert.DoesNotContain("Exception", output);
            Assert.Contains("[UIDlgPurchaseExchange]", output);
            Assert.Contains("  purchasableItemList[7].borderButton = ", output);
        }

        [Fact]
        public void TheDungeonMapListsItsPooledZoneRowsAndCastles()
        {
            // The zone tabs are pooled copies put into a scroll list; the castle row's holder carries its Animation.
            string output = Play(NewPlayer + @"rows UIPnlDungeonMap cityList 1
click UIPnlFunctionBar OnClickDungeon
wait 2
show
quit
");
            Assert.DoesNotContain("Exception", output);
            Assert.Contains("  scrollList[0] = Caves", output);
            Assert.Contains("  cityList[0].txtCityName = Caves", output);
        }

        [Fact]
        public void TheJobQuestPageListsItsQuests()
        {
            // FillPage asks each pooled row for the abstract UIElemBaseQuestItem; the job pool's rows hold a UIElemJobQuestItem.
            string output = Play(NewPlayer + @"click UIPnlFunctionBar OnClickQuest
wait 1
click UIPnlQuestLab OnClick tab1
wait 1
show
quit
");
            Assert.DoesNotContain("Exception", output);
            Assert.Contains("  questScrollList[0].title = First Fight", output);
            Assert.Contains("  questScrollList[0].rewardGold = +50", output);
        }

        [Fact]
        public void TheProfileSkillPageFillsItsPooledIconRows()
        {
            // Each pooled skill row is looked up by its children's names (SkillIcon0..6), which rows gives its prefab.
            string output = Play(NewPlayer + @"rows UIPnlOpponents uiOpponents 1
rows UIDlgPlayerProfile_Skill skillListItemPool.itemPrefab.SkillIcon 7
click UIPnlMainMenuLeftDown OnClickSociate
wait 1
click UIPnlSociation OnClick slaveTabButton
wait 1
click UIPnlSlave OnClickCatchFollower
wait 2
click UIPnlOpponents uiOpponents[0].avatarIconBtn
wait 2
click UIDlgPlayerProfile OnClickSkillPage
wait 1
show
quit
");
            Assert.DoesNotContain("Exception", output);
            Assert.Contains("  scrollList[0].TitleListItem = Weapon Skills", output);
            Assert.Contains("  scrollList[1].levelCtrl = LV01", output);
        }

        [Fact]
        public void TheConsoleAnswersATypedLine()
        {
            string output = Play(@"console AutoScroll
console NoSuchCommand 1
quit
");
            Assert.Contains("AutoScroll : False\n", output);
            Assert.Contains("Unknown command : NoSuchCommand\n", output);
        }
    }
}
