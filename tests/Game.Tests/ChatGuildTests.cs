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
            return OnlinePlayerTests.SignIn(name, "") + "wait 1\n";
        }

        static readonly object messagesLock = new object();
        static string messages;

        // The second account leaves the first five private messages from its profile, then fights it and leaves a note
        // on the battle summary; the first logs in again and opens its battle and private pages and the conversation.
        string Messages()
        {
            lock (messagesLock)
            {
                if (messages == null)
                {
                    // The writer finds the reader by its line in the world channel (the opponents list holds every
                    // account this fixture's server keeps).
                    string world = "click UIDlgBillboard OnClose\nclick UIPnlFunctionBar OnClickMessage\nwait 1\nclick UIPnlMessageLab OnClick tab2\n";
                    PlayBoth(OnlinePlayerTests.NewAvatar("mreader") + world + "wait 3\ntype UIPnlMessageWorld txMsgField hi\nclick UIPnlMessageWorld OnClickSendButton\nwait 5\nquit\n",
                        OnlinePlayerTests.NewAvatar("mwriter") + world + @"wait 6
click UIPnlMessageWorld scrollList[0].btnBg
wait 2
click UIDlgPlayerProfile_Info OnClickLeaveMessage
wait 1
" + string.Concat(Enumerable.Range(1, 4).Select(i => "type UIDlgMessageSingle txMsgField hello " + i + "\nclick UIDlgMessageSingle OnClickSendButton\nwait 1\n")) + @"type UIDlgMessageSingle txMsgField see you in the arena
click UIDlgMessageSingle OnClickSendButton
click UIDlgMessageSingle OnBack
click UIDlgPlayerProfile_Info OnClickChallenge
wait 1
click UIDlgOppStart OnFight
wait 8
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
click UIPnlMessageSingle scrollList[0].btnBg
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
            // The whole conversation, oldest first, past the rows its fill builds in one frame.
            Assert.Contains("  scrollList[4].Content = see you in the arena", output);
            Assert.DoesNotContain("Error:", output);
        }

        [Fact]
        public void ABattleIsOnTheOpponentsBattlePageWithTheNoteLeftOnItsSummary()
        {
            string output = Messages();
            Assert.Contains("  scrollList[0].textUI = mwriter challenged you and won.", output);
            Assert.Contains("  scrollList[0].noteUI = good fight", output);
        }

        const string Union = "click UIPnlMainMenuLeftDown OnClickSociate\nwait 1\nclick UIPnlSociation OnClick unionTabButton\nwait 1\n";

        static readonly object guildLock = new object();
        static string[] guild;

        // The founder earns gold in a battle, buys eleven guild tokens, founds "Lions", donates ten (the need of level
        // 2), edits the declaration and takes the guild monster's reward, while the other account asks to join; then at
        // the founder's next login it confirms the applicant, both chat in the guild channel and the leader appoints and
        // removes the member from its line.
        string[] Guild()
        {
            lock (guildLock)
            {
                if (guild == null)
                {
                    string[] first = PlayBoth(OnlinePlayerTests.NewPlayer("gfounder") + OnlinePlayerTests.Fight + @"wait 8
click UIDlgBattleSummary OnBack
wait 3
click UIDlgDailyReward OnClose
click UIPnlFunctionBar OnClickShop
wait 2
click UIPnlShop OnClickPage TabBtn1
wait 2
click UIPnlShop OnClickGoods scrollList[4].button
wait 1
" + string.Concat(Enumerable.Repeat("click UIDlgPurchaseConfirm OnIncreaseCount\n", 10)) + @"click UIDlgPurchaseConfirm OnOK
wait 2
click UIPnlShop OnBack
wait 1
" + Union + @"click UIPnlUnion OnClickCreateUnion
wait 1
type UIDlgUnionCreate txField Lions
click UIDlgUnionCreate OnClickUnionCreate
wait 2
click UIDlgMessage OnOK
click UIPnlUnion OnClickUnionDonate
wait 1
" + string.Concat(Enumerable.Repeat("click UIDlgUnionDonate btnRight\n", 10)) + @"click UIDlgUnionDonate btnOK
wait 1
click UIDlgUnionDonate OnClose
show
click UIDlgTaskComplete OnCancelClick
type UIPnlUnion txField Lions roar together
click UIPnlUnion OnClickUnionMonster
wait 1
click UIDlgUnionMonster btnFight
wait 8
click UITipBattleResult OnBack
wait 3
show
click UIDlgUnionMonster btnGetReward
wait 2
show
click UIDlgUnionMonster OnClose
click UIPnlSociation OnBack
wait 1
quit
", OnlinePlayerTests.NewPlayer("gmember") + "wait 36\n" + Union + @"click UIPnlUnion OnClickApplyUnion
wait 1
type UIDlgUnionApply txField Lions
click UIDlgUnionApply OnClickSearch
wait 1
click UIDlgUnionApply scrollist[0].btnApply
wait 1
show
quit
");
                    Task<string> leader = Task.Run(() => online.Play(Login("gfounder") + "wait 1\nclick UIDlgBillboard OnClose\n" + Union + @"click UIPnlUnion btnScrollList[2].baseButton
wait 1
click UIDlgUnionApplyConfirm scrollist[0].btnConfirm
wait 1
click UIDlgUnionApplyConfirm OnClose
show
click UIPnlSociation OnBack
wait 1
click UIPnlFunctionBar OnClickMessage
wait 1
click UIPnlMessageLab OnClick tab4
wait 14
type UIPnlMessageGuild txMsgField meet at the boss
click UIPnlMessageGuild OnClickSendButton
wait 2
show
click UIPnlMessageGuild scrollList[0].btnBg
wait 2
click UIDlgPlayerProfile_Info OnClickUnionCtr
wait 1
click UIDlgUnionControl authorityItem3.baseButton
click UIDlgMessage OnOK
wait 1
click UIDlgUnionControl btnKickOut
click UIDlgMessage OnOK
wait 1
click UIPnlMessageLab OnBack
wait 1
" + Union + "show\nquit\n"));
                    Thread.Sleep(15000);
                    string member = online.Play(Login("gmember") + @"click UIDlgBillboard OnClose
click UIPnlFunctionBar OnClickMessage
wait 1
click UIPnlMessageLab OnClick tab4
wait 2
type UIPnlMessageGuild txMsgField hello leader
click UIPnlMessageGuild OnClickSendButton
wait 6
show
quit
");
                    guild = new[] { first[0], first[1], leader.Result, member };
                }
                return guild;
            }
        }

        [Fact]
        public void AGuildIsFoundedWithABoughtTokenAndItsMonstersRewardTaken()
        {
            string founder = Guild()[0];
            Assert.Contains("  txUnionName = Lions", founder);
            Assert.Contains("  txField = Lions roar together", founder);
            // Ten tokens donated, GuildConfig's ContributionForDonateItem (10) each: GuildSet's need of level 1 (100
            // and 10 tokens) is reached, the guild rises to level 2 (the last) at once, with its member cap.
            Assert.Contains("  rewardBox = Your guild reached level 2!", founder);
            Assert.Contains("  txUnionLevel = 2", founder);
            Assert.Contains("  txUnionContribution = 100/--", founder);
            Assert.Contains("  txKingToolCount = 10/--", founder);
            Assert.Contains("  txUnionCount = 1/20", founder);
            Assert.Contains("  txMyContribution = 100", founder);
            // The monster fought (50 damage, below its band: 5) and its RewardSet's item taken.
            Assert.Contains("  txMyContribution = 105", founder);
            Assert.Contains("  txMonsterName = Lv 5 Guild Ogre", founder);
            Assert.Contains("  txFightMessage = Guild Boss Reward x 100 Gold bag  x 1, ", founder);
            Assert.DoesNotContain("Error:", founder);
        }

        [Fact]
        public void TheLeaderConfirmsAnApplicantChatsWithItAndRemovesIt()
        {
            string[] g = Guild();
            Assert.Contains("  scrollist[0].nameUI = Lions", g[1]);
            Assert.Contains("  scrollist[0].btnApply = Asked", g[1]);
            // The guild's level and the founder's contribution (the monster's too) kept for its next login.
            Assert.Contains("  txUnionLevel = 2", g[2]);
            Assert.Contains("  txMyContribution = 105", g[2]);
            Assert.Contains("  txUnionCount = 2/20", g[2]);
            foreach (string output in new[] { g[2], g[3] })
            {
                Assert.Contains("  scrollList[0].txContents = hello leader", output);
                Assert.Contains("  scrollList[1].txContents = meet at the boss", output);
                Assert.DoesNotContain("Error:", output);
            }
            // Removed from the guild page's member count once kicked.
            Assert.Contains("  txUnionCount = 1/20", g[2]);
        }

        static readonly object worldLock = new object();
        static string[] world;

        // Two new players in the world channel, the first of them sending a line; the first shows its main menu at
        // login with the announcements up, then closes them.
        string[] World()
        {
            lock (worldLock)
            {
                if (world == null)
                {
                    string open = "click UIPnlFunctionBar OnClickMessage\nwait 1\nclick UIPnlMessageLab OnClick tab2\n";
                    world = PlayBoth(
                        OnlinePlayerTests.NewAvatar("wsender") + "show\nclick UIDlgBillboard OnClose\n" + open + "wait 4\nshow\ntype UIPnlMessageWorld txMsgField hello world\nclick UIPnlMessageWorld OnClickSendButton\nwait 2\nshow\nquit\n",
                        OnlinePlayerTests.NewPlayer("wreader") + open + "wait 7\nshow\nquit\n");
                }
                return world;
            }
        }

        [Fact]
        public void AnnouncementsOpenAtLoginAndTheSystemMessagesFlow()
        {
            string output = World()[0];

            // Three shows: the board is in the first only.
            Assert.Equal(3, Regex.Matches(output, @"\[UIHomeScene\]").Count);
            Assert.Single(Regex.Matches(output, @"\[UIDlgBillboard\]"));
            Assert.Contains("  scrollList[0].title = Welcome", output);
            Assert.Contains("  txMessage = The guild monster has appeared. Fight it with your guild.", output);
        }

        [Fact]
        public void AWorldChatLineReachesEveryPlayerInTheChannel()
        {
            string[] outputs = World();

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
            UIDlgUnionControl c = Control(WeldaNix.ClientClass.Guild._Authority.Chairman, WeldaNix.ClientClass.Guild._Authority.Member);
            Assert.True(c.btnKickOut.controlIsEnabled);
            Assert.Equal(new[] { true, true, true, true }, Posts(c));
        }

        [Fact]
        public void AnElderMayNeitherKickNorGiveItsOwnPostOrAHigherOne()
        {
            UIDlgUnionControl c = Control(WeldaNix.ClientClass.Guild._Authority.Elder, WeldaNix.ClientClass.Guild._Authority.Member);
            Assert.False(c.btnKickOut.controlIsEnabled);
            Assert.Equal(new[] { false, false, true, true }, Posts(c));
        }

        [Fact]
        public void AViceMayNotKickAnotherVice()
        {
            Assert.False(Control(WeldaNix.ClientClass.Guild._Authority.ViceChairman, WeldaNix.ClientClass.Guild._Authority.ViceChairman).btnKickOut.controlIsEnabled);
        }

        [Fact]
        public void AFullPostIsNotOffered()
        {
            // One vice (MaxCount 1) is already there.
            Assert.Equal(new[] { false, true, true, true }, Posts(Control(WeldaNix.ClientClass.Guild._Authority.Chairman, WeldaNix.ClientClass.Guild._Authority.Member, WeldaNix.ClientClass.Guild._Authority.ViceChairman)));
        }
    }
}
