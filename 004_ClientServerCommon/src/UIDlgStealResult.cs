/*
 * Runs one steal attempt against a follower's work. ShowDialog sends the request and shows the
 * waiting state. OnStealResult stores the server reply, and UpdateUI then animates the waiting
 * texts for three seconds before showing the outcome exactly once. The close button stays inactive
 * until one more second has passed after the outcome appears.
 */
using System.Collections.Generic;

using ClientServerCommon;
using static ClientServerCommon.QuestSystem;
using WeldaNix;
using WeldaNix.ClientClass;

public class UIDlgStealResult : UIModule
{
    public delegate void RefreshUIDelegate(FollowerWorkInfo follower);

    public UIButton borderBtn;
    public SpriteText messageText;
    public SpriteText messageBottom;
    public SpriteText waitingText1;
    public SpriteText waitingText2;
    public SpriteText waitingText3;
    public UIBox rewardBtn;
    public UIBox npcUI;
    public UIBox npcCryUI;
    public UIBox successUI;
    public UIBox faliedUI;

    /// <summary>
    /// Length of the waiting phase after the result arrives; the result screen appears when it
    /// ends.
    /// </summary>
    private const float SteaWaitingTime = 3.0f;
    /// <summary>
    /// Extra time after the waiting phase before OnClickClose allows the dialog to close.
    /// </summary>
    private const float ResultWeatingTime = 1.0f;

    private RefreshUIDelegate refreshUIDelegate;

    private SocialUnit master;
    private FollowerWorkInfo follower;

    /// <summary>
    /// Follower data from the reply, written into the game context when the result is shown and
    /// then cleared.
    /// </summary>
    private FollowerWorkInfo newFollower;

    /// <summary>
    /// Seconds since the result arrived. It keeps growing after the result is shown, which the
    /// close check relies on.
    /// </summary>
    private float waitingTime;
    private float animatinTime;
    private bool receiveResult;
    private bool resultProcessed;

    private StealFollowerWorkResponse.Result result;
    private int income;

    private List<UnityEngine.GameObject> objectList = new List<UnityEngine.GameObject>();

    #region Overrided Methods

    public override bool Initialize()
    {
        if (!base.Initialize())
        {
            return false;
        }
        // The three waiting texts form the frames that PlayPictureAnimation cycles through.
        objectList.Add(waitingText1.gameObject);
        objectList.Add(waitingText2.gameObject);
        objectList.Add(waitingText3.gameObject);
        return true;
    }

    #endregion

    /// <summary>
    /// Sends the steal request and raises the RobSlave quest event when the attempt starts,
    /// whatever the outcome. It then resets the timers and flags and shows only the first waiting
    /// text.
    /// </summary>
    public void ShowDialog(SocialUnit master, FollowerWorkInfo follower, RefreshUIDelegate del)
    {
        this.master = master;
        this.follower = follower;
        this.refreshUIDelegate = del;

        RequestMgr.Inst.Request(new StealFollowerWorkRequest(this.master, follower.MasterFollowerUnit.SocialUnit.GameAccountID));

        QuestEvent questEvent = new QuestEvent(PlayerCache.Inst.MyPlayer.AvatarData.AvatarID, QuestConfig._QuestFinishType.RobSlave);
        GameMain.Inst.GetSysModule<SysQuest>().ProcessGoalQuestEvent(questEvent);

        waitingTime = 0.0f;
        animatinTime = 0.0f;
        receiveResult = false;
        resultProcessed = false;
        income = 0;

        Show();

        npcUI.gameObject.SetActiveRecursively(false);
        messageText.gameObject.SetActiveRecursively(false);
        messageBottom.gameObject.SetActiveRecursively(false);
        waitingText1.gameObject.SetActiveRecursively(true);
        waitingText2.gameObject.SetActiveRecursively(false);
        waitingText3.gameObject.SetActiveRecursively(false);
        rewardBtn.gameObject.SetActiveRecursively(false);
    }

    /// <summary>
    /// Activates the one object whose slice of timeLast contains timeCurrnet. With timeLast 1.5 and
    /// three objects, 0.7 lies in the second 0.5-second slice, so only waitingText2 is active. On
    /// an exact boundary none are active, since both comparisons are strict. The returned time
    /// wraps to 0 once it reaches timeLast.
    /// </summary>
    private float PlayPictureAnimation(float timeLast, float timeCurrnet, List<UnityEngine.GameObject> gameObjectList)
    {
        for (int i = 1; i <= gameObjectList.Count; i++)
        {
            if (timeCurrnet < i * (timeLast / gameObjectList.Count) && timeCurrnet > (i - 1) * (timeLast / gameObjectList.Count))
            {
                gameObjectList[i - 1].SetActiveRecursively(true);
            }
            else
            {
                gameObjectList[i - 1].SetActiveRecursively(false);
            }
        }

        if (timeCurrnet >= timeLast)
            timeCurrnet = 0.0f;
        return timeCurrnet;
    }

