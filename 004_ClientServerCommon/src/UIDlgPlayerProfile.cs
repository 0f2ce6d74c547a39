/*
 * Shows a player profile dialog with two tabs, an attribute page and a skill page, each drawn by
 * its own separate UI module. ShowDialog stores the profile data and display mode, then opens the
 * attribute tab. The enabled state of each tab button doubles as a "not currently shown" flag:
 * ShowPage draws a page only if its button is enabled, then disables that button and enables the
 * other one. Because of this, tapping the tab that is already open does nothing. Hide closes
 * whichever sub-pages are loaded before hiding the dialog itself.
 */
using System.Collections.Generic;
using WeldaNix.ClientClass;
using ClientServerCommon;

/// <summary>
/// 玩家信息查看界面
/// </summary>
public class UIDlgPlayerProfile : UIModule
{

    /// <summary>
    /// 页类型，每个子模块对应一个类型
    /// </summary>
    public enum _PageType
    {
        PlayerInformation,           //玩家信息-属性
        PlayerSkillInformation,      //玩家信息-技能
    }

    public UnityEngine.GameObject pageRoot;

    /// <summary>
    /// 属性按钮
    /// </summary>
    public UIButton inforPageButton;
    /// <summary>
    /// 技能按钮
    /// </summary>
    public UIButton skillPageButton;

    /// <summary>
    /// 标题边框
    /// </summary>
    public UIBox titleBorder;

    /// <summary>
    /// 页面显示模式
    /// </summary>
    public enum Mode
    {
        /// <summary>
        /// 对战玩家对象
        /// </summary>
        PlayerInfo,
        /// <summary>
        /// 挑战从属
        /// </summary>
        SlaveInfo,
        /// <summary>
        /// 挑战地下城领主
        /// </summary>
        DungeonMasterInfo,
        /// <summary>
        /// 联盟内两个玩家查看对方信息
        /// </summary>
        UnionPlayerInfo
    }

    /// <summary>
    /// Set by ShowDialog and read by ShowPage; it stays null until the first successful ShowDialog.
    /// </summary>
    PlayerData playerData = null;
    /// <summary>
    /// 页面显示模式
    /// </summary>
    Mode showMode;

     /// <summary>
    /// 显示个人数据详情界面
    /// </summary>
    /// <param name="playerData">个人数据</param>
    public void ShowDialog(PlayerData playerData, Mode mode)
    {
        if (!Show())
        {
            // If Show fails, the stored data and mode keep their previous values and no page is
            // drawn.
            return;
        }
        this.playerData = playerData;
        showMode = mode;

        skillPageButton.controlIsEnabled = false;
        // The info button must be enabled here so that ShowPage below passes its enabled check and
        // draws the attribute page.
        inforPageButton.controlIsEnabled = true;

        ShowPage(_PageType.PlayerInformation);
    }

    /// <summary>
    /// 隐藏对话框
    /// </summary>
    public override void Hide()
    {
        // Hides only the sub-modules that are already loaded, so closing the dialog never forces a
        // page module to load.
        foreach (KeyValuePair<_PageType, UIModule> pageModule in GetSubModule())
        {
            pageModule.Value.Hide();
        }
        base.Hide();
    }

    /// <summary>
    /// 显示基本信息页面
    /// </summary>
    private void OnClickInfoPage(UIButton btn)
    {
        ShowPage(_PageType.PlayerInformation);
    }

    /// <summary>
    /// 显示技能信息页面
    /// </summary>
    private void OnClickSkillPage(UIButton btn)
    {
        ShowPage(_PageType.PlayerSkillInformation);
    }

    /// <summary>
    /// 关闭界面回调函数
    /// </summary>
    private void OnClose(UIButton btn)
    {
        Hide();
    }

