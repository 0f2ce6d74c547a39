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
            return "rows UIPnlCartoon proficientBtns 3\nrows UIPnlCartoon proficients 3\n"
                + "wait 3\nclick UIDlgLogin OnJoin\ntype UIDlgRegister codeText1 " + name + "\nclick UIDlgRegister OnOKClick\nwait 3\n"
                + "click UIPnlAvtCrtLeft OnOK\nwait 3\nclick UIPnlCartoon OnSelectProficient proficientBtns[0]\nclick UIPnlCartoon OnClickNext\nwait 2\n";
        }

        // Both players' runs at the same time.
        string[] PlayBoth(string first, string second)
        {
            Task<string> a = Task.Run(() => online.Play(first));
            Task<string> b = Task.Run(() => online.Play(second));
            return new[] { a.Result, b.Result };
        }

        // An account's next login, from another data folder.
        static string Login(string name)
        {
            return "wait 3\ntype UIDlgLogin accountInputCtrl " + name + "\nclick UIDlgLogin OnOk\nwait 4\nclick UIPnlCartoon OnClickNext\nwait 1\n";
        }

        static readonly object messagesLock = new object();
        static string messages;

        // The second account leaves the first a private message from its profile, then fights it and leaves a note on
        // the battle summary; the first logs in again and opens its battle and private pages.
        string Messages()
        {
            lock (messagesLock)
            {
                if (messages == null)
                {
                    // The writer finds the reader by its line in the world channel (the opponents list holds every
                    // account this fixture's server keeps).
                    string world = "click UIDlgBillboard OnClose\nclick UIPnlFunctionBar OnClickMessage\nwait 1\nclick UIPnlMessageLab OnClick tab2\n";
                    PlayBoth(NewPlayer("mreader") + world + "wait 3\ntype UIPnlMessageWorld txMsgField hi\nclick UIPnlMessageWorld OnClickSendButton\nwait 5\nquit\n",
                        NewPlayer("mwriter") + world + @"wait 6
click UIPnlMessageWorld scrollList[0].btnBg
wait 2
click UIDlgPlayerProfile_Info OnClickLeaveMessage
wait 1
type UIDlgMessageSingle txMsgField see you in the arena
click UIDlgMessageSingle OnClickSendButton
click UIDlgMessageSingle OnBack
click UIDlgPlayerProfile_Info OnClickChallenge
wait 1
click UIDlgOppStart OnFight
wait 10
type UIDlgBattleSummary tfMsg good fight
click UIDlgBattleSummary OnBack
wait 3
quit
");
                    messages = online.Play(Login("mreader") + @"click UIDlgBillboard OnClose
click UIPnlFunctionBar OnClickMessage
wait 2
show
click UIPnlMessageLab OnClick tab3
wait 2
show
quit
");
                }
                return messages;
            }
        }

        [Fact]
        public void APrivateMessageIsOnTheReceiversPageAtItsNextLogin()
        {
            string output = Messages();
            Assert.Contains("  scrollList[0].msgContent = see you in the arena", output);
            Assert.Contains("  scrollList[0].msgNameTilte = mwriter", output);
            Assert.DoesNotContain("Error:", output);
        }

        [Fact]
        public void ABattleIsOnTheOpponentsBattlePageWithTheNoteLeftOnItsSummary()
        {
            string output = Messages();
            Assert.Contains("  scrollList[0].textUI = mwriter challenged you and won.", output);
            Assert.Contains("  scrollList[0].noteUI = good fight", output);
        }

        [Fact]
        public void AnnouncementsOpenAtLoginAndTheSystemMessagesFlow()
        {
            string output = online.Play(NewPlayer("herald") + "show\nclick UIDlgBillboard OnClose\nshow\nquit\n");

            // Two shows: the board is in the first only.
            Assert.Equal(2, Regex.Matches(output, @"\[UIHomeScene\]").Count);
            Assert.Single(Regex.Matches(output, @"\[UIDlgBillboard\]"));
            Assert.Contains("  scrollList[0].title = Welcome", output);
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
                Assert.Contains("  scrollList[0].txName = wsender", output);
                Assert.Contains("  scrollList[0].txContents = hello world", output);
                Assert.DoesNotContain("Error:", output);
            }
            // Five free sends from GameConstantConfig, one spent.
            Assert.Contains("  ChatTimesMsg = Free messages left: 4", outputs[0]);
        }
    }
}

