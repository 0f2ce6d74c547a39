using System.Text.RegularExpressions;
using ClientServerCommon;
using Xunit;

namespace Game.Tests
{
    // Friends and followers online: several accounts play one after another against one server stand-in, each
    // through its own Player process (GameMain, ServerBusiness and ClientHelper as the program joins them).
    public class SocialTests : IClassFixture<ServerTests.Online>
    {
        readonly ServerTests.Online online;

        public SocialTests(ServerTests.Online online)
        {
            this.online = online;
        }

        [Fact]
        public void AFriendIsAddedByNameAcceptedFromTheFansTabAndRemoved()
        {
            online.Play(OnlinePlayerTests.NewPlayer("fanA") + "quit\n");
            string adding = online.Play(OnlinePlayerTests.NewPlayer("fanB") + @"click UIPnlMainMenuLeftDown OnClickSociate
wait 1
click UIPnlFriends OnAddClick
type UIDlgInvite nameInputCtrl fanB
click UIDlgInvite OnIDAddClick
wait 1
show
click UIDlgMessage OnOK
type UIDlgInvite nameInputCtrl nobody
click UIDlgInvite OnIDAddClick
wait 1
show
click UIDlgMessage OnOK
type UIDlgInvite nameInputCtrl fanA
click UIDlgInvite OnIDAddClick
wait 1
show
quit
");
            Assert.DoesNotContain("Error:", adding);
            Assert.Contains("  messageText = You cannot add yourself.", adding);
            Assert.Contains("  messageText = No player has this name.", adding);
            Assert.Contains("[#FFFFFFFF] is now your rival.", adding);
            Assert.Contains("  friendCountCtrl = 1/20", adding);

            string accepting = online.Play(OnlinePlayerTests.Login("fanA", "") + @"click UIPnlMainMenuLeftDown OnClickSociate
wait 1
show
click UIPnlSociation OnClick fansTabButton
wait 1
click UIPnlFans friendListItemList[0].borderBtn
wait 2
click UIPnlFans friendListItemList[0].borderBtn
wait 2
click UIDlgPlayerProfile_Info buttonList[1]
wait 2
show
click UIDlgMessage OnOK
click UIDlgPlayerProfile OnClose
click UIPnlSociation OnClick friendTabButton
wait 1
show
click UIPnlFriends friendListItemList[1].borderBtn
wait 2
show
click UIDlgPlayerProfile_Info buttonList[2]
wait 2
click UIDlgPlayerProfile OnClose
click UIPnlSociation OnClick fansTabButton
wait 1
click UIPnlSociation OnClick friendTabButton
wait 1
show
quit
");
            Assert.DoesNotContain("Error:", accepting);
            Assert.Contains("  friendCountCtrl = 0/20", accepting);
            Assert.Contains("fanB[#FFFFFFFF] is now your rival.", accepting);
            Assert.Contains("  friendListItemList[1].cmmName = fanB", accepting);
            Assert.Contains("  friendCountCtrl = 1/20", accepting);
            Assert.Contains("  buttonList[2] = Remove rival", accepting);
            Assert.StartsWith("  friendCountCtrl = 0/20", accepting.Substring(accepting.LastIndexOf("  friendCountCtrl")));
        }
    }

    // Followers online, on a server of their own: slaveV is beaten and recruited by slaveM, whose follower works and
    // is gathered, slaveT steals from it, and slaveM enters slaveV's referrer code, protects its followers with the
    // bonus coins and frees the follower.
    public class FollowerTests : IClassFixture<ServerTests.Online>
    {
        readonly ServerTests.Online online;

        public FollowerTests(ServerTests.Online online)
        {
            this.online = online;
        }

        [Fact]
        public void AFollowerIsRecruitedWorksIsStolenFromProtectedAndFreed()
        {
            online.Play(OnlinePlayerTests.NewPlayer("slaveV") + "quit\n");
            string recruiting = online.Play(OnlinePlayerTests.NewPlayer("slaveM") + @"click UIPnlMainMenuLeftDown OnClickSociate
wait 1
click UIPnlSociation OnClick slaveTabButton
wait 1
show
click UIPnlSlave OnClickCatchFollower
wait 2
click UIPnlOpponents uiOpponents[0].button
wait 2
click UIDlgOppStart OnFight
wait 10
click UIDlgBattleSummary OnRecrutClick
wait 1
click UIDlgRobSlave slaveItem1.border
wait 2
show
click UIDlgRobSlave OnClose
click UIDlgBattleSummary OnBack
wait 3
click UIPnlMainMenuLeftDown OnClickSociate
wait 1
click UIPnlSociation OnClick slaveTabButton
wait 1
show
wait 5
click UIPnlSlave scrollListCtrl[0].border2Ctrl
wait 2
show
click UIDlgSlaveReward OnClickClose
click UIPnlSlave OnClickPurchaseFollowerSlot
click UIDlgMessage OnOK
wait 2
show
click UIPnlSlave OnClickProtectFollower
wait 1
click UIDlgMessageFollowerProtect OnOK
wait 2
show
quit
");
            Assert.DoesNotContain("Error:", recruiting);
            Assert.Contains("  txDownText = slaveV is now your follower!", recruiting);
            Assert.Contains("  followerCountCtrl = 1", recruiting);
            Assert.Contains("[UIDlgSlaveReward]", recruiting);
            Assert.Contains("  reward = 50", recruiting);
            // No coins: the protection is refused (and the coins the referrer code brings below are still all there).
            Assert.Contains("  messageText = You do not have enough money.", recruiting);

            string stealing = online.Play(OnlinePlayerTests.NewPlayer("slaveT") + OnlinePlayerTests.Opponents + @"click UIPnlOpponents uiOpponents[1].button
wait 2
click UIDlgOppStart OnSteal
wait 2
show
click UIDlgPlayerWorkList scrollListCtrl[0].border2Ctrl
wait 5
show
click UIDlgStealResult OnClickClose
wait 1
show
quit
");
            Assert.DoesNotContain("Error:", stealing);
            Assert.Contains("  scrollListCtrl[0].titleBorder = slaveV", stealing);
            Assert.Contains("  messageText = You took income from slaveM!", stealing);
            Assert.Contains("  rewardBtn = 10", stealing);

            // slaveM's profile, opened by the nickname goal quest a job quest's first press brings, takes slaveV's code.
            string protecting = online.Play(OnlinePlayerTests.Login("slaveM", "") + @"click UIPnlFunctionBar OnClickQuest
wait 2
click UIPnlQuestLab OnClick tab1
wait 2
click UIPnlQuestPageJob questScrollList[0].btnDo
wait 1
click UIPnlQuestLab OnClick tab2
wait 2
click UIPnlQuestPageGoal questScrollList[2].btDo
wait 1
type UIDlgProfile codeInputCtrl R00001
click UIDlgProfile OnCodeAddClick
wait 2
show
click UIDlgProfile OnCloseClick
click UIPnlQuestLab OnBack
wait 1
click UIPnlMainMenuLeftDown OnClickSociate
wait 1
click UIPnlSociation OnClick slaveTabButton
wait 1
click UIPnlSlave OnClickProtectFollower
wait 1
show
click UIDlgMessageFollowerProtect OnOK
wait 2
click UIPnlSlave scrollListCtrl[0].border2Ctrl
wait 2
show
click UIDlgSlaveReward OnClickClose
click UIPnlSlave scrollListCtrl[0].borderCtrl
wait 2
click UIDlgPlayerProfile_Info buttonList[0]
wait 1
click UIDlgMessage OnOK
wait 2
click UIDlgPlayerProfile OnClose
wait 1
show
quit
");
            Assert.DoesNotContain("Error:", protecting);
            Assert.Contains("  refCodeCtrl = R00002", protecting);
            Assert.Contains("  realMoneyCtrl = 5", protecting);
            Assert.Contains("  costText = 5", protecting);
            Assert.StartsWith("  realMoneyCtrl = 0", protecting.Substring(protecting.LastIndexOf("  realMoneyCtrl")));
            Assert.Contains("  scrollList[0].nameUI = slaveT", protecting);
            // The gather dialog: the work's income the follower's row showed, what slaveT took as stolen, the rest as the total.
            int pool = int.Parse(Regex.Match(protecting, @"scrollListCtrl\[0\]\.totalRewardCtrlText = (\d+)").Groups[1].Value);
            Assert.Contains("  reward = " + pool + "\n", protecting);
            Assert.Contains("  stolenText = 10\n", protecting);
            Assert.Contains("  totalReward = " + (pool - 10) + "\n", protecting);
            Assert.Contains("  protectFollowerButton = 59:", protecting);
            Assert.Contains("  followerCountCtrl = 0", protecting);
        }
    }

    // The follower work income the client computes (PlayerCache over CommonAlgorithm) from the shipped settings.
    [Collection("ConfigDatabase")]
    public class FollowerWorkIncomeTests
    {
        [Fact]
        public void IncomeIsPaidPerWholeRoundAndTheEndedRoundProRata()
        {
            ConfigTests.LoadShipped();
            long round = ConfigDatabase.followerConfig.FollowerWorkDuration;
            int perRound = CommonAlgorithm.GetFolowerWorkRewardInTurn(round, 1);

            // Level 1 earns 1 a minute, times the work setting's factor over the round's length.
            Assert.Equal((int)(1 * 600 * round / 60000f), perRound);
            Assert.Equal(3 * perRound, CommonAlgorithm.GetFollowerWorkRewardInPool(round, perRound, 0, 0, 0, 3 * round + round / 2, 0));
            // Gathered after the first round: only the rounds since count; what was stolen is taken off.
            Assert.Equal(2 * perRound - 4, CommonAlgorithm.GetFollowerWorkRewardInPool(round, perRound, 0, round, 0, 3 * round, 4));
            // Ended half way through a round: that half is paid too, and nothing after the end.
            Assert.Equal(perRound + perRound / 2, CommonAlgorithm.GetFollowerWorkRewardInPool(round, perRound, 0, 0, round + round / 2, 9 * round, 0));
            Assert.Equal(0, CommonAlgorithm.GetFollowerWorkRewardInPool(round, perRound, 0, 2 * round, round, 9 * round, 0));
            // The work ends FollowerWorkGatherTime after it starts.
            Assert.Equal(100 + ConfigDatabase.followerConfig.FollowerWorkGatherTime, CommonAlgorithm.GetFollowerWorkNextPoolTime(round, 100, 0));
        }

        [Fact]
        public void OthersStealAShareOfThePoolOnlyAfterTheIncomeProtectTime()
        {
            ConfigTests.LoadShipped();
            long round = ConfigDatabase.followerConfig.FollowerWorkDuration;
            long protect = ConfigDatabase.followerConfig.FollowerWorkIncomeProtectTime;
            int perRound = CommonAlgorithm.GetFolowerWorkRewardInTurn(round, 1);

            Assert.Equal(0, CommonAlgorithm.GetFollowerWorkStealableRewardInPool(round, perRound, 0, 0, 0, protect - 1, 0));
            Assert.Equal((int)(4 * perRound * 0.2f), CommonAlgorithm.GetFollowerWorkStealableRewardInPool(round, perRound, 0, 0, 0, 4 * round, 0));
            Assert.Equal((int)(4 * perRound * 0.2f) - 3, CommonAlgorithm.GetFollowerWorkStealableRewardInPool(round, perRound, 0, 0, 0, 4 * round, 3));
        }
    }
}
