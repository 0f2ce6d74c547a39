/*
 * Battle report entry that stores the message and runs the base steps in dependency order. SetWin
 * runs first. SetTextUI runs before SetArenaTextUI, which overwrites the text for tournament
 * types, and before SetIconFace and SetRewardUI, which read followerAddState.
 */
using ClientServerCommon;
using WeldaNix;
using WeldaNix.ClientClass;
using UnityEngine;

/// <summary>
/// UIElemBattleMessageListItem 战斗消息列表条目
/// </summary>
public class UIElemBattleMessageListItem : UIElemBaseBattleMessageListItem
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
        SetArenaTextUI();
        SetIconFace();
        SetRewardUI();
        SetViewButton(scriptWithMethodToInvoke, clickMethodView);
        SetFightButton(scriptWithMethodToInvoke, clickMethodFight);
        SetRewardButton(scriptWithMethodToInvoke, clickMethodGetReward);
    }
}
