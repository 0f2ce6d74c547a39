/*
 * Shows a tooltip for one avatar state: icon, name, description and its remaining duration or
 * uses, all looked up from the item description config by the state ID. The caller fills a
 * ShowData and passes it to ShowTip; tapping the screen button hides the tip.
 */
using UnityEngine;
using WeldaNix.ClientClass;
using ClientServerCommon;
using WeldaNix;

public class UITipBuff : UIModule
{
    /// <summary>
    /// relativeUITagName is set only by the two-argument SetData; ShowTip reads just avatarState.
    /// </summary>
    public class ShowData
    {
        public WeldaNix.ClientClass.AvatarState avatarState;
        public string relativeUITagName = string.Empty;

        public void SetData(WeldaNix.ClientClass.AvatarState avatarState, string relativeUITagName )
        {
            this.relativeUITagName = relativeUITagName;
            this.avatarState = avatarState;
        }
        public void SetData(WeldaNix.ClientClass.AvatarState avatarState)
        {
            this.avatarState = avatarState;
        }
    }

    #region Prefab Link
    public UIBox buffIcon;
    public SpriteText buffName;
    public SpriteText buffLastTimes;
    public SpriteText buffDesc;
    public UIButton screenButton;
    #endregion

    #region Function

    public void ShowTip(ShowData showData)
    {
        if (showData == null)
        {
            return;
        }

        // An open tip is hidden first so Show runs again for the new data; if Show fails, nothing
        // is filled in.
        if (IsShown)
        {
            Hide();
        }

        if (false == Show())
        {
            return;
        }

        int avatarStateID = showData.avatarState.StateID;

        // 查询状态的数据
        ItemDescConfig.Item itemDesc = ConfigDatabase.itemDescConfig.GetItemByID(avatarStateID);
        // A state ID with no description logs an error and returns before the icon or any text is
        // set.
        if (itemDesc == null)
        {
            Debug.LogError("itemDesc == null");
            return;
        }

        // 图标
        GameMain.Inst.GetSysModule<SysIconManger>().SetupControlIcon(buffIcon, itemDesc.IconTexture, itemDesc.IconPos);

        // 文字翻译
        buffDesc.Text = ConfigDatabase.stringsConfig.GetString("item", itemDesc.Desc);
        buffName.Text = UIUtility.GetTextColorTag(GameDefines.colorMaxSkillLevelText) + ConfigDatabase.stringsConfig.GetString("item", itemDesc.Name);

        // Buff 效果持续方式
        if ((int)AvatarState._StateType.OnceSkill == showData.avatarState.StateType)
        {
            // OnceSkill states show RemainingEffect as a time without seconds.
            buffLastTimes.Text = UIUtility.GetTextColorTag(GameDefines.colorMaxSkillLevelText) + string.Format(ConfigDatabase.stringsConfig.GetString("Code_UIDlgPlayerInfor", "UIDlgPlayerInfor_Buff_Use_time"), GameDefines.Time2StringWithoutSecond(showData.avatarState.RemainingEffect));

        }
        else if ((int)AvatarState._StateType.OnceProperty == showData.avatarState.StateType)
        {
            // OnceProperty states show RemainingEffect as a use count up to this threshold, and
            // larger values blank the line; other state types leave the line unchanged.
            if (showData.avatarState.RemainingEffect <= 1073741823)
            {
                buffLastTimes.Text = UIUtility.GetTextColorTag(GameDefines.colorMaxSkillLevelText) + string.Format(ConfigDatabase.stringsConfig.GetString("Code_UIDlgPlayerInfor", "UIDlgPlayerInfor_Buff_Use_times"), showData.avatarState.RemainingEffect);
            }
            else
            {
                buffLastTimes.Text = string.Empty;
            }
        }
    }

    #endregion

    #region Event
    public void OnClickScreenButton(UIButton button)
    {
        Hide();
    }
    #endregion

    public override void UpdateUI()
    {
        base.UpdateUI();

        if (!IsShown) return;
    }
}
