using System.Text.RegularExpressions;
using Xunit;

namespace Game.Tests
{
    // Chat, messages and guilds as the program runs them online: Player hosts (GameMain, ServerBusiness, ClientHelper)
    // against the server stand-in, two of them at once where a job is between two players.
    public class ChatGuildTests : IClassFixture<ServerTests.Online>
    {
        readonly ServerTests.Online online;

        public ChatGuildTests(ServerTests.Online online)
        {
            this.online = online;
        }

        // A new account with an avatar, at the main menu.
        static string NewPlayer(string name)
        {
            return "wait 3\nclick UIDlgLogin OnJoin\ntype UIDlgRegister codeText1 " + name + "\nclick UIDlgRegister OnOKClick\nwait 3\n"
                + "click UIPnlAvtCrtLeft OnOK\nwait 3\nclick UIPnlCartoon OnChooseProficient\nwait 2\n";
        }

        // Both players' runs at the same time.
        string[] PlayBoth(string first, string second)
        {
            Task<string> a = Task.Run(() => online.Play(first));
            Task<string> b = Task.Run(() => online.Play(second));
            return new[] { a.Result, b.Result };
        }

        [Fact]
        public void AnnouncementsOpenAtLoginAndTheSystemMessagesFlow()
        {
            string output = online.Play(NewPlayer("herald") + "show\nclick UIDlgBillboard OnClose\nshow\nquit\n");

            // Two shows: the board is in the first only.
            Assert.Equal(2, Regex.Matches(output, @"\[UIHomeScene\]").Count);
            Assert.Single(Regex.Matches(output, @"\[UIDlgBillboard\]"));
            Assert.Contains("  txMessage = The guild monster has appeared. Fight it with your guild.", output);
        }

        [Fact]
        public void AWorldChatLineReachesEveryPlayerInTheChannel()
        {
            string open = "click UIDlgBillboard OnClose\nclick UIPnlFunctionBar OnClickMessage\nwait 1\nclick UIPnlMessageLab OnClick tab2\n";
            string[] outputs = PlayBoth(
                NewPlayer("wsender") + open + "wait 4\nshow\ntype UIPnlMessageWorld txMsgField hello world\nclick UIPnlMessageWorld OnClickSendButton\nwait 2\nshow\nquit\n",
                NewPlayer("wreader") + open + "wait 7\nshow\nquit\n");

            foreach (string output in outputs)
            {
                Assert.Contains("hello world", output);
                Assert.DoesNotContain("Error:", output);
            }
            // Five free sends from GameConstantConfig, one spent.
            Assert.Contains("  ChatTimesMsg = 4", outputs[0]);
        }
    }
}
