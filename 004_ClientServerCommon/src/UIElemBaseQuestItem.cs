/*
 * Abstract contract for quest list entries: fill from quest data with a click target, return that
 * data, and react to doing the quest.
 */
using ClientServerCommon;
using WeldaNix;
using UnityEngine;

/// <summary>
/// 任务条目
/// </summary>
public abstract class UIElemBaseQuestItem : MonoBehaviour
{
    public abstract void OnDoQuest();
    public abstract void SetData(
        QuestSystem.QuestData _questData,
        MonoBehaviour scriptWithMethodToInvoke, string clickMethod);
    public abstract QuestSystem.QuestData GetQuestData();
}