namespace Game.Tests
{
    // The guild authority rules the client checks before it offers a post change or a kick (UIDlgUnionControl over the
    // shipped GuildConfig AuthoritySet: 1 president and 2 vice may kick; a post is given only below one's own, while free).
    [Collection("ConfigDatabase")]
    public class GuildAuthorityTests
    {
        const int Me = 9001;

        static WeldaNix.ClientClass.GuildUnit Unit(int id, int authority)
        {
            WeldaNix.ClientClass.MiniSocialUnit mini = new WeldaNix.ClientClass.MiniSocialUnit();
            mini.FromProtoBufClass(new com.weldanix.corgi.protocol.MiniSocialUnit { gameAccountID = id });
            return new WeldaNix.ClientClass.GuildUnit { MiniSocialUnit = mini, AuthorityID = authority };
        }

        // The control dialog as the viewer (post mine) opens it on a member (post theirs); others hold the other posts.
        static UIDlgUnionControl Control(int mine, int theirs, params int[] others)
        {
            ConfigTests.LoadShipped();
            WeldaNix.ClientClass.Guild guild = new WeldaNix.ClientClass.Guild();
            guild.Members.Add(Unit(Me, mine));
            WeldaNix.ClientClass.GuildUnit member = Unit(Me + 1, theirs);
            guild.Members.Add(member);
            for (int i = 0; i < others.Length; i++)
                guild.Members.Add(Unit(Me + 2 + i, others[i]));
            WeldaNix.ClientClass.PlayerData me = new WeldaNix.ClientClass.PlayerData { AvatarData = new WeldaNix.ClientClass.AvatarData() };
            me.AvatarData.AvatarID = Me;
            me.AvatarData.AvatarAttrib = new WeldaNix.ClientClass.AvatarAttribute { Level = 1 };
            me.AvatarData.AvatarGuild = new WeldaNix.ClientClass.AvatarGuild { Guild = guild, AuthorityID = mine };
            PlayerCache.Inst.AddPlayer(me);
            PlayerCache.Inst.MyAvatarId = Me;

            UIDlgUnionControl control = new UnityEngine.GameObject("UIDlgUnionControl").AddComponent<UIDlgUnionControl>();
            control.RefreshData(member);
            PlayerCache.Inst.MyAvatarId = 0;
            PlayerCache.Inst.DelPlayer(Me);
            return control;
        }

        static bool[] Posts(UIDlgUnionControl c)
        {
            return new[] { c.authorityItem2.baseButton.controlIsEnabled, c.authorityItem3.baseButton.controlIsEnabled, c.authorityItem4.baseButton.controlIsEnabled, c.authorityItem5.baseButton.controlIsEnabled };
        }

        [Fact]
        public void ThePresidentMayKickAndGiveEveryPostBelowItsOwn()
        {
            UIDlgUnionControl c = Control(1, 5);
            Assert.True(c.btnKickOut.controlIsEnabled);
            Assert.Equal(new[] { true, true, true, true }, Posts(c));
        }

        [Fact]
        public void AnElderMayNeitherKickNorGiveItsOwnPostOrAHigherOne()
        {
            UIDlgUnionControl c = Control(3, 5);
            Assert.False(c.btnKickOut.controlIsEnabled);
            Assert.Equal(new[] { false, false, true, true }, Posts(c));
        }

        [Fact]
        public void AViceMayNotKickAnotherVice()
        {
            Assert.False(Control(2, 2).btnKickOut.controlIsEnabled);
        }

        [Fact]
        public void AFullPostIsNotOffered()
        {
            // One vice (MaxCount 1) is already there.
            Assert.Equal(new[] { false, true, true, true }, Posts(Control(1, 5, 2)));
        }
    }
}
