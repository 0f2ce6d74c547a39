/*
 * Lets the player buy in-game currency through the app's IAP listener and shows VIP progress.
 * ShowDialog stores a close callback, fills the QQPoint exchange rates and bonus tiers, and adds
 * one list page per VIP level above zero. RefreshBaseData then moves the list to the player's
 * level and draws progress toward the next level. It runs again after DoExchange and whenever
 * OnExchangeResult is called. Hide fires the close callback once and empties the list so the next
 * ShowDialog can refill it.
 */
using ClientServerCommon;
using WeldaNix;
using UnityEngine;

public class UIDlgExchange : UIModule
{
    /// <summary>
    /// One bonus tier row, whose threshold, bonus and description controls are always hidden or
    /// shown together.
    /// </summary>
    [System.Serializable]
    public class BonusControl
    {
        public UIButton threshold;
        public SpriteText bonus;
        public SpriteText description;
    
        public void Hide(bool tf)
        {
            threshold.Hide(tf);
            bonus.Hide(tf);
            description.Hide(tf);
        }
    }

    [System.Serializable]
    public class ExchangeControl
    {
        public SpriteText exchange;
        public BonusControl[] bonusControls;

        /// <summary>
        /// Fills the rate line and bonus rows for the given target currency. If the exchange config
        /// or that currency's setting is missing, it returns without touching the controls. Each
        /// source currency adds one formatted rate.
        /// </summary>
        public void SetData(int currencyType)
        {
            if (ConfigDatabase.exchangeConfig == null)
            {
                return;
            }

            // 获取兑换设置
            ExchangeConfig.PlatformExchangeSetting cfg = ConfigDatabase.exchangeConfig.GetPlatFormExchangeSettingByType(currencyType);
            if (cfg == null)
            {
                return;
            }

            // 如果有多个兑换币种，则用漏字符串隔开
            string exchangeText = string.Empty;
            for (int i = 0; i < cfg.GetExchangeSettingCount(); ++i)
            {
                ExchangeConfig.PlatformExchangeSetting.ExchangeSetting setting = cfg.GetExchangeSetting(i);
                if (exchangeText != string.Empty)
                {
                    exchangeText += @"  ";
                }

                exchangeText += string.Format(ConfigDatabase.stringsConfig.GetString(
                                        GameDefines.strBlkCodeUIDlgExchange, "UIDlgExchange_text_exchange"),
                                        TypeNameContainer<_CurrencyType>.GetDisplayNameByType(setting.FromCurrencyType),
                                        setting.Rate,
                                        TypeNameContainer<_CurrencyType>.GetDisplayNameByType(currencyType));
            }

            exchange.Text = exchangeText;

            // Rows beyond the configured bonus tiers are hidden. In the description, amounts of
            // 10000 or more are divided by 10000 and suffixed with w, so 25000 becomes 2.5w;
            // smaller amounts are printed as they are.
            for (int i = 0; i < bonusControls.Length; ++i)
            {
                if (i < cfg.GetExchangeBonusSettingCount())
                {
                    ExchangeConfig.PlatformExchangeSetting.BonusSetting bonusSetting = cfg.GetExchangeBonusSettingByIndex(i);

                    bonusControls[i].Hide(false);
                    bonusControls[i].threshold.Text = bonusSetting.ThresholdCount.ToString();
                    bonusControls[i].bonus.Text ="+" + bonusSetting.Bonus.ToString();
                    bonusControls[i].description.Text = string.Format(ConfigDatabase.stringsConfig.GetString(
                                                    GameDefines.strBlkCodeUIDlgExchange, "UIDlgExchange_text_bonus"),
                                                    (bonusSetting.ThresholdCount >= 10000) ? bonusSetting.ThresholdCount / 10000.0f + "w" : bonusSetting.ThresholdCount.ToString(),
													TypeNameContainer<_CurrencyType>.GetDisplayNameByType(currencyType),
													(bonusSetting.Bonus >=10000)?bonusSetting.Bonus/10000.0f+"w":bonusSetting.Bonus.ToString());
                }
                else
                {
                    bonusControls[i].Hide(true);
                }
            }

        }
    }

