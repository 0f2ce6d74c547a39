/*
 * Runs the outfit-preview panel. Part tabs pick a part type, and a coroutine fills a two-column
 * pooled list with that part's facades: owned ones plus ones found in shop goods. Clicking a
 * facade tries it on the main-menu role before anything is sent to the server. The role's Facades
 * list holds the preview state, PlayerCache holds what is owned and equipped, and
 * RefreshResetButtonState enables Reset whenever the two differ. Initialize must run before Show;
 * Show registers InputCb so the avatar can be dragged round, and Hide releases pooled items and
 * unregisters it. Leaving through the back button either commits the preview, sending a
 * ChangeFacadesRequest when EquipFacades returns true, or reverts it.
 */
using WeldaNix.ClientClass;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ClientServerCommon;
using WeldaNix;
using System.Text;
using System;

public class UIPnlMagicMirror : UIModule
{
    /// <summary>
    /// Binds one part-type tab to its list button; type is the part type the tab shows, and btName
    /// is only stored by the constructor.
    /// </summary>
    private class UIPart
    {
        public int type;
        public string btName;
        public UIListButton btn;

        public UIPart(int pType, string pBtName)
        {
            this.type = pType;
            this.btName = pBtName;
        }

        /// <summary>
        /// Subscribed to the panel's tab delegate, so every tab hears every selection: the chosen
        /// tab's button is disabled and all others are enabled, e.g. selecting 4 disables Coat and
        /// re-enables Hair.
        /// </summary>
        public void TabChosenHandler(int pType)
        {
            if (this.btn != null)
            {
                this.btn.controlIsEnabled = type != pType;
            }
        }
    }

    public UIButton resetButton;
    public UIButton backButton;
    public UIButton shareButton;
    public UIBox panelBorder;
    public UIBox partListBorder;
    public UIScrollList partScrollList;
    public UIScrollList facadeList;
    public GameObjectPool facadeItemPool;
    public GameObjectPool facadeLinePool;
    protected UIDlgMenuBorder facadeMenu;
    /// <summary>
    /// tabHandler multicasts a tab selection to all UIPart instances. equipHandler multicasts a
    /// chosen facade ID to the items of the current page; FillPage rebuilds it and ClearScrollList
    /// clears it.
    /// </summary>
    public delegate void TabChosenHandler(int type);
    public delegate void ClothesEquipedHandler(int ItemID);
    private TabChosenHandler tabHandler;
    private ClothesEquipedHandler equipHandler;

    /// <summary>
    /// Order must match partScrollList.sceneItems, since Initialize pairs them by index: the first
    /// scene item becomes the Hair tab carrying type 3.
    /// </summary>
    private UIPart[] uiParts = new UIPart[]{
        new UIPart(3,"Hair"),
        new UIPart(4,"Coat"),
        new UIPart(5,"Trouser"),
        new UIPart(8,"Suit")
    };

    public override bool Initialize()
    {
        if (!base.Initialize())
        {
            return false;
        }

        // Scene items beyond the four parts stay unbound. With fewer scene items, the remaining
        // parts keep a null btn, which TabChosenHandler checks for.
        for (int i = 0; i < partScrollList.sceneItems.Length; i++)
        {
            if (i >= uiParts.Length)
            {
                break;
            }
            UIPart part = uiParts[i];
            part.btn = partScrollList.sceneItems[i].GetComponent<UIListButton>();
            part.btn.Data = part.type;
            // Subscribing each part here lets ShowPart update every tab button through a single
            // delegate call.
            tabHandler += new TabChosenHandler(part.TabChosenHandler);
        }
        // Fetched once here; Show, Hide and the click handlers all use facadeMenu, so Initialize
        // has to run first.
        facadeMenu = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMenuBorder>();

        return true;
    }

    public override bool Show()
    {
        if (!base.Show())
        {
            return false;
        }

        // Removed again in Hide; InputCb also ignores events while the panel is not shown.
        GameMain.Inst.GetSysModule<SysInput>().AddInputCb(InputCb);

        LayoutUI();
        // Every open starts on part type 3, the Hair tab.
        ShowPart(3);
        RefreshResetButtonState();
        facadeMenu.Hide();
        // The home scene's mirror entry stays disabled while this panel is open and is re-enabled
        // in Hide.
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIHomeScene>().EnableMirrorButton(false);

        return true;
    }