    /// <summary>
    /// 获取所以子模块
    /// </summary>
    Dictionary<_PageType, UIModule> GetSubModule()
    {
        SysUIEnv uiSys = GameMain.Inst.GetSysModule<SysUIEnv>();
        // Built fresh on each call from the UI system's current load state, so the result reflects
        // modules loaded after this dialog opened.
        Dictionary<_PageType, UIModule> subModule = new Dictionary<_PageType, UIModule>();
        if (uiSys.IsUIModuleLoaded(typeof(UIDlgPlayerProfile_Info)))
        {
            subModule[_PageType.PlayerInformation] = uiSys.GetUIModule<UIDlgPlayerProfile_Info>();
        }
        if (uiSys.IsUIModuleLoaded(typeof(UIDlgPlayerProfile_Skill)))
        {
            subModule[_PageType.PlayerSkillInformation] = uiSys.GetUIModule<UIDlgPlayerProfile_Skill>();
        }
        return subModule;
    }

    /// <summary>
    /// 使指定页可视，其他页隐藏
    /// </summary>
    void ShowPage(_PageType pageType)
    {
        //只显示指定的tables，关闭其他的tabls
        foreach (KeyValuePair<_PageType, UIModule> pageModule in GetSubModule())
        {
            // Only the other pages are hidden; the requested page is left as it is and redrawn
            // below only if its button is still enabled.
            if (pageType != pageModule.Key)
            {
                pageModule.Value.Hide();
            }
        }

        //Judging after selecting different options according to the results of different dialog
        SysUIEnv uiSys = GameMain.Inst.GetSysModule<SysUIEnv>();
        switch (pageType)
        {
            case _PageType.PlayerInformation:
                if (inforPageButton.controlIsEnabled)
                {
                    uiSys.GetUIModule<UIDlgPlayerProfile_Info>().ShowDialog(playerData, showMode);
                    inforPageButton.controlIsEnabled = false;
                    skillPageButton.controlIsEnabled = true;
                    
                    bool isFriend;
                    // Viewing one's own profile always uses the personal title, whatever the mode.
                    if (playerData.AvatarData.SocialUnit.GameAccountID == PlayerCache.Inst.MyPlayer.AvatarData.SocialUnit.GameAccountID)
                    {
                        titleBorder.Text = ConfigDatabase.stringsConfig.GetString("Code_UIDlgPlayerInfor", "UIDlgPlayerInfor_Text_PersonalDialog");
                    }
                    else 
                    {
                        // UnionPlayerInfo has no case here, so in that mode the title keeps
                        // whatever text it last had.
                        switch (showMode)
                        {
                            case Mode.PlayerInfo:
                                // Friendship is looked up by game account ID, and the friends
                                // title is used only on a match; any other player in PlayerInfo
                                // mode gets the normal title.
                                isFriend = PlayerCache.Inst.SearchFriend(playerData.AvatarData.SocialUnit.GameAccountID) != -1 ? true : false;
                                if (isFriend)
                                {
                                    titleBorder.Text = ConfigDatabase.stringsConfig.GetString("Code_UIDlgPlayerInfor", "UIDlgPlayerInfor_Text_FriendsDialog");
                                }
                                else
                                {
                                    titleBorder.Text = ConfigDatabase.stringsConfig.GetString("Code_UIDlgPlayerInfor", "UIDlgPlayerInfor_Text_NormalDialog");
                                }
                                break;
                            case Mode.SlaveInfo:
                                titleBorder.Text = ConfigDatabase.stringsConfig.GetString("Code_UIDlgPlayerInfor", "UIDlgPlayerInfor_Text_SlaveDialog");
                                break;
                            case Mode.DungeonMasterInfo:
                                titleBorder.Text = ConfigDatabase.stringsConfig.GetString("Code_UIDlgPlayerInfor", "UIDlgPlayerInfor_Text_SantoDialog");
                                break;
                        }
                    }
                }
                break;
            case _PageType.PlayerSkillInformation:
                // The skill page receives only the player data; the display mode is not passed to
                // it.
                if (skillPageButton.controlIsEnabled)
                {
                    uiSys.GetUIModule<UIDlgPlayerProfile_Skill>().ShowSkillDlg(playerData);
                    skillPageButton.controlIsEnabled = false;
                    inforPageButton.controlIsEnabled = true;
                }
                break;
        }
    }
}