    public override void UpdateUI()
    {
        base.UpdateUI();

        // Nothing advances until OnStealResult has set receiveResult, so the wait is counted from
        // the reply, not from the request.
        if (!receiveResult)
        {
            return;
        }

        waitingTime += UnityEngine.Time.deltaTime;

        if (waitingTime < SteaWaitingTime)
        {
            animatinTime += UnityEngine.Time.deltaTime;
            // Cycles the frames twice within the three-second wait.
            animatinTime = PlayPictureAnimation(SteaWaitingTime * 0.5f, animatinTime, objectList);
            return;
        }
        else
        {
            // resultProcessed makes the outcome block below run only once.
            if (resultProcessed)
            {
                return;
            }

            resultProcessed = true;
        }

        npcUI.gameObject.SetActiveRecursively(true);
        waitingText1.gameObject.SetActiveRecursively(false);
        waitingText2.gameObject.SetActiveRecursively(false);
        waitingText3.gameObject.SetActiveRecursively(false);
        messageText.gameObject.SetActiveRecursively(true);

        if (result == StealFollowerWorkResponse.Result.Success)
        {
            npcCryUI.gameObject.SetActiveRecursively(false);
            successUI.gameObject.SetActiveRecursively(true);
            faliedUI.gameObject.SetActiveRecursively(false);
            rewardBtn.gameObject.SetActiveRecursively(true);
            messageText.Text = string.Format(ConfigDatabase.stringsConfig.GetString("Code_UIDlgStealResult", "UIDlgStealResult_Text_Success"),
                                             PlayerCache.GetPlayerName(master));
            rewardBtn.Text = income.ToString();

            // On success the income is also granted as experience, a win is counted in stats, and
            // a StealFollowerWork quest event is raised.
            PlayerCache.Inst.LocalAvatarGainExp(income);

            GameMain.Inst.GetSysModule<SysFx>().PlaySound("YouWin", false, 1.0f);
            GameMain.Inst.GetSysModule<SysStats>().ChangeStatsValue(GameStatsType.TypeWinSteal, 1);

            QuestEvent questEvent = new QuestEvent(PlayerCache.Inst.MyPlayer.AvatarData.AvatarID, QuestConfig._QuestFinishType.StealFollowerWork);
            GameMain.Inst.GetSysModule<SysQuest>().ProcessGoalQuestEvent(questEvent);
        }
        else
        {
            npcCryUI.gameObject.SetActiveRecursively(true);
            successUI.gameObject.SetActiveRecursively(false);
            faliedUI.gameObject.SetActiveRecursively(true);

            // Each failure reason picks its own text; empty-pool and already-stolen also show the
            // bottom message.
            if (result == StealFollowerWorkResponse.Result.Failed)
            {
                messageText.Text = ConfigDatabase.stringsConfig.GetString("Code_UIDlgStealResult", "UIDlgStealResult_Text_Fail");
            }
            else if (result == StealFollowerWorkResponse.Result.NoGoldInPool)
            {
                messageText.Text = ConfigDatabase.stringsConfig.GetString("Code_UIDlgStealResult", "UIDlgStealResult_Text_Empty");
                messageBottom.gameObject.SetActiveRecursively(true);
            }
            else if (result == StealFollowerWorkResponse.Result.OtherStolen)
            {
                messageText.Text = ConfigDatabase.stringsConfig.GetString("Code_UIDlgStealResult", "UIDlgStealResult_Text_Slowly");
                messageBottom.gameObject.SetActiveRecursively(true);
            }
            
            GameMain.Inst.GetSysModule<SysFx>().PlaySound("YouLose", false, 1.0f);
        }
        // Runs for both success and failure: the reply's follower data is stored and released,
        // then the caller's refresh delegate receives the follower passed to ShowDialog.
        PlayerCache.Inst.GameContext.UpdateCatchPlayerFollower(master.GameAccountID, newFollower);
        newFollower = null;
        if (refreshUIDelegate != null)
        {
            refreshUIDelegate.Invoke(follower);
        }
    }

    #region Button Event Handler
    private void OnClickClose(UIButton btn)
    {
        // Ignored until the result has been shown and at least four seconds have passed since the
        // reply.
        if (resultProcessed == false || waitingTime < SteaWaitingTime + ResultWeatingTime)
            return;
        Hide();
    }
    #endregion

    /// <summary>
    /// Stores the reply for UpdateUI to show. This overwrites the master set in ShowDialog with the
    /// one from the reply.
    /// </summary>
    public void OnStealResult(StealFollowerWorkResponse.Result result, int income, SocialUnit master, FollowerWorkInfo newFollower)
    {
        receiveResult = true;
        this.result = result;
        this.income = income;
        this.master = master;
        this.newFollower = newFollower;
    }
}