    public override void Hide()
    {
        // Stops any running fill and returns all items to their pools before the panel closes.
        ClearScrollList();
        UIHomeScene mirrorBtn = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIHomeScene>();
        if (mirrorBtn != null)
        {
            mirrorBtn.EnableMirrorButton(true);
        }

        GameMain.Inst.GetSysModule<SysInput>().DelInputCb(InputCb);
        facadeMenu.Hide();
        base.Hide();
    }

    /// <summary>
    /// 初始化界面布局
    /// </summary>
    private void LayoutUI()
    {
        // magic mirror including part list and facade list
        // they use the position of the bottom border of main top pannel as
        // their baseline.

        float topBorderBottompy = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlMainMenuTop>().GetBottomBorderScreenPosition();

        // Both borders get a local height equal to the top menu's bottom screen position divided
        // by their world scale, e.g. a bottom of 600 with lossyScale.y 2 gives a height of 300.
        float magicMirrorLocalpy = topBorderBottompy;
        float finalPh = magicMirrorLocalpy / this.panelBorder.transform.lossyScale.y;
        float finalPlh = magicMirrorLocalpy / this.partListBorder.transform.lossyScale.y;
        this.panelBorder.SetSize(this.panelBorder.width, finalPh);
        this.partListBorder.SetSize(this.partListBorder.width, finalPlh);

        // Screen placements are recomputed after resizing so anchored children follow the new
        // border sizes before the lists read them.
        EZScreenPlacement[] placements = this.PnlObj.GetComponentsInChildren<EZScreenPlacement>();
        foreach (EZScreenPlacement item in placements)
        {
            item.UpdateCamera();
        }

        SpriteRoot partListBorderSprite = partListBorder.GetComponent<SpriteRoot>();
        Debug.Assert(partListBorderSprite != null, "Internal Error");

        // The part list views 30 units less than its border's height. The facade list below keeps
        // its width and takes the full panel border height.
        this.partScrollList.viewableArea = new Vector2(partListBorderSprite.width, partListBorderSprite.height - 30);
        this.partScrollList.UpdateCamera();

        SpriteRoot facadeListSprite = panelBorder.GetComponent<SpriteRoot>();
        Debug.Assert(facadeListSprite != null, "Internal Error");

        this.facadeList.viewableArea = new Vector2(this.facadeList.viewableArea.x, facadeListSprite.height);
        this.facadeList.UpdateCamera();
    }

    private void ShowPart(int partType)
    {
        // Tabs update first. ClearScrollList then stops the previous fill before the new one
        // starts, so two fills never add lines at once.
        this.tabHandler(partType);

        ClearScrollList();
        // Started by name so StopCoroutine("FillPage") in ClearScrollList can stop it.
        StartCoroutine("FillPage", partType);
    }

    private void ClearScrollList()
    {
        StopCoroutine("FillPage");
        foreach (UIElemFacadeItem item in this.facadeItemsInPage)
        {
            this.facadeItemPool.ReleaseItem(item.gameObject);
        }
        this.facadeItemsInPage.Clear();

        this.facadeLinePool.ClearScrollListAndReleaseItemsToPool(this.facadeList);
        // Scrolls back to the top so the next page starts there.
        this.facadeList.ScrollPosition = 0;

        // Each page subscribes its own items again, so items of an old page stop receiving equip
        // notifications.
        this.equipHandler = null;
    }

    /// <summary>
    /// Items on the current page in display order; their count drives the two-per-line and
    /// eight-per-frame grouping in FillPage.
    /// </summary>
    private List<UIElemFacadeItem> facadeItemsInPage = new List<UIElemFacadeItem>();