    /// <summary>
    /// Stored by ShowDialog, called once by Hide with closeCbData, then cleared.
    /// </summary>
    private UIDlgMessage.ShowData.Calback closeCb;
    private object closeCbData;

    public ExchangeControl coinExchange;

    public UIScrollList scrollList;
    public GameObjectPool itemPool;
    public UIElemListPageIcon pageIcon;
    public SpriteText vipTitleText;
    public SpriteText progressVip;
    public UIProgressBar progressBar;
    public SpriteText progressText;

    public void ShowDialog(UIDlgMessage.ShowData.Calback closeCallBack, object closeCallBackData)
    {
        // If Show returns false, the callback is not stored and the list is not filled again.
        if (!Show()) return;
        closeCb = closeCallBack;
        closeCbData = closeCallBackData;

        // 七龙珠(金币)的栏目不显示(Tencent)
        coinExchange.SetData(_CurrencyType.QQPoint);
        MessageVipShow();
    }

    /// <summary>
    /// List item i describes VIP i+1, since MessageVipShow starts at level 1, so the snapped index
    /// selects the page dot and titles it i+1.
    /// </summary>
    void ItemSnappedDelegate(IUIListObject item)
    {

        for (int i = 0; i < scrollList.Count; ++i)
        {
            if (scrollList.GetItem(i) == item)
            {
                pageIcon.SetActivePage(i);
                vipTitleText.Text = string.Format("VIP {0}", i + 1);
            }
        }
    }

    /// <summary>
    /// Adds one button per VIP setting except index 0, labelled by appending the level to the
    /// UIDlgExchange_Vip key. With 6 settings the list holds VIP 1 to 5. Items are not cleared
    /// here; Hide does that.
    /// </summary>
    void MessageVipShow()
    {
        for (int i = 1; i < ConfigDatabase.exchangeConfig.GetVIPSettingCount(); i++)
        {
            GameObject _temp = itemPool.AllocateItem();
            UIListButton _tempButton = _temp.GetComponent<UIListButton>();
            _tempButton.Text = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIDlgExchange, "UIDlgExchange_Vip" + (i));
            scrollList.AddItem(_temp);
        }

        pageIcon.SetIconSpace(15);
        pageIcon.SetPageNumber(scrollList.Count);

        scrollList.AddItemSnappedDelegate(ItemSnappedDelegate);

