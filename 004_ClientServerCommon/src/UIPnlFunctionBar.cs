/*
 * Runs the bottom function bar. Each tab handler opens a screen through SysMainMenu or SysUIEnv,
 * and a number tip shows how many quests are newly active. Initialize wraps the numberTip object
 * once, and each successful Show refreshes the count. UpdateBarNumberTips can also be called again
 * while the bar is shown.
 */
using UnityEngine;
using WeldaNix;
using WeldaNix.ClientClass;
using ClientServerCommon;

/// <summary>
/// 底部功能条
/// </summary>
public class UIPnlFunctionBar : UIModule
{
    public GameObject                  numberTip;           // 数量提示框的父物体
    private UIElemNumberTip            questNumberTip;      // 任务提示

    public override bool Initialize()
	{
		if (!base.Initialize())
		{
			return false;
		}
        // The tip is created here, so Show and UpdateBarNumberTips need Initialize to have run
        // first.
        questNumberTip  = new UIElemNumberTip(numberTip);
		return true;
	}

    public override bool Show()
    {
        if (!base.Show())
        {
            return false;
        }
        UpdateBarNumberTips();
        return true;
    }

    public override void Hide()
    {
        base.Hide();
    }

    /// <summary>
    /// 更新当前提示数字
    /// </summary>
    public void UpdateBarNumberTips()
    {
        SysQuest sysQuest = GameMain.Inst.GetSysModule<SysQuest>();
        // The tip shows the sum of three SysQuest counts: new active goal quests, new active job
        // quests, and new active goal quests in the job list. For example, 2 + 1 + 0 shows 3.
        questNumberTip.SetNumber(sysQuest.GetNewActiveGoalQuestCount() + sysQuest.GetNewActiveJobQuestCount() + sysQuest.GetNewActiveGoalQuestCountInJobList());
    }

    void OnClickMessage (UIButton tab)
    {
        GameMain.Inst.GetSysModule<SysMainMenu>().ShowBattleMessage(typeof(UIPnlMessageBattle));
    }

    void OnClickInventory(UIButton tab)
    {
        GameMain.Inst.GetSysModule<SysMainMenu>().ShowInventory(UIPnlInventory._Page.Equipment);
    }

    void OnClickWeaponLab(UIButton tab)
    {
        GameMain.Inst.GetSysModule<SysMainMenu>().ShowWeapon(0);
    }

    void OnClickShop(UIButton tab)
    {
        GameMain.Inst.GetSysModule<SysMainMenu>().ShowShop();
    }

    void OnClickRank(UIButton tab)
    {
        GameMain.Inst.GetSysModule<SysMainMenu>().ShowRank();
    }

    void OnClickQuest(UIButton tab)
    {
        GameMain.Inst.GetSysModule<SysMainMenu>().ShowQuests(0);
    }

    void OnClickDungeon(UIButton tab)
    {
        // Players at or above the unlock level of the WeaponChangeQuality content setting get the
        // dungeon chooser dialog. Others go straight to the ShowDungeon call that
        // OnClickNormalDungeon makes.
        if (PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level >=
            ConfigDatabase.questConfig.GetCameContentSettingByType(QuestConfig.GameContentSetting._Type.WeaponChangeQuality).UnlockLevel)
        {
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgChooseDungeon>().Show();
        }
        else
        {
            GameMain.Inst.GetSysModule<SysMainMenu>().ShowDungeon(-1, false);
        }
    }

    /// <summary>
    /// Same call as the lower-level branch of OnClickDungeon.
    /// </summary>
    void OnClickNormalDungeon(UIButton tab)
    {
        GameMain.Inst.GetSysModule<SysMainMenu>().ShowDungeon(-1, false);
    }

    void OnClickHeroDungeon(UIButton tab)
    {
        // Differs from OnClickNormalDungeon only in passing true as the second argument.
        GameMain.Inst.GetSysModule<SysMainMenu>().ShowDungeon(-1, true);
    }

    void OnClickArena(UIButton tab)
    {
        GameMain.Inst.GetSysModule<SysMainMenu>().ShowArena(null);
    }
}
