/*
 * Keeps one integer value per stats type in a dictionary, filled from a list of AvatarStatistics
 * and changed by set or by delta. Only ChangeStatsValue tells the quest system, sending a
 * StatsValueChanged event with the new total through SysQuest. SetStatsValue and
 * InitializeStatsData overwrite values without an event. Types never stored read as 0.
 */
using System.Collections.Generic;

using WeldaNix;
using WeldaNix.ClientClass;
using ClientServerCommon;


public class SysStats : SysModule
{
    private Dictionary<int, int> statsDict = new Dictionary<int, int>();

    public SysStats()
    {

    }

    public override bool Initialize()
    {
        return true;
    }

    public override void Dispose()
    {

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

    /// <summary>
    /// A null list is ignored, and a repeated ID keeps the last value.
    /// </summary>
    public void InitializeStatsData(List<AvatarStatistics> avatarStatisticsList)
    {
        if (avatarStatisticsList != null)
        {
            foreach (AvatarStatistics stats in avatarStatisticsList)
            {
                SetStatsValue(stats.ID, stats.Value);
            }
        }
    }

    /// <summary>
    /// Adds a delta to the stored value, starting from 0. Example: for an absent type 7, +3 gives
    /// 3, then +2 gives 5, and the event carries 5.
    /// </summary>
    public void ChangeStatsValue(int statsType, int value)
    {
        if (!statsDict.ContainsKey(statsType))
        {
            statsDict.Add(statsType, 0);
        }

        statsDict[statsType] += value;

        // The event is tagged with the avatar ID of the player from PlayerCache.
        QuestSystem.QuestEvent statsEvent = new QuestSystem.QuestEvent(PlayerCache.Inst.MyPlayer.AvatarData.AvatarID, QuestConfig._QuestFinishType.StatsValueChanged);
        statsEvent.AddParam(QuestConfig._ConditionType.StatsData, statsType, statsDict[statsType]);
        GameMain.Inst.GetSysModule<SysQuest>().ProcessGoalQuestEvent(statsEvent);
    }

    public int GetStatsValue(int statsType)
    {
        if (!statsDict.ContainsKey(statsType))
        {
            return 0;
        }

        return statsDict[statsType];
    }

    public void SetStatsValue(int statsType, int value)
    {
        if (!statsDict.ContainsKey(statsType))
        {
            statsDict.Add(statsType, 0);
        }

        statsDict[statsType] = value;
    }
}