        RefreshBaseData(true);
    }

    public void RefreshBaseData(bool firstShow)
    {
        // vip is the player's VIP level capped at the last setting index and is used as the list
        // and page index. viSec is the next level, capped the same way, and is used for the title.
        // With 6 settings, VIP 2 gives 2 and 3, and VIP 7 gives 5 and 5.
        int vip = PlayerCache.Inst.MyPlayer.AvatarData.Vip < ConfigDatabase.exchangeConfig.GetVIPSettingCount() ? PlayerCache.Inst.MyPlayer.AvatarData.Vip : ConfigDatabase.exchangeConfig.GetVIPSettingCount() - 1;
        int viSec = vip + 1;
        if (viSec >= ConfigDatabase.exchangeConfig.GetVIPSettingCount())
        {
            viSec = ConfigDatabase.exchangeConfig.GetVIPSettingCount() - 1;
        }
        vipTitleText.Text = string.Format(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIDlgExchange, "UIDlgExchange_VIP_Title"), viSec);

        pageIcon.SetActivePage(vip);

        // The first show jumps straight to the item; later refreshes scroll with a 0.2 duration.
        scrollList.ScrollToItem(vip, firstShow ? 0 : 0.2f);

        // 充值进度的显示
        ExchangeConfig.VIPSetting setting = ConfigDatabase.exchangeConfig.GetVIPSettingByVIPLevel(PlayerCache.Inst.MyPlayer.AvatarData.Vip);
        ExchangeConfig.VIPSetting settingSec = ConfigDatabase.exchangeConfig.GetVIPSettingByVIPLevel(PlayerCache.Inst.MyPlayer.AvatarData.Vip + 1);
        // stats is the BuyCoinCount stat minus the current level's threshold, or minus 0 when that
        // level has no setting.
        int stats = GameMain.Inst.GetSysModule<SysStats>().GetStatsValue(_StatsType.BuyCoinCount) - (null != setting ? setting.Count : 0);

        // With a next level, the bar shows progress within the current band. Thresholds of 100 and
        // 300 with 180 bought give stats 80, a value of 80/200 = 0.4, text 80/200, and 120 still
        // needed.
        if (settingSec != null)
        {
            progressVip.Text = string.Format(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIDlgExchange, "UIDlgExchange_VIP_Title"), PlayerCache.Inst.MyPlayer.AvatarData.Vip);

            progressBar.Value = (float)stats / (settingSec.Count - setting.Count);

            ((AutoSpriteControlBase)progressBar).Text = string.Format("{0}/{1}", stats, settingSec.Count - setting.Count);

            progressText.Text = string.Format(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIDlgExchange, "UIDlgExchange_VIP_Notice"), settingSec.Count - stats - setting.Count, PlayerCache.Inst.MyPlayer.AvatarData.Vip + 1);

        }
        else
        {
            // At the top level the bar is full. Its text shows the width of the last band twice,
            // the current threshold minus the previous one, so 500 - 300 gives 200/200.
            ExchangeConfig.VIPSetting settingThird = ConfigDatabase.exchangeConfig.GetVIPSettingByVIPLevel(PlayerCache.Inst.MyPlayer.AvatarData.Vip - 1);

            progressVip.Text = string.Format(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIDlgExchange, "UIDlgExchange_VIP_Title"), PlayerCache.Inst.MyPlayer.AvatarData.Vip);

            progressBar.Value = 1.0f;

            

            int diff = (null != setting ? setting.Count : 0) - (settingThird == null ? 0 : settingThird.Count);
            ((AutoSpriteControlBase)progressBar).Text = string.Format("{0}/{1}", diff, diff);

            progressText.Text = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIDlgExchange, "UIDlgExchange_VIP_Notice_Full");
        }


    }


    /// <summary>
    /// The callback runs after the base hide. The scroll list is then emptied and rewound, so the
    /// next ShowDialog refills it from the top.
    /// </summary>
    public override void Hide()
    {
        base.Hide();

        if (closeCb != null)
        {
            closeCb(closeCbData);
        }

        closeCb = null;

        // 结束后清空数据
        scrollList.ClearList(false);
        scrollList.ScrollPosition = 0;
    }
    void OnClickCoinExchange(UIButton btn)
    {
        // 点券
        DoExchange(_CurrencyType.QQPoint);
    }

    /// <summary>
    /// Copies the bonus thresholds into a three-slot array, where slots without a tier stay 0. It
    /// passes them to the IAP listener with the product name, offer ID and currency name. With no
    /// listener, no purchase starts, but the VIP display is refreshed either way.
    /// </summary>
    void DoExchange(int currencyType)
    {
        // 获取兑换设置
        ExchangeConfig.PlatformExchangeSetting cfg = ConfigDatabase.exchangeConfig.GetPlatFormExchangeSettingByType(currencyType);
        if (cfg == null)
        {
            return;
        }

        IAPListener iap = GameMain.Inst.GetIAPListener();
        if (iap != null)
        {
            int[] bonusCounts = new int[3];
            for (int i = 0; i < cfg.GetExchangeBonusSettingCount(); ++ i)
            {
                bonusCounts[i] = cfg.GetExchangeBonusSettingByIndex(i).ThresholdCount;
            }

            iap.TencentExchangeCurrency(
                ConfigDatabase.stringsConfig.GetString("ProductSetting", "ProductSetting_ProductName"),
                cfg.OfferId,                
				TypeNameContainer<_CurrencyType >.GetDisplayNameByType(currencyType),
                bonusCounts[0],
                bonusCounts[1],
                bonusCounts[2]);
            
        }


        RefreshBaseData(false);
    }

    /// <summary>
    /// Public hook for a finished purchase; it only redraws the VIP position and progress.
    /// </summary>
    public void OnExchangeResult()
    {
        RefreshBaseData(false);
    }


    void OnClickClose(UIButton btn)
    {
        Hide();
    }
}
