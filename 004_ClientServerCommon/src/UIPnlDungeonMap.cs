/*
 * Shows a dungeon map panel with a scrolling row of zone tabs and a fixed set of city slots. Each
 * slot shows one dungeon instance of the selected zone, with its level hint, castle button and
 * current master. Show rebuilds the tabs from config, filtered by the hero flag, then selects a
 * zone. Picking a tab or calling RefreshUI refills the slots through ShowDungeonMap, which calls
 * UICityitemInfo.SetData once per instance. SetIsHero and SetDefaultZoneID take effect only if
 * called before Show, and that Show uses up the default zone. Button clicks reach the panel by
 * method name through each button's scriptWithMethodToInvoke.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using WeldaNix;
using ClientServerCommon;
using WeldaNix.ClientClass;

/// <summary>
/// 地图选择界面：A/B/C
/// </summary>
public class UIPnlDungeonMap : UIModule
{
    [Serializable]
    public class UICityitemInfo // 城市Item信息
    {
        private DungeonConfig.InstanceSet.Instance      cityInst;                       // 城市配置信息
        public GameObject                               avatarIconObj;                       // 会长头像UI
        public UIButton                                 masterIconButton;               // 会长头像按钮
        public UIButton                                 castleIconButtion;              // 城堡按钮
        public UIButton                                 cityStateButton;                // 城市征服标记
        private UIElemAvatarIcon                        avatarIcon;                     // 封装头像
        public SpriteText                               txtAdvice;                      // 提示消息Ctrl
        public SpriteText                               txtCityName;                    // 城市名称Ctrl
        public SpriteText                               txtMasterName;                  // 会长名称
        public UIButton                                 masterKingIcon;                 // 王者标志
        public GameObject                               objIconEffectObj;                    // 更换会长状态特效动画
        public SpriteText                               openLevelText;                  // 英雄副本的开启文字

        private SocialUnit                              cityMasterSocialUnit;           // 会长信息
        private int                                     cityID;                         // 城市ID

        public SocialUnit CityMasterSocialUnit
        {
            get { return cityMasterSocialUnit; }
        }

        public int CityID
        {
            get { return cityID; }
        }

        /// <summary>
        /// OnClickCastleMethod and OnClickMasterMethod are method names looked up on script when a
        /// button is clicked, so they must match handler names on that script exactly. The avatar
        /// component is fetched from avatarIconObj on each call, before SetMasterData uses it.
        /// </summary>
        public void SetData(int cityID, MonoBehaviour script, string OnClickCastleMethod, string OnClickMasterMethod)
        {
            this.cityID = cityID;

            //获取城市信息
            cityMasterSocialUnit = PlayerCache.Inst.GetDungeonMasterByDungeonID(cityID);
            cityInst = ConfigDatabase.dungeonConfig.InstanceSetProp.GetInstanceByInstanceID(cityID);

            //城市会长按钮赋值
            masterIconButton.scriptWithMethodToInvoke = script;
            masterIconButton.methodToInvoke = OnClickMasterMethod;
            //城堡按钮赋值
            castleIconButtion.scriptWithMethodToInvoke = script;
            castleIconButtion.methodToInvoke = OnClickCastleMethod;

            avatarIcon = avatarIconObj.GetComponent<UIElemAvatarIcon>();

            // Hero instances show the opening level, in three cases. An OpenLevel above the
            // highest level in level config gets the unopened text and no label. One above the
            // player's level gets "Lv N" plus the open-level label. Otherwise only "Lv N" is
            // shown. For example, OpenLevel 30 with player level 25 and max level 80 gives "Lv 30"
            // with the label.
            if (cityInst.IsHero)
            {
                if (cityInst.OpenLevel > ConfigDatabase.levelConfig.GetMaxLevel())
                {
                    txtAdvice.Text = ConfigDatabase.stringsConfig.GetString("PVE", "PVE_Lock_Unopened");
                    openLevelText.Text = string.Empty;
                }
                else if (cityInst.OpenLevel > PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level)
                {
                    txtAdvice.Text = string.Format("Lv {0}", cityInst.OpenLevel);
                    openLevelText.Text = ConfigDatabase.stringsConfig.GetString("PVE", "PVE_Lock_OpenLevel");
                }
                else
                {
                    txtAdvice.Text = string.Format("Lv {0}", cityInst.OpenLevel);
                    openLevelText.Text = string.Empty;
                }
            }
            else
            {
                // Normal instances show MasterLevelMax instead, and the open-level label stays
                // empty.
                openLevelText.Text = string.Empty;
                txtAdvice.Text = string.Format("Lv {0}", cityInst.MasterLevelMax);
            }

            txtCityName.Text = ConfigDatabase.stringsConfig.GetString("Dungeon", ConfigDatabase.dungeonConfig.DungeonNameSetProp.GetDungeonNameByID(CityID).Name);

            Dungeon dungeon = PlayerCache.Inst.GetDungeonByID(cityID);

            cityStateButton.controlIsEnabled = dungeon.IsFinish;

            // A locked dungeon gets a disabled castle button and a stopped castle animation, so a
            // slot that flashed for an earlier zone stops flashing.
            if (PlayerCache.Inst.IsDungeonLocked(cityID))
            {
                castleIconButtion.controlIsEnabled = false;

                StopCastleEffect(castleIconButtion.transform.parent.gameObject);
            }
            else
            {
                castleIconButtion.controlIsEnabled = true;
                castleIconButtion.Data = cityID;

                //玩家驻扎在城堡内
                if (dungeon != null && dungeon.CurrLevelIndex > -1 && dungeon.CurrLevelIndex < 10)
                {
                    PlayerCatleEffect(this.castleIconButtion.transform.parent.gameObject);
                }
                else
                {
                    StopCastleEffect(this.castleIconButtion.transform.parent.gameObject);
                }
            }

            castleIconButtion.Data = cityID;

            SetMasterData(cityMasterSocialUnit);
        }

        //开启城堡闪光动画
        private void PlayerCatleEffect(GameObject obj)
        {
            obj.animation.Play();
        }
        //关闭城堡闪光动画
        private void StopCastleEffect(GameObject obj)
        {
            obj.animation.Stop();
        }


        //设置城市会长信息
        private void SetMasterData(SocialUnit cityMasterSocialUnit)
        {
            // With no master the icon is cleared rather than left showing the previous city's
            // master.
            if (cityMasterSocialUnit != null)
            {
                avatarIcon.SetData(cityMasterSocialUnit);
            }
            else
            {
                avatarIcon.ClearData();
            }


            // The new-master effect plays only when the local player is this city's master and
            // PlayerCache.IsNewMaster is set. The flag is reset right after, so the effect plays
            // once and later refreshes hide it.
            if (cityMasterSocialUnit != null && PlayerCache.Inst.MyPlayer.AvatarData.SocialUnit.GameAccountID == cityMasterSocialUnit.GameAccountID)
            {
                if (PlayerCache.Inst.IsNewMaster)
                {
                    this.objIconEffectObj.SetActiveRecursively(true);
                    GameObject disk = ObjectUtility.GetChild(this.objIconEffectObj, "Model_CircleLight");
                    disk.animation.Play();
                    PlayerCache.Inst.IsNewMaster = false;
                }
                else
                {
                    this.objIconEffectObj.SetActiveRecursively(false);
                }
            }
            else
            {
                this.objIconEffectObj.SetActiveRecursively(false);
            }

            this.txtMasterName.Text = cityMasterSocialUnit != null ? PlayerCache.GetPlayerName(cityMasterSocialUnit) :
                ConfigDatabase.stringsConfig.GetString("Dungeon", "UIPnlDungeonMap_Text_NoMaster");
            Dungeon dungeon = PlayerCache.Inst.GetDungeonByID(cityID);
            // The master's SocialUnit, or null, rides on the button for OnClickCityMaster, which
            // does nothing on null.
            this.masterIconButton.Data = cityMasterSocialUnit;

            // The king mark shows only when the city has a master.
            this.masterKingIcon.Hide(cityMasterSocialUnit == null);
        }

        /// <summary>
        /// 更新城市会长成就相关信息
        /// </summary>
        /// <param name="data"></param>
        public void UpdateAvatarIcon(object data)
        {
            AvatarData avatarData = PlayerCache.Inst.MyPlayer.AvatarData;
            avatarIcon.SetData(avatarData.SocialUnit, false);
        }
    }

    public  UIButton                                        backButton;                     // UIPnlDungeonMap界面，返回上层界面按钮
    /// <summary>
    /// Hidden in hero mode and shown otherwise by processHeroDungeonMap.
    /// </summary>
    public UIButton[]                                       castlelines;                     // 分界线图片
    /// <summary>
    /// Fixed city slots that ShowDungeonMap fills by index from slot 0. The selected zone's
    /// instance count must not exceed the length of this list.
    /// </summary>
    public  List<UICityitemInfo>                            cityList;                       // 城市列表项
    public  UIScrollList                                    scrollList;                     // need to be initialized in editor
    /// <summary>
    /// Supplies the zone tab objects, each of which must carry a UIListButton component.
    /// </summary>
    public  GameObjectPool                                  mapListItemPool;

    /// <summary>
    /// Zone IDs from config in display order. Tabs are built in this order, and the first entry is
    /// the fallback selection.
    /// </summary>
    private List<int>                                       zoneIDList = new List<int>();                            // 按ZoneID输出的，展现也按
    /// <summary>
    /// -1 means no preference. Any other value is used by the next Show if a tab exists for it, and
    /// is then reset to -1.
    /// </summary>
    private int                                             defaultZoneID = -1;                 // 默认显示初始ZoneID
    /// <summary>
    /// Maps each zone ID to its tab. Rebuilt on each Show and emptied by ClearData.
    /// </summary>
    private Dictionary<int, UIListButton>                   tabButtons = new Dictionary<int, UIListButton>();
    public  UIButton                                        masterRewardButton;             // 会长奖励按钮

    /// <summary>
    /// Must be set before Show, which uses it to filter zones and instances and to hide the castle
    /// lines.
    /// </summary>
    private bool                                            isHero = false;                 // 是否是英雄副本

    public override bool Initialize()
    {
        if (!base.Initialize())
        {
            return false;
        }

        return true;
    }

    public override bool Show()
    {
        if (!base.Show())
        {
            return false;
        }

        // Clearing first drops the tabs from the previous Show, so repeated Show calls neither
        // stack tabs nor collide on keys in tabButtons.
        ClearData();

        zoneIDList = ConfigDatabase.dungeonConfig.InstanceSetProp.GetAllZoneIDList(isHero);

        for (int i = 0; i < zoneIDList.Count; ++i)
		{
            GameObject item = mapListItemPool.AllocateItem();
            UIListButton listButton = item.GetComponent<UIListButton>();

            ItemDescConfig.Item itemDesc = ConfigDatabase.itemDescConfig.GetItemByID(zoneIDList[i]);
            if (itemDesc != null)
            {
                GameMain.Inst.GetSysModule<SysIconManger>().SetupControlIcon(listButton, itemDesc.IconTexture, itemDesc.IconPos);
            }
            listButton.Text = ConfigDatabase.stringsConfig.GetString("Dungeon", ConfigDatabase.dungeonConfig.ZoneNameSetProp.GetZoneNameByID(zoneIDList[i]).Name);
            // Zone IDs must be distinct, since Dictionary.Add throws on a repeated key.
            tabButtons.Add(zoneIDList[i], listButton);
            scrollList.AddItem(item);
		}

        // Each tab routes its clicks to OnClickMap with its zone ID in Data. Start is called by
        // hand once the wiring is set.
        foreach (var item in tabButtons)
        {
            item.Value.methodToInvoke      = "OnClickMap";
            item.Value.scriptWithMethodToInvoke = this;
            item.Value.Data = item.Key;
            item.Value.Start();
            item.Value.gameObject.SetActiveRecursively(true);
        }

        processHeroDungeonMap();

        // The default zone is used only when a tab exists for it; otherwise the first zone is
        // shown. Resetting to -1 afterwards limits SetDefaultZoneID to a single Show.
        if (defaultZoneID != -1 && tabButtons.ContainsKey(defaultZoneID))
        {
            ShowDungeonMap(defaultZoneID);
        }
        else
        {
            ShowDungeonMap(zoneIDList[0]);
        }
        defaultZoneID = -1;
        return true;
    }

    /// <summary>
    /// Hides every castle line button in hero mode and shows them in normal mode.
    /// </summary>
    private void processHeroDungeonMap()
    {
        foreach (UIButton castle in castlelines)
        {
            castle.Hide(isHero);
        }
    }

    public override void Dispose()
    {
        ClearData();
        base.Dispose();
    }

    /// <summary>
    /// Also called by Dispose. ClearList(false) empties the scroll list, and the tab entries are
    /// dropped from the dictionary.
    /// </summary>
    void ClearData()
    {
        tabButtons.Clear();
        scrollList.ClearList(false);
    }

    /// <summary>
    /// Show指定区域的地图
    /// </summary>
    /// <param name="zoneID"></param>
    /// <returns></returns>
    bool ShowDungeonMap(int zoneID)
    {
        //Show当前所选地图，Hide其他地图
        foreach (var item in tabButtons)
        {
            // The selected zone's tab is disabled and every other tab is enabled.
            if (zoneID == item.Key)
            {
                item.Value.controlIsEnabled = false;
            }
            else
            {
                item.Value.controlIsEnabled = true;
            }

            // Only the tab just disabled, which is the selected zone, triggers the refill. If
            // zoneID has no tab, the slots keep their old contents.
            if (!item.Value.controlIsEnabled)
            {
                List<DungeonConfig.InstanceSet.Instance> allInstanceByZoneID = ConfigDatabase.dungeonConfig.InstanceSetProp.GetAllInstanceByZoneID(zoneID, isHero);
                for (int i = 0; i < allInstanceByZoneID.Count; ++i)
                {
                    // Instances go into cityList from slot 0 in the order config returns them.
                    // Clicks are routed back to this panel's OnClickCityItem and
                    // OnClickCityMaster.
                    cityList[i].SetData(allInstanceByZoneID[i].InstanceID, this, "OnClickCityItem", "OnClickCityMaster");
                }
            }
        }
        return true;
    }

    /// <summary>
    /// 跟新界面显示
    /// </summary>
    public void RefreshUI(int zoneID)
    {
        // Reruns ShowDungeonMap for zoneID without rebuilding the tabs.
        ShowDungeonMap(zoneID);
    }

    public override void Hide()
    {
        base.Hide();
    }
    //-----------------------------------------------------------------
    // Event Handlers
    //-----------------------------------------------------------------
    void OnClickMap(UIButton btn)
    {
        // Data was set to the zone ID when Show wired this tab.
        int zoneID = (int)btn.Data;
        ShowDungeonMap(zoneID);
    }

    //点击城堡，进入副本
    void OnClickCityItem(UIButton btn)
    {
        Dungeon dungeon = PlayerCache.Inst.GetDungeonByID((int)btn.Data);

        // On the pass-map path this panel is hidden first. On the dialog path it stays visible
        // underneath.
        if (dungeon.CurrLevelIndex > -1 && dungeon.CurrLevelIndex < 10)
        {                   // 代表已经开启过了
            Hide();
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlPassMap>().ShowPassMap((int)btn.Data);
        }
        else// 代表第一次开启挑战
        {

            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgDungeon>().ShowEnterDungeonDlg((int)btn.Data);
        }
    }
    //会长信息，在点击时，查看会长信息
    void OnClickCityMaster(UIButton btn)
    {
        SocialUnit masterSocialUnit = btn.Data as SocialUnit;
        if (masterSocialUnit != null)
        {
            // Clicking the local player's own master slot opens their profile directly. For
            // another master, the dungeon ID is stored in PlayerCache.MasterDungeonIDCombatWith
            // before that player's data is requested.
            if (masterSocialUnit.GameAccountID == PlayerCache.Inst.MyPlayer.AccountID)
            {
                GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgPlayerProfile>().ShowDialog(PlayerCache.Inst.MyPlayer, UIDlgPlayerProfile.Mode.PlayerInfo);
            }
            else
            {
                PlayerCache.Inst.MasterDungeonIDCombatWith = masterSocialUnit.DungeonID;
                RequestMgr.Inst.Request(new QueryPlayerDataRequest(masterSocialUnit.GameAccountID, 10, UIDlgPlayerProfile.Mode.DungeonMasterInfo));
            }
            
        }
    }

    //领取会长奖励
    void OnClickGetDungeonMasterReward(UIButton btn)
    {
        // Only sends the request; nothing on the panel changes here.
        RequestMgr.Inst.Request(new QueryDungeonMasterRewardRequest());
    }

    //点击返回
    void OnClickBack(UIButton btn)
    {
        // Hides this panel before returning to the main menu.
        Hide();
        GameMain.Inst.GetSysModule<SysMainMenu>().ShowMainMenu();
    }

    /// <summary>
    /// 设置UIDungeonMap的默认ZoneID
    /// </summary>
    public void SetDefaultZoneID(int zoneID)
    {
        // Takes effect on the next Show only.
        defaultZoneID = zoneID;
    }

    public void SetIsHero(bool isHero)
    {
        // Call before Show, since Show reads this flag for zone filtering and castle lines.
        this.isHero = isHero;
    }
}
