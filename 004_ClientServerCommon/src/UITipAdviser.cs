/*
 * Shows the module, then sets its message from the Quest string table using the given key.
 */
using UnityEngine;
using ClientServerCommon;

public class UITipAdviser : UIModule
{
    public SpriteText messageText;

    public UIButton backButton;

    #region Function
    public void ShowTip(string message)
    {
        Show();

        messageText.Text = ConfigDatabase.stringsConfig.GetString("Quest", message);
    }
    #endregion
    #region Event
    void OnClose(UIButton btn)
    {
    }
    #endregion
}
