using System;
using System.IO;
using System.Reflection;
using System.Security;
using System.Text.RegularExpressions;
using ClientServerCommon;
using UnityEngine;
using Xunit;
using Quest = WeldaNix.ClientClass.Quest;

namespace Game.Tests
{
    // GameMain, PlayerCache and ConfigDatabase are static, so these share the ConfigDatabase collection.
    [Collection("ConfigDatabase")]
    public class QuestTests : IClassFixture<ServerTests.Online>
    {
        const int JobsQuest = 0x08010001, FightQuest = 0x08010002, HelpQuest = 0x0D000001;

        readonly ServerTests.Online online;

        public QuestTests(ServerTests.Online online)
        {
            this.online = online;
        }

        static string Repo()
        {
            DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "Game.sln")))
                dir = dir.Parent;
            return dir.FullName;
        }

        static string ConfigFile(string name)
        {
            return Path.Combine(Repo(), "Assets", "Resources", "text", "configs", name + ".xml");
        }

        // A Player command file; its "-again" file is the new start on the same data folder, here a new login from
        // another one.
        static string Commands(string name)
        {
            return File.ReadAllText(Path.Combine(Repo(), "Player", name + ".txt"));
        }

        static string Again(string name, string account)
        {
            string again = Commands(name + "-again");
            int start = again.IndexOf("wait 6\n");
            string rows = string.Join("\n", Array.FindAll(again.Substring(0, start).Split('\n'), l => l.StartsWith("rows "))) + "\n";
            return rows + OnlinePlayerTests.Login(account, "") + again.Substring(start + "wait 6\n".Length);
        }

        [Fact]
        public void QuestsTutorialDailyRewardAndRankOnline()
        {
            string output = online.Play(Commands("commands-online-quests"));
            // The help quest's steps: the adviser, then the tip.
            Assert.Contains("  messageText = Welcome, hero! I will show you around.", output);
            Assert.Contains("  tipBoxToShown = Quests give you gold and experience.", output);
            // The job quest's step and its reward; play unlocked the first goal quest.
            Assert.Contains("].stDsc = Work for It", output);
            Assert.Contains("  rewardBox = First Fight", output);
            Assert.Contains("  bxRewardGold = + [#FFFA00FF]50", output);
            // The job page names the level of the next job quest.
            Assert.Contains("  midText = Quests open at level 3.", output);
            // The finished goal quest's reward, level 2 and the daily reward, credited at the day's first login; the
            // follow quest and its link.
            Assert.Contains("  rewardBox = Work for It", output);
            Assert.Contains("  messageCtrl = Welcome back, quester! Here is your daily reward.", output);
            Assert.Contains("  todayRewardCtrl = 100", output);
            Assert.Contains("].stDsc = Into the Arena", output);
            Assert.Contains("[UIPnlOpponents]", output);
            // The rank list.
            Assert.Contains("  scrollList[0].nameUI = [#FFF260FF]quester", output);
            Assert.DoesNotContain("Error:", output);

            // A new login: no intro cartoon, the level and money the quests and the day's reward gave (no second reward
            // on the same day), the quests as they were left, those the client turned on by itself too.
            string again = online.Play(Again("commands-online-quests", "quester"));
            Assert.DoesNotContain("[UIPnlCartoon]", again);
            Assert.DoesNotContain("[UITipAdviser]", again);
            Assert.DoesNotContain("[UIDlgDailyReward]", again);
            Assert.Contains("  levelCtrl = 2", again);
            Assert.Contains("  gameMoneyCtrl = 250", again);
            Assert.Contains("  questScrollList[0].stDsc = Sharper Steel", again);
            Assert.Contains("  questScrollList[1].stDsc = Your Nickname", again);
            Assert.Contains("  questScrollList[2].stDsc = Into the Arena", again);
            Assert.Contains("  questScrollList[0].progressBar = 100/100", again);
        }

        [Fact]
        public void DungeonsOnline()
        {
            string output = online.Play(Commands("commands-online-dungeon"));
            Assert.Contains("  enterTimeText = Entries today: 0/5", output);
            Assert.Contains("  passObj[9].txPassName = Bandit", output);
            Assert.Contains("  btnReward = ", output);
            // The boss's reward draw: the instance's three weapons on the cards; shuffled, the picked card shows the
            // kept weapon and the OK button closes the draw.
            Assert.Contains("  spDesc = You got a reward!", output);
            Assert.Contains("Sabre", output);
            Assert.Contains("  btOk = OK", output);
            MatchCollection picked = Regex.Matches(output, @"  cards\[1\]\.spName = (\[#\w+\].+)");
            Assert.Equal(2, picked.Count);
            Assert.DoesNotContain("[UIDlgWpnLtryShuffle]", output.Substring(output.LastIndexOf("  btOk = OK")));
            Assert.DoesNotContain("Error:", output);

            // A new login: the player owns the finished dungeon, with no owner's money before an hour has passed;
            // enters again for the second entry's price (10 gold), resets it and enters for the third's (20); the
            // picked weapon is in the inventory; its stages are no wins on the rank list.
            string again = online.Play(Again("commands-online-dungeon", "dungeoneer"));
            Assert.Contains("  cityList[0].txtMasterName = dungeoneer", again);
            Assert.Contains("  rewardIcon = 0", again);
            Assert.Contains("  enterTimeText = Entries today: 1/5", again);
            Assert.Contains("  costIcon = 10", again);
            Assert.Contains("  enterTimeText = Entries today: 2/5", again);
            Assert.Contains("  costIcon = 20", again);
            string row = Regex.Match(again, @"  scrollList\[(\d+)\]\.nameUI = \[#\w+\]dungeoneer").Groups[1].Value;
            Assert.Matches(@"  scrollList\[" + row + @"\]\.scoreUI = \[#\w+\]0\n", again.Substring(again.LastIndexOf("[UIPnlRank]")));
            Assert.Contains("  scrollList[1].levelValue = 1", again);
            Assert.Contains("  scrollList[1].name = " + picked[1].Groups[1].Value, again);
            Assert.DoesNotContain("Error:", again);
        }

        static SecurityElement Xml(string text)
        {
            Mono.Xml.SecurityParser parser = new Mono.Xml.SecurityParser();
            parser.LoadXml(text);
            return parser.ToXml();
        }

        // The shipped story chain, on the project's quest rules, for a player at this level.
        static QuestSystem.PlayerData StoryPlayer(int level)
        {
            ConfigDatabase.Initialize();
            QuestConfig config = new QuestConfig();
            config.Load(Xml(File.ReadAllText(ConfigFile("QuestConfig"))));
            ConfigDatabase.questConfig = config;
            QuestSystem system = new QuestSystem();
            system.AddPlayer(1, level);
            return system.GetPlayerByID(1);
        }

        [Fact]
        public void PlayUnlocksTheFirstGoalQuestAndFinishingItUnlocksItsFollower()
        {
            QuestSystem.GoalQuestManager story = StoryPlayer(1).GoalQuestManager;

            // Any event unlocks the quests of the player's level whose previous quest is finished.
            story.ProcessEvent(new QuestSystem.QuestEvent(1, QuestConfig._QuestFinishType.StatsValueChanged));
            Assert.True(story.IsQuestActived(JobsQuest));
            Assert.True(story.GetActiveQuest(0).IsNew);
            Assert.False(story.IsQuestActived(FightQuest));

            // Its own event finishes it, and the same event unlocks its follower.
            story.ProcessEvent(new QuestSystem.QuestEvent(1, QuestConfig._QuestFinishType.FinishJobQuest));
            Assert.True(story.IsQuestFinisned(JobsQuest));
            Assert.True(story.IsQuestActived(JobsQuest));
            Assert.True(story.IsQuestActived(FightQuest));
            // The reply to FinishStoryQuest takes it off the active list.
            story.DoneFinishActiveQuest(JobsQuest);
            Assert.False(story.IsQuestActived(JobsQuest));
        }

        [Fact]
        public void GoalQuestsOutsideThePlayersLevelsStayLocked()
        {
            QuestSystem.PlayerData player = StoryPlayer(99);
            player.GoalQuestManager.ProcessEvent(new QuestSystem.QuestEvent(1, QuestConfig._QuestFinishType.StatsValueChanged));
            Assert.Equal(0, player.GoalQuestManager.GetActiveQuestCount());

            // Reaching a quest's InactiveLevel closes it.
            player = StoryPlayer(1);
            player.GoalQuestManager.ProcessEvent(new QuestSystem.QuestEvent(1, QuestConfig._QuestFinishType.StatsValueChanged));
            player.UpdatePlayerLevel(99);
            Assert.False(player.GoalQuestManager.IsQuestActived(JobsQuest));
        }

        // Offline, in this process: a new account and avatar, until the player's data is in PlayerCache.
        static GameMain StartOffline()
        {
            Application.persistentDataPath = Path.Combine(Path.GetTempPath(), "quests" + Guid.NewGuid().ToString("N"));
            if (Camera.main == null)
            {
                GameObject cam = new GameObject("Main Camera", typeof(Camera));
                cam.tag = "MainCamera";
                UnityEngine.Object.DontDestroyOnLoad(cam);
            }
            GameMain gm = new GameObject("GameMain").AddComponent<GameMain>();
            RunUntil(() => gm.GetSysModule<SysLogin>() != null && gm.GetSysModule<SysUIEnv>().GetUIModule<UIDlgLogin>().IsShown);
            gm.GetSysModule<SysLogin_Normal>().CreateAccount("tutor");
            RunUntil(() => gm.GetSysModule<SysAvtCrt>() != null && gm.GetSysModule<SysUIEnv>().GetUIModule<UIPnlAvtCrtLeft>().IsShown);
            typeof(UIPnlAvtCrtLeft).GetMethod("OnOK", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(gm.GetSysModule<SysUIEnv>().GetUIModule<UIPnlAvtCrtLeft>(), new object[] { null });
            RunUntil(() => PlayerCache.Inst.MyPlayer != null && gm.GetSysModule<SysUIEnv>().GetUIModule<UIPnlCartoon>().IsShown);
            return gm;
        }

        static void RunUntil(Func<bool> done)
        {
            for (int i = 0; i < 300 && !done(); i++)
                Engine.Step(0.1f);
            Assert.True(done());
        }

        static void Run(float seconds)
        {
            for (float t = 0; t < seconds; t += 0.1f)
                Engine.Step(0.1f);
        }

        static QuestConfig.Condition Condition(string attributes)
        {
            return QuestConfig.Condition.Load(Xml("<Condition Phase=\"Active\" " + attributes + " />"));
        }

        static QuestConfig.Quest.Action Action(string attributes)
        {
            return QuestConfig.Quest.Action.Load(Xml("<Action Phase=\"Finish\" " + attributes + " />"));
        }

        // One GameMain for the tutorial's cases: its screens are made once a process.
        [Fact]
        public void TutorialStepsCheckTheirConditionsAndRunTheirActions()
        {
            GameMain gm = StartOffline();
            try
            {
                SysTutorial tutorial = gm.GetSysModule<SysTutorial>();
                SysUIEnv ui = gm.GetSysModule<SysUIEnv>();

                // Conditions read the game's state.
                Assert.True(SysTutorial.CheckCondition(Condition("Type=\"AvatarLevel\" ValueCompareType=\"GreaterEqual\" Value=\"1\""), 0));
                Assert.False(SysTutorial.CheckCondition(Condition("Type=\"AvatarLevel\" ValueCompareType=\"Greater\" Value=\"1\""), 0));
                QuestConfig.Condition elapse = Condition("Type=\"ActiveElapse\" ValueCompareType=\"GreaterEqual\" Value=\"2\"");
                Assert.False(SysTutorial.CheckCondition(elapse, 1.5f));
                Assert.True(SysTutorial.CheckCondition(elapse, 2f));
                Assert.True(SysTutorial.CheckCondition(Condition("Type=\"QuestFinished\" QuestID=\"0x08010001\" Value=\"false\""), 0));
                Assert.True(SysTutorial.CheckCondition(Condition("Type=\"QuestPoint\" ValueCompareType=\"Equal\" Value=\"" + PlayerCache.Inst.MyPlayer.AvatarData.QuestPoint + "\""), 0));

                // UI conditions find their control by its tag.
                QuestConfig.Condition shown = Condition("Type=\"UIShown\" UITagName=\"UI_TEST_BTN\" Value=\"true\"");
                QuestConfig.Condition enabled = Condition("Type=\"UIButtonEnable\" UITagName=\"UI_TEST_BTN\" Value=\"true\"");
                Assert.False(SysTutorial.CheckCondition(shown, 0));
                GameObject tagged = new GameObject("button");
                tagged.tag = "UI_TEST_BTN";
                UIButton button = tagged.AddComponent<UIButton>();
                Assert.True(SysTutorial.CheckCondition(shown, 0));
                Assert.True(SysTutorial.CheckCondition(enabled, 0));
                button.controlIsEnabled = false;
                Assert.False(SysTutorial.CheckCondition(enabled, 0));
                UnityEngine.Object.DestroyImmediate(tagged);

                // Actions show the tips and move the quest on.
                Quest quest = new Quest { QuestID = HelpQuest };
                tutorial.SetQuestList(new System.Collections.Generic.List<Quest> { quest }, new System.Collections.Generic.List<int>());
                tutorial.Pause = true;
                tutorial.DoAction(quest, Action("Type=\"ShowAdviser\" Show=\"true\" Text=\"Tutorial_Welcome\""));
                Assert.True(ui.GetUIModule<UITipAdviser>().IsShown);
                Assert.Equal("Welcome, hero! I will show you around.", ui.GetUIModule<UITipAdviser>().messageText.Text);
                tutorial.DoAction(quest, Action("Type=\"ShowAdviser\" Show=\"false\""));
                Assert.False(ui.GetUIModule<UITipAdviser>().IsShown);
                tutorial.DoAction(quest, Action("Type=\"ShowTip\" Show=\"true\" Text=\"Tutorial_Tip_Quests\" ArrowDirection=\"Down\""));
                Assert.True(ui.GetUIModule<UITipHelp>().IsShown);
                Assert.Equal("Quests give you gold and experience.", ui.GetUIModule<UITipHelp>().normalTipBox.Text);
                tutorial.DoAction(quest, Action("Type=\"ShowTip\" Show=\"false\""));
                Assert.False(ui.GetUIModule<UITipHelp>().IsShown);
                tutorial.DoAction(quest, Action("Type=\"MarkNextStage\" QuestID=\"0x0D000001\" StageIndex=\"1\""));
                Assert.Equal(1, quest.CompletePercentage);
                Assert.True(tutorial.TutorialHasStarted);
                tutorial.DoAction(quest, Action("Type=\"MarkQuestFinished\" QuestID=\"0x0D000001\" MarkLocal=\"true\""));
                Assert.True(tutorial.IsQuestFinished(HelpQuest));

                // The shipped help quest, step by step: the adviser while stage 0's step is active, after 2 seconds
                // stage 1 and its tip, then the end of the quest; nothing runs while paused.
                quest = new Quest { QuestID = HelpQuest };
                tutorial.SetQuestList(new System.Collections.Generic.List<Quest> { quest }, new System.Collections.Generic.List<int>());
                Assert.False(tutorial.TutorialHasStarted);
                tutorial.Pause = false;
                Run(0.5f);
                Assert.True(ui.GetUIModule<UITipAdviser>().IsShown);
                Run(2f);
                Assert.False(ui.GetUIModule<UITipAdviser>().IsShown);
                Assert.Equal(1, quest.CompletePercentage);
                Assert.True(ui.GetUIModule<UITipHelp>().IsShown);
                tutorial.Pause = true;
                Run(5f);
                Assert.True(ui.GetUIModule<UITipHelp>().IsShown);
                tutorial.Pause = false;
                Run(0.5f);
                Assert.False(ui.GetUIModule<UITipHelp>().IsShown);
                Assert.True(tutorial.IsQuestFinished(HelpQuest));
            }
            finally
            {
                UnityEngine.Object.DestroyImmediate(gm.gameObject);
            }
        }
    }
}
