/*
 * Decides whether and how to open the task-complete dialog for a queued quest or special-event
 * payload. Execute returns false without acting while the dialog is already shown. Daily goal
 * quests return true without opening anything. Otherwise it shows quest data or special-event
 * data, logs an error if the payload is neither, and records the dialog as this event's UIModule
 * only when something was shown.
 */
using UnityEngine;
using static ClientServerCommon.QuestSystem;

// 任务完成提示
public class ShowTaskCompleteUIEvent : SysUIEnv.UIModleShowEvent
{
    public ShowTaskCompleteUIEvent(object data)
        : base(data)
    {
    }

    public override bool Execute()
    {
        SysUIEnv UIEnv = GameMain.Inst.GetSysModule<SysUIEnv>();
        UIDlgTaskComplete taskCompleteDialog = UIEnv.GetUIModule<UIDlgTaskComplete>();
        if (taskCompleteDialog.IsShown)
        {
            return false;
        }

        QuestData questData = data as QuestData;
        UIDlgTaskComplete.SpecilEventData specilEventData = data as UIDlgTaskComplete.SpecilEventData;

        // A daily goal quest counts as handled (returns true) without the dialog opening and
        // without UIModule being set.
        if (questData is GoalQuestData)
        {
            GoalQuestData goalData = questData as GoalQuestData;
            if (goalData.QuestConfig.IsDailyTask)
            {
                return true;
            }
        }
        if (questData != null)
        {
            taskCompleteDialog.ShowDialog(questData);
        }
        else if (specilEventData != null)
        {
            taskCompleteDialog.ShowSpecialEventDialog(specilEventData);
        }
        else
        {
            Debug.LogError("has no valid data to show UI");
            return true;
        }

        this.UIModule = taskCompleteDialog;

        return true;
    }
}