    private IEnumerator FillPage(int partType)
    {
        // The first frame yields before any data is read.
        yield return null;

        // sync 'Equipped' status with mainmenu
        List<int> avtCurrentFacades = GameMain.Inst.GetSysModule<SysMainMenu>().GetMenuRole().Facades;

        // get all facades
        List<int> addedFacadeIDList = new List<int>();

        // First pass, over owned facades. One is kept only if some goods entry has it as first
        // item, its config exists for the player's avatar resource type, and its part type
        // matches. An owned facade with no goods is never listed.
        foreach (Facade playerFacade in PlayerCache.Inst.MyPlayer.AvatarData.Facades)
        {
            if (this.FindGoodsByFacadeID(playerFacade.FacadeID).Count == 0)
            {
                continue;
            }

            if (addedFacadeIDList.Contains(playerFacade.FacadeID))
            {
                continue;
            }

            // add facade if is the right part type and in current flavor
            ClientServerCommon.FacadeConfig.Facade playerFacadeCfg = ClientServerCommon.ConfigDatabase.facadeConfig.GetFacadeByID(playerFacade.FacadeID);
            if (playerFacadeCfg == null || playerFacadeCfg.AvatarResType != PlayerCache.Inst.MyPlayer.AvatarData.AvatarResType)
                continue;

            if (playerFacadeCfg.AvatrPartType != partType)
            {
                continue;
            }

            addedFacadeIDList.Add(playerFacade.FacadeID);
        }

        // get all facade goods
        foreach (Goods goods in PlayerCache.Inst.GoodsList)
        {
            if (goods.GoodsItem == null || goods.GoodsItem.Count == 0)
            {
                continue;
            }

            // Get first assert of the goods
            GoodsItem goodsItem = goods.GoodsItem[0];
            if (ClientServerCommon.IDSeg.ToAssetType(goodsItem.ItemID) != IDSeg._AssetType.Facade)
                continue;

            int facadeID = goodsItem.ItemID;

            // filter out repeated facades
            if (addedFacadeIDList.Contains(facadeID))
            {
                continue;
            }

            // add facade if is the right part type and in current flavor
            ClientServerCommon.FacadeConfig.Facade playerFacadeCfg = ClientServerCommon.ConfigDatabase.facadeConfig.GetFacadeByID(facadeID);
            if (playerFacadeCfg == null || playerFacadeCfg.AvatarResType != PlayerCache.Inst.MyPlayer.AvatarData.AvatarResType)
                continue;

            if (playerFacadeCfg.AvatrPartType != partType)
            {
                continue;
            }
            addedFacadeIDList.Add(facadeID);
        }


        // must compare with configed facades, for they are not cached in PlayerCache
        addedFacadeIDList.Sort(CompareFacade);

        // show all faces
        GameObject lineContainer = null;
        // Items fill two per line: even idx goes to x 0 and odd idx to x 64 of the same container.
        // The container is added to the list once the page count is even, e.g. five facades give
        // three lines, the last holding one item.
        int idx = 0;
        while (idx < addedFacadeIDList.Count)
        {
            if (lineContainer == null)
                lineContainer = this.facadeLinePool.AllocateItem();

            int facadeId = addedFacadeIDList[idx];
            UIElemFacadeItem facadeItem = facadeItemPool.AllocateItem().GetComponent<UIElemFacadeItem>();
            facadeItem.Initialize();

            // get facade goods

            Facade ownedFacade = FindFacadeByID(facadeId, PlayerCache.Inst.MyPlayer.AvatarData.Facades);
            // Owned is true only when the facade is in the player's AvatarData list; items from
            // the second pass get false.
            if (ownedFacade != null)
            {
                facadeItem.SetData(facadeId, FindGoodsByFacadeID(facadeId), true);
            }
            else
            {
                facadeItem.SetData(facadeId, FindGoodsByFacadeID(facadeId), false);
            }

            facadeItem.IndexInPage = idx;

            facadeItem.Equipped = avtCurrentFacades.Contains(facadeId);
            // Each item subscribes so OnClickFacadeItem can tell every item on the page which
            // facade was chosen.
            this.equipHandler += facadeItem.OnEuipedHandler;

            ObjectUtility.AttachToParentAndResetLocalTrans(lineContainer, facadeItem.gameObject);
            facadeItem.transform.localPosition = new Vector3(64 * (idx % 2), 0, facadeItem.transform.localPosition.z);

            this.facadeItemsInPage.Add(facadeItem);

            if (facadeItemsInPage.Count % 2 == 0)
            {
                lineContainer.GetComponent<UIListItemContainer>().ScanChildren();
                this.facadeList.AddItem(lineContainer);
                lineContainer = null;
            }

            // After every eighth item the coroutine yields a frame, spreading large pages over
            // frames. ClearScrollList may stop it at any of these points.
            if (facadeItemsInPage.Count % 8 == 0)
            {
                yield return null;
            }

            ++idx;
        }

        // add the remain
        if (lineContainer != null)
        {
            lineContainer.GetComponent<UIListItemContainer>().ScanChildren();
            this.facadeList.AddItem(lineContainer);
        }

        yield break;
    }

