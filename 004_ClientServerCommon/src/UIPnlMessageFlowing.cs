using System;
using System.Collections.Generic;
using ClientServerCommon;
using WeldaNix.ClientClass;

/// <summary>
/// The message strip shown with the main menu corner panels: the player's latest system messages
/// (at most GameConstantConfig's SystemMessageCount), one after another.
/// </summary>
public class UIPnlMessageFlowing : UIModule
{
    /// <summary>
    /// Seconds each message stays in the strip before the next one.
    /// </summary>
    private const float MessageShowTime = 5f;

    public SpriteText txMessage;                     //当前显示的系统消息

    private int messageIndex;
    private float timeMessageShow;

    public override bool Show()
    {
        if (!base.Show())
            return false;

        messageIndex = 0;
        timeMessageShow = 0;
        return true;
    }

    /// <summary>
    /// 轮询：the next message replaces the shown one when its time is over, from the first again
    /// after the last
    /// </summary>
    public override void UpdateUI()
    {
        base.UpdateUI();
        if (!IsShown)
            return;

        List<SystemMessage> messages = PlayerCache.Inst.SystemMessageList;
        int count = Math.Min(messages.Count, ConfigDatabase.gameConstantsConfig.SystemMessageCount);
        if (count == 0)
        {
            txMessage.Text = string.Empty;
            return;
        }

        timeMessageShow -= UnityEngine.Time.deltaTime;
        if (timeMessageShow > 0)
            return;

        if (messageIndex >= count)
            messageIndex = 0;
        txMessage.Text = messages[messages.Count - count + messageIndex].Content;
        messageIndex++;
        timeMessageShow = MessageShowTime;
    }
}
