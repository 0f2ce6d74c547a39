/*
 * Dungeon master reward dialog: describes the payout of the instance tied to the player's social
 * unit and lets the player claim the accumulated currency. ShowDialog fills the texts and the
 * reward icon, OnClickOKBtn sends GetDungeonMasterRewardRequest, and OnGetRewardResult zeroes the
 * shown amount and disables the button.
 */
using System;
using WeldaNix;
using ClientServerCommon;

public class UIDlgDungeonMasterReward : UIModule
{
    public SpriteText descText;
    public SpriteText nameText;
    public SpriteText levelText;
    public SpriteText rewardDescText;
    public SpriteText rewardText;
    public UIButton rewardIcon;
    public UIButton rewardButton;

    public void ShowDialog(int currencyType, int currencyCount)
	{
        Show();
        
        descText.Text = String.Format(ConfigDatabase.stringsConfig.GetString("UI", "UIDlgDungeonMasterReward_Desc"), GameDefines.Time2LocalizeStringWithoutSecond(ConfigDatabase.dungeonConfig.MasterPayDuration));

        DungeonConfig.InstanceSet.Instance instance = null;

        // A DungeonID of 0 skips the lookup, leaving instance null so the name, level and reward
        // lines are cleared.
        if (PlayerCache.Inst.MyPlayer.AvatarData.SocialUnit.DungeonID != 0)
        {
            instance = ConfigDatabase.dungeonConfig.InstanceSetProp.GetInstanceByInstanceID(PlayerCache.Inst.MyPlayer.AvatarData.SocialUnit.DungeonID);
        }

        if (instance != null)
        {
            DungeonConfig.ZoneNameSet.ZoneName zoneName = ConfigDatabase.dungeonConfig.ZoneNameSetProp.GetZoneNameByID(instance.ZoneID);

            nameText.Text = String.Format(ConfigDatabase.stringsConfig.GetString("UI", "UIDlgDungeonMasterReward_Name"), ConfigDatabase.stringsConfig.GetString("Dungeon", zoneName.Name));
            // Hero instances show OpenLevel; other instances show MasterLevelMax.
            levelText.Text = String.Format(ConfigDatabase.stringsConfig.GetString("UI", "UIDlgDungeonMasterReward_Level"), instance.IsHero ? instance.OpenLevel : instance.MasterLevelMax);
            rewardDescText.Text = String.Format(ConfigDatabase.stringsConfig.GetString("UI", "UIDlgDungeonMasterReward_RewardDesc"), instance.MasterPayCount, TypeNameContainer<_CurrencyType>.GetDisplayNameByType(instance.MasterPayCurrencyType), GameDefines.Time2LocalizeStringWithoutSecond(ConfigDatabase.dungeonConfig.MasterPayDuration));
            
        }
        else
        {
            nameText.Text = string.Empty;
            levelText.Text = string.Empty;
            rewardDescText.Text = string.Empty;
        }

        rewardText.Text = ConfigDatabase.stringsConfig.GetString("UI", "UIDlgDungeonMasterReward_Reward");

        UIMainMenuTemplate mainMenuTemplate = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIMainMenuTemplate>();

        // The reward icon uses the gold currency icon and shows currencyCount.
        mainMenuTemplate.CurrencyIconTemplate.SetUIIcon(rewardIcon, _CurrencyType.Gold);
        rewardIcon.Text = currencyCount.ToString();

        // Claiming is possible only with a nonzero amount to collect.
        rewardButton.controlIsEnabled = currencyCount != 0;
	}

    public void OnGetRewardResult(int currencyType, int money)
    {
        // After a result the shown amount becomes "0" and the button is disabled, whatever money
        // value is passed.
        rewardIcon.Text = "0";
        rewardButton.controlIsEnabled = false;
    }

    void OnClose(UIButton button)
    {
        Hide();
    }


    void OnClickOKBtn(UIButton btn)
    {
        // Only the request is sent here; the dialog changes when OnGetRewardResult runs.
        RequestMgr.Inst.Request(new GetDungeonMasterRewardRequest());
    }	
}
