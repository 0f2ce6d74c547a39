using System.Collections.Generic;
using WeldaNix.ClientClass;

/// <summary>
/// Keeps the player's help (tutorial) quests; paused while a loading screen is up.
/// </summary>
public class SysTutorial : SysModule
{
    private List<Quest> helpQuests = new List<Quest>();
    private List<int> finishedHelpQuests = new List<int>();
    private bool pause;

    public override bool Initialize()
    {
        return true;
    }

    public override void Dispose()
    {
        helpQuests.Clear();
        finishedHelpQuests.Clear();
    }

    public override void Run(object userData)
    {
    }

    public override void OnUpdate()
    {
    }

    public override void OnGUIUpdate()
    {
    }

    public bool Pause
    {
        get { return pause; }
        set { pause = value; }
    }

    public void SetQuestList(List<Quest> quests, List<int> finishedQuests)
    {
        helpQuests = quests;
        finishedHelpQuests = finishedQuests;
    }

    /// <summary>
    /// True once a help quest is finished or has progress.
    /// </summary>
    public bool TutorialHasStarted
    {
        get
        {
            return finishedHelpQuests.Count > 0 || helpQuests.Exists(q => q.CompletePercentage > 0);
        }
    }
}
