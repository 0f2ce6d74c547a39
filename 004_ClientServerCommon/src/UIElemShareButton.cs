/*
 * On every enable, turns the button on and, once the strings and game constants configs are
 * loaded, sets its text from a format string filled with the share gold reward and a colour tag.
 */
using UnityEngine;
using WeldaNix;
using ClientServerCommon;

public class UIElemShareButton : MonoBehaviour 
{
    public UIButton button;

    private void OnEnable() 
    {
        button.controlIsEnabled = true;

        if (ConfigDatabase.stringsConfig != null && ConfigDatabase.gameConstantsConfig != null) 
        {
            button.Text = string.Format(
                ConfigDatabase.stringsConfig.GetString("Code_UIDlgLvUp", "UIDlgLvUp_ShareBtn_reward"),
                ConfigDatabase.gameConstantsConfig.ShareMessageGoldCount,
                UIUtility.GetTextColorTag(1.0f, 0.9019608f, 0.0f, 1.0f));
        }
    }
}
