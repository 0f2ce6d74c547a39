using System;
using System.IO;
using System.Reflection;
using System.Security;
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

        static string ConfigFile(string name)
        {
            DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "Game.sln")))
                dir = dir.Parent;
            return Path.Combine(dir.FullName, "Assets", "Resources", "text", "configs", name + ".xml");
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