    /// <summary>
    /// lower unlock level first, then owned first
    /// </summary>
    private static int CompareFacade(int facadeId1, int facadeId2)
    {
        ClientServerCommon.FacadeConfig.Facade facadeInCfg1 = ClientServerCommon.ConfigDatabase.facadeConfig.GetFacadeByID(facadeId1);
        ClientServerCommon.FacadeConfig.Facade facadeInCfg2 = ClientServerCommon.ConfigDatabase.facadeConfig.GetFacadeByID(facadeId2);

        // Subtraction sorts by ascending UnlockLevel, e.g. levels 10 and 3 return 7, placing the
        // level-3 facade first. Equal levels put owned before unowned; otherwise the pair counts
        // as equal, and List.Sort may leave such pairs in either order.
        if (facadeInCfg1.UnlockLevel != facadeInCfg2.UnlockLevel)
        {
            return facadeInCfg1.UnlockLevel - facadeInCfg2.UnlockLevel;
        }

        bool facadeId1Owned = (PlayerCache.Inst.MyPlayer.AvatarData.getFacade(facadeId1) != null);
        bool facadeId2Owned = (PlayerCache.Inst.MyPlayer.AvatarData.getFacade(facadeId2) != null);
        if (facadeId1Owned != facadeId2Owned)
        {
            return facadeId1Owned ? -1 : 1;
        }
        return 0;
    }

