/*
 * Battle report entry with a note: same step order as the plain entry, but it skips the tournament
 * text and the reward button and adds SetNoteUI to show the message content when present.
 */
using ClientServerCommon;
using WeldaNix;
using WeldaNix.ClientClass;
using UnityEngine;

/// <summary>
/// UIElemBattleMessageWithNoteListItem 封赐消息列表条目
/// </summary>
public class UIElemBattleMessageWithNoteListItem : UIElemBaseBattleMessageListItem
{
    public override void SetData(
        CombatMessage _message,
        MonoBehaviour scriptWithMethodToInvoke, string clickMethodView,
        string clickMethodFight, string clickMethodGetReward)
    {
        message = _message;

        SetWin();
        SetTimeUI();
        SetBorder();
        SetLine();
        SetTextUI();
        SetIconFace();
        SetRewardUI();
        SetNoteUI();
        SetViewButton(scriptWithMethodToInvoke, clickMethodView);
        SetFightButton(scriptWithMethodToInvoke, clickMethodFight);
    }
}