    /// <summary>
    /// 点击界面右上角的返回按钮，退出魔力镜界面。
    /// </summary>
    /// <param name="btn"></param>
    private void OnBackClick(UIButton btn)
    {
        // A previewed time-limited facade that has not been equipped needs confirmation first. OK
        // commits through DoChangeFacade; the second button reverts through ResetAndQuit.
        if (HasLimitFacade())
        {
            UIDlgMessage.ShowData data = new UIDlgMessage.ShowData();
            data.title = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIWeaponList", "UIDlgWeaponList_MessageBox_Title");
            data.message = ClientServerCommon.ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPnlMagicMirror, "UIMagicMirrorLeft_Text_ChangeLimitFacade");
            data.OKText = ClientServerCommon.ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPnlMagicMirror, "UIMagicMirrorLeft_Text_ChangeLimitFacade_OK");
            data.OKCallback = DoChangeFacade;
            data.useButton2 = true;
            data.button2Text = ClientServerCommon.ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPnlMagicMirror, "UIMagicMirrorLeft_Text_ChangeLimitFacade_Cancel");
            data.button2Callback = ResetAndQuit;
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(data);
        }
        else
        {
            DoChangeFacade(null);
        }
    }

    /// <summary>
    /// Change the facades
    /// </summary>
    /// <param name="data"></param>
    private void DoChangeFacade(object data)
    {
        List<int> facadeList = GameMain.Inst.GetSysModule<SysMainMenu>().GetMenuRole().Facades;
        // Iterates a copy because UnequipFacade calls UseFacade on the same role, which can change
        // that list during the loop. Facades the player does not own are replaced by defaults
        // before committing.
        List<int> removeFacadeList = new List<int>(facadeList);
        foreach (int facadeID in removeFacadeList)
        {
            if (PlayerCache.Inst.MyPlayer.AvatarData.getFacade(facadeID) == null)
                UnequipFacade(facadeID);
        }
        // The request goes out only when EquipFacades returns true; the main menu is shown either
        // way.
        if (PlayerCache.Inst.EquipFacades(facadeList))
        {
            RequestMgr.Inst.Request(new ChangeFacadesRequest(facadeList));
        }
        GameMain.Inst.GetSysModule<SysMainMenu>().ShowMainMenu();
    }

    /// <summary>
    /// 类别界面列表按键回调
    /// </summary>
    /// <param name="btn"></param>
    private void OnPartClick(UIButton btn)
    {
        // Data holds the part type that Initialize stored on the tab button.
        ShowPart((int)btn.Data);
        this.facadeMenu.Hide();
    }

    /// <summary>
    /// 时装界面列表按键回调
    /// </summary>
    /// <param name="btn"></param>
    private void OnClickFacadeItem(UIButton btn)
    {
        // Taps while the list scrolls are ignored, so dragging the list neither tries on a facade
        // nor opens a menu.
        if (facadeList.IsScrolling)
        {
            return;
        }
        UIElemFacadeItem facadeItem = btn.Data as UIElemFacadeItem;

        // Unlocked items are tried on the preview role and broadcast through equipHandler. Locked
        // items only toggle the menu.
        if (!facadeItem.Locked)
        {
            GameMain.Inst.GetSysModule<SysMainMenu>().GetMenuRole().UseFacade(facadeItem.FacadeID);
            equipHandler(facadeItem.FacadeID);
            RefreshResetButtonState();
        }

        if (!facadeMenu.IsShown)
        {
            facadeMenu.ShowMenu(facadeItem, this);
        }
        else
        {
            facadeMenu.Hide();
        }
    }

    private void OnClickFacadeMenuPrice(UIButton btn)
    {
        UIDlgMenuBorder.PriceUI priceUI = btn.Data as UIDlgMenuBorder.PriceUI;
        // Buys one unit of the goods and stops if PurchaseGoods returns false. Otherwise the item
        // is marked owned and the menu is rebuilt for that state.
        if (false == UIDlgPurchaseConfirm.PurchaseGoods(priceUI.Goods.GoodsID, 1))
        {
            return;
        }
        facadeMenu.FacadeItem.Owned = true;
        facadeMenu.ShowMenu(facadeMenu.FacadeItem, this);
    }

    private void OnClickSellButton(UIButton btn)
    {
        // The menu travels as callback data so OnSellFacadeConfirmed knows which item to sell; the
        // dialog shows GetSellPrice in gold.
        UIDlgMenuBorder menu = btn.Data as UIDlgMenuBorder;

        UIDlgMessage.ShowData data = new UIDlgMessage.ShowData();
        data.title = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIWeaponList", "UIDlgWeaponList_MessageBox_Title");
        data.useSellStype = true;
        data.costCurrentType = _CurrencyType.Gold;
        data.cost = menu.FacadeItem.GetSellPrice();
        data.OKCallback = OnSellFacadeConfirmed;
        data.OKCallbackData = menu;
        data.OKText = ClientServerCommon.ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPnlMagicMirror, "UIMagicMirrorLeft_Text_ChangeLimitFacade_OK");
        data.useButton2 = true;
        data.button2Text = ClientServerCommon.ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPnlMagicMirror, "UIMagicMirrorLeft_Text_ChangeLimitFacade_Cancel");
        data.sellFacadeText = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("UI", "UIDlgMessage_SellFacadeType_textUpUp");
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(data);
    }

    private void OnSellFacadeConfirmed(object data)
    {
        UIDlgMenuBorder menu = data as UIDlgMenuBorder;
        menu.Hide();

        // The local cache is updated before the request goes out. Money rises by the sell price
        // and the facade is removed. If the preview wore it, UnequipFacade then falls back to the
        // part's remaining equipped or default facade.
        PlayerCache.Inst.MyPlayer.GameMoney += menu.FacadeItem.GetSellPrice();
        PlayerCache.Inst.MyPlayer.AvatarData.RemoveFacade(menu.FacadeItem.Facade.FacadeID);
        menu.FacadeItem.Owned = false;
        this.UnequipFacade(menu.FacadeItem.FacadeID);
        RefreshResetButtonState();

        RequestMgr.Inst.Request(new SellFacadeRequest(menu.FacadeItem.Facade.FacadeID));
    }

    /// <summary>
    /// 左下角的分享按键回调
    /// </summary>
    /// <param name="btn"></param>
    private void OnClickShare(UIButton btn)
    {
        // The download URL is formatted into the configured share text.
        string description = string.Format(ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_Microblog", "Microblog_Text_Change_Fashion"), PlayerCache.Inst.AppDownloadUrl);
        string comment = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_Microblog", "Microblog_Message");

        GameMain.Inst.ShareMessage(true, 0, description, comment, true, "Image Caption",
            ClientServerCommon.ConfigDatabase.clientConfig.FacebookImageUrl, null);
    }

    /// <summary>
    /// 左下角的重置按键回调
    /// </summary>
    /// <param name="btn"></param>
    private void OnResetClick(UIButton btn)
    {
        // Reverts the preview to the equipped outfit without leaving the panel.
        this.ResetEquipItems();
        facadeMenu.Hide();
    }

    private bool HasLimitFacade()
    {
        // find the avt menu's facades.
        List<int> avtCurrentFacades = GameMain.Inst.GetSysModule<SysMainMenu>().GetMenuRole().Facades;

        // True when any previewed facade is owned, has RemainTime above zero and has not been
        // equipped yet. IDs the player does not own are ignored.
        foreach (int facadeID in avtCurrentFacades)
        {
            Facade facade = PlayerCache.Inst.MyPlayer.AvatarData.getFacade(facadeID);
            if (facade != null && !facade.HasEquipped && facade.RemainTime > 0)
                return true;
        }
        return false;
    }

    private void RefreshResetButtonState()
    {
        // Compares the player's equipped set with the preview set in both directions. Any ID in
        // only one enables Reset, e.g. equipped {a,b} against preview {a,c} enables it at b; equal
        // sets disable it.
        List<Facade> equippedFacades = PlayerCache.Inst.MyPlayer.AvatarData.getEquippedFacades();
        List<int> avtCurrentFacades = GameMain.Inst.GetSysModule<SysMainMenu>().GetMenuRole().Facades;

        foreach (Facade equippedFacade in equippedFacades)
        {
            if (!avtCurrentFacades.Contains(equippedFacade.FacadeID))
            {
                this.resetButton.controlIsEnabled = true;
                return;
            }
        }

        foreach (int avtCurrentFacadeID in avtCurrentFacades)
        {
            if (FindFacadeByID(avtCurrentFacadeID, equippedFacades) == null)
            {
                this.resetButton.controlIsEnabled = true;
                return;
            }
        }

        this.resetButton.controlIsEnabled = false;
    }

    /// <summary>
    /// 将假衣选择的内容置为当前所穿的装备，取消所有未确认下的时尚物品。
    /// </summary>
    private void ResetEquipItems()
    {
        // sync with current avatar
        foreach (Facade facade in PlayerCache.Inst.MyPlayer.AvatarData.Facades)
        {
            if (facade.IsEquipped)
            {
                GameMain.Inst.GetSysModule<SysMainMenu>().GetMenuRole().UseFacade(facade.FacadeID);
            }
        }

        // resync 'Equipped' status with mainmenu
        List<int> avtCurrentFacades = GameMain.Inst.GetSysModule<SysMainMenu>().GetMenuRole().Facades;

        foreach (UIElemFacadeItem facadeItem in this.facadeItemsInPage)
        {
            facadeItem.Equipped = avtCurrentFacades.Contains(facadeItem.FacadeID);
        }
        RefreshResetButtonState();
    }

    private WeldaNix.ClientClass.Facade GetDefautFacade(int partType)
    {
        // Returns the player's equipped facade of the part, else the default one, else null.
        List<WeldaNix.ClientClass.Facade> facadeList = PlayerCache.Inst.MyPlayer.AvatarData.Facades;

        foreach (Facade f in facadeList)
        {
            ClientServerCommon.FacadeConfig.Facade facadeCfg = ClientServerCommon.ConfigDatabase.facadeConfig.GetFacadeByID(f.FacadeID);
            if (facadeCfg.AvatrPartType == partType && f.IsEquipped)
            {
                return f;
            }
        }
        foreach (Facade f in facadeList)
        {
            ClientServerCommon.FacadeConfig.Facade facadeCfg = ClientServerCommon.ConfigDatabase.facadeConfig.GetFacadeByID(f.FacadeID);
            if (facadeCfg.AvatrPartType == partType && f.IsDefault)
            {
                return f;
            }
        }
        return null;
    }

    private void UnequipFacade(int facadeID)
    {
        MenuRole role = GameMain.Inst.GetSysModule<SysMainMenu>().GetMenuRole();
        // IDs the preview role is not wearing are ignored.
        if (!role.Facades.Contains(facadeID))
            return;

        ClientServerCommon.FacadeConfig.Facade facadeCfg = ClientServerCommon.ConfigDatabase.facadeConfig.GetFacadeByID(facadeID);
        // A part-8 facade is replaced by the equipped or default facade of part type 3. Any other
        // part is replaced by its own equipped or default facade.
        if (facadeCfg.AvatrPartType == 8)
        {
            // Disable uitdl need to enable suit
            Facade suitFacade = GetDefautFacade(3);
            role.UseFacade(suitFacade.FacadeID);
        }
        else
        {
            // Enable default facade
            Facade facade = GetDefautFacade(facadeCfg.AvatrPartType);
            role.UseFacade(facade.FacadeID);
        }

        // Page flags are resynced from the role because UseFacade may have replaced other items of
        // the same part.
        foreach (UIElemFacadeItem facadeItem in this.facadeItemsInPage)
        {
            facadeItem.Equipped = role.Facades.Contains(facadeItem.FacadeID);
        }
        RefreshResetButtonState();
    }

    /// <summary>
    /// Second-button handler of the back dialog: reverts the preview and leaves without committing
    /// anything.
    /// </summary>
    private void ResetAndQuit(object data)
    {
        ResetEquipItems();
        GameMain.Inst.GetSysModule<SysMainMenu>().ShowMainMenu();
    }

    /// <summary>
    /// camPan is set once a drag moves more horizontally than vertically, and cleared on release.
    /// While it is set, drags rotate the avatar and UpdateUI does not turn it back. ptFirst
    /// remembers the first touch so only that finger drives rotation.
    /// </summary>
    private bool camPan = false;
    private TouchPoint ptFirst;

    private void InputCb(POINTER_INFO ptr)
    {
        if (!IsShown)
        {
            return;
        }
        switch (ptr.evt)
        {
            case POINTER_INFO.INPUT_EVENT.PRESS:
                // Only the first finger down is tracked; later touches are ignored until it is
                // released.
                if (ptr.type == POINTER_INFO.POINTER_TYPE.TOUCHPAD && ptFirst == null)
                {
                    ptFirst = new TouchPoint();
                    ptFirst.id = ptr.id;
                    ptFirst.pos = ptr.devicePos;
                }
                break;
            case POINTER_INFO.INPUT_EVENT.DRAG:
                if (camPan)
                {
                    // Turns the avatar about world up by 0.7 degrees per unit of horizontal delta,
                    // e.g. a 100-unit drag right rotates it by -70 degrees. A second finger leaves
                    // the delta 0, so the rotation is unchanged.
                    float angleDeltaY = 0;
                    if (ptr.type == POINTER_INFO.POINTER_TYPE.MOUSE)
                    {
                        angleDeltaY = ptr.inputDelta.x * 0.7f;
                    }
                    else if (ptr.type == POINTER_INFO.POINTER_TYPE.TOUCHPAD && this.ptFirst.id == ptr.id)
                    {
                        angleDeltaY = ptr.inputDelta.x * 0.7f;
                    }
                    GameMain.Inst.GetSysModule<SysMainMenu>().GetMenuRole().Avt.ScnObj.transform.rotation =
                        GameMain.Inst.GetSysModule<SysMainMenu>().GetMenuRole().Avt.ScnObj.transform.rotation *
                        Quaternion.AngleAxis(-angleDeltaY, Vector3.up);
                }
                else if (ptr.type == POINTER_INFO.POINTER_TYPE.MOUSE)
                {
                    // Compares horizontal and vertical movement on each drag sample until one is
                    // mostly horizontal and switches this gesture to panning.
                    camPan = Mathf.Abs(ptr.inputDelta.x) > Mathf.Abs(ptr.inputDelta.y);
                }
                else if (ptr.type == POINTER_INFO.POINTER_TYPE.TOUCHPAD &&
                    this.ptFirst != null && this.ptFirst.id == ptr.id)
                {
                    camPan = Mathf.Abs(ptr.inputDelta.x) > Mathf.Abs(ptr.inputDelta.y);
                }
                break;
            case POINTER_INFO.INPUT_EVENT.RELEASE:
            case POINTER_INFO.INPUT_EVENT.TAP:
            case POINTER_INFO.INPUT_EVENT.RELEASE_OFF:
                // A mouse release always ends panning. A touch release ends it only for the
                // tracked finger, which is also forgotten.
                bool handleEvt = false;
                if (ptr.type == POINTER_INFO.POINTER_TYPE.MOUSE)
                {
                    handleEvt = true;
                }
                else if (ptr.type == POINTER_INFO.POINTER_TYPE.TOUCHPAD && this.ptFirst != null && this.ptFirst.id == ptr.id)
                {
                    this.ptFirst = null;
                    handleEvt = true;
                }
                if (handleEvt && camPan)
                {
                    camPan = false;
                }

                break;
        }
    }
    public override void UpdateUI()
    {
        base.UpdateUI();

        // Any list scrolling closes the facade menu.
        if (this.facadeList.IsScrolling)
        {
            facadeMenu.Hide();
        }

        SysMainMenu sysMainMenu = GameMain.Inst.GetSysModule<SysMainMenu>();
        // SysMainMenu is gone in battle, where the hidden mirror is still updated.
        if (sysMainMenu != null && sysMainMenu.HasFocusRole && !camPan && IsShown)
        {
            Vector3 axis;
            float currentYAngle;

            MenuRole role = sysMainMenu.GetMenuRole();

            // ToAngleAxis returns a positive angle with a signed axis, so when the axis points
            // down the sign is moved onto the angle.
            role.Avt.ScnObj.transform.rotation.ToAngleAxis(out currentYAngle, out axis);
            if (axis.y < 0)
            {
                currentYAngle = -currentYAngle;
            }
            currentYAngle = MathfExt.ClampAngle(currentYAngle);

            // Turns the avatar back toward zero yaw at up to 300 degrees per second. Below 180 it
            // steps negative, otherwise positive. e.g. 30 degrees at 60 fps steps -5 per frame,
            // and Min caps a step at the remaining angle.
            if (currentYAngle > Single.Epsilon)
            {
                float angleDeltaY = (currentYAngle < 180 ? -1 : 1) *
                    Mathf.Min(Time.deltaTime * 300, Mathf.Abs(currentYAngle));

                role.Avt.ScnObj.transform.rotation =
                    role.Avt.ScnObj.transform.rotation *
                    Quaternion.AngleAxis(angleDeltaY, Vector3.up);

            }
        }
    }

    private UIElemFacadeItem FindFacadeItemInPage(int facadeID)
    {
        // Linear search of the current page; null when the facade is not shown.
        foreach (UIElemFacadeItem item in facadeItemsInPage)
        {
            if (item.FacadeID == facadeID)
            {
                return item;
            }
        }

        return null;
    }

    private List<WeldaNix.ClientClass.Goods> FindGoodsByFacadeID(int facadeID)
    {
        // Collects goods whose first item is this facade, without duplicates. FillPage drops owned
        // facades for which this returns an empty list.
        List<WeldaNix.ClientClass.Goods> facadeGoods = new List<Goods>();
        foreach (Goods goods in PlayerCache.Inst.GoodsList)
        {
            if (goods.GoodsItem == null || goods.GoodsItem.Count == 0)
            {
                continue;
            }

            // Get first assert of the goods
            GoodsItem goodsItem = goods.GoodsItem[0];
            if (ClientServerCommon.IDSeg.ToAssetType(goodsItem.ItemID) != IDSeg._AssetType.Facade)
                continue;
            ClientServerCommon.FacadeConfig.Facade facadeCfg = ClientServerCommon.ConfigDatabase.facadeConfig.GetFacadeByID(goodsItem.ItemID);
            if (facadeCfg == null)
                continue;
            if (facadeCfg.ID == facadeID && !facadeGoods.Contains(goods))
            {
                facadeGoods.Add(goods);
            }
        }
        return facadeGoods;
    }

    private Facade FindFacadeByID(int facadeID, List<Facade> facadeList)
    {
        // Returns the first facade with a matching ID, or null.
        foreach (Facade facade in facadeList)
        {
            if (facade.FacadeID == facadeID)
                return facade;
        }
        return null;
    }

    // Get player facade by part type, prefer equipped one
    private Facade GetPlayerFacadeByPartType(int facadePartType)
    {
        // Same search order as GetDefautFacade: equipped facade of the part first, then the
        // default one, else null.
        List<WeldaNix.ClientClass.Facade> facadeList = PlayerCache.Inst.MyPlayer.AvatarData.Facades;

        // prefer equipped one
        foreach (Facade playerFacade in facadeList)
        {
            ClientServerCommon.FacadeConfig.Facade playerFacadeCfg = ClientServerCommon.ConfigDatabase.facadeConfig.GetFacadeByID(playerFacade.FacadeID);
            if (playerFacadeCfg.AvatrPartType == facadePartType && playerFacade.IsEquipped)
            {
                return playerFacade;
            }
        }

        foreach (Facade playerFacade in facadeList)
        {
            ClientServerCommon.FacadeConfig.Facade playerFacadeCfg = ClientServerCommon.ConfigDatabase.facadeConfig.GetFacadeByID(playerFacade.FacadeID);
            if (playerFacadeCfg.AvatrPartType == facadePartType && playerFacade.IsDefault)
            {
                return playerFacade;
            }
        }

        return null;
    }
}
