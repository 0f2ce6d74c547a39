/*
 * Runs the home-scene main menu. A coroutine loads a random home scene, spawns the player's menu
 * avatar and waits for pending data, then shows the startup panels and starts the scene music.
 * Panels are shown through a chain of UILayer nodes. Each node remembers which modules it has on
 * screen, so showing a new set in a layer hides the rest of that layer, and every Show method and
 * the ShowUI dispatcher work this way. Screen taps walk the avatar around, and the magic mirror
 * walks it to a marker and moves the camera onto it. Currency checks and deductions against the
 * cached player, exchange dialogs and a shared table of refresh callbacks round it out.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ClientServerCommon;

/// <summary>
/// Initialize must run before Run, because the layer chain and the input callback it sets up are
/// used by everything Run leads to; Dispose removes that input callback and releases the avatar.
/// </summary>
public class SysMainMenu : SysModule
{
    #region public methods
    public SysMainMenu()
	{	
	}
    public override bool Initialize()
    {
        // Root of the layer chain; deeper layers are created on demand by GetUILayer.
        mFirstUILayer = new UILayer();
        // Registers the tap handler that moves the avatar; Dispose removes the same delegate.
        GameMain.Inst.GetSysModule<SysInput>().AddInputCb(InputCb);

        // Returns the process-wide singleton, so every SysMainMenu instance shares one handler
        // table, and Dispose does not clear it.
        mRefreshCtrManager = UIRefreshControl.CreatRefreshControl();

        return true;
    }

    public override void Dispose()
    {
        GameMain.Inst.GetSysModule<SysInput>().DelInputCb(InputCb);

        ReleaseRole();
    }

    /// <summary>
    /// Advances the avatar each frame once LoadRole has created it.
    /// </summary>
    public override void OnUpdate()
    {
        if ( mRole != null )
        {
            mRole.Update();
        }
    }

    public override void OnGUIUpdate()
    {
    }

    /// <summary>
    /// Starts the coroutine by its method name, so renaming LoadingStep means updating this string
    /// too.
    /// </summary>
    public override void Run(object usd)
    {
        StartCoroutine("LoadingStep");
    }

    /// <summary>
    /// Resets the listed layers to their default content. Layer 0 gets the top bar and home scene,
    /// layer 1 gets the four corner panels and message flow, and layer 2 is emptied because
    /// ShowUILayers with no modules hides everything in it. Modules that are already shown in a
    /// layer stay shown and are not shown a second time.
    /// </summary>
    private void ShowDefaultLayer(int[] layers)
    {
        SysUIEnv ui = GameMain.Inst.GetSysModule<SysUIEnv>();

        foreach ( int layer in layers )
        {
            switch ( layer )
            {
                case 0:
                    ShowUILayers(0, ui.GetUIModule<UIPnlMainMenuTop>(), ui.GetUIModule<UIHomeScene>());
                    break;
                case 1:
                    ShowUILayers(1, 
                                ui.GetUIModule<UIPnlMainMenuLeftTop>(), 
                                ui.GetUIModule<UIPnlMainMenuLeftDown>(), 
                                ui.GetUIModule<UIPnlMainMenuRightDown>(), 
                                ui.GetUIModule<UIPnlMainMenuRightTop>(),
                                ui.GetUIModule<UIPnlMessageFlowing>());
                    break;
                case 2:
                    ShowUILayers(2);
                    break;
            }
        }
    }

    /// <summary>
    /// Returns without doing anything below the configured unlock level. When the context flags
    /// that facade goods must be queried, this call only sends the request, listing both current
    /// and overdue facade IDs, and clears the flag, so no panel opens in that call. Otherwise the
    /// avatar walks to the marker, GetToMirrorCb focuses the camera on arrival, and layer 1's menu
    /// panels are swapped for the mirror panel while layer 2 is emptied.
    /// </summary>
    public void ShowMagicMirror()
    {
        if (PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level < ConfigDatabase.questConfig.GetCameContentSettingByType(QuestConfig.GameContentSetting._Type.FacadesChange).UnlockLevel)
        {
            return;
        }
        if (PlayerCache.Inst.GameContext.NeedQueryFacadeGoods)
        {
            List<int> facadesId = new List<int>();
            foreach (var facade in PlayerCache.Inst.MyPlayer.AvatarData.Facades)
            {
                facadesId.Add(facade.FacadeID);
            }
            foreach (var facade in PlayerCache.Inst.MyPlayer.AvatarData.OverdueFacade)
            {
                facadesId.Add(facade.FacadeID);
            }

            RequestMgr.Inst.Request(new QueryFacadeGoodsListRequest(PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level, facadesId));
            PlayerCache.Inst.GameContext.NeedQueryFacadeGoods = false;
        }
        else
        {
            // The walk has no target without the marker, so nothing is shown in that case either.
            if (mRoleMarker != null)
            {
                mRole.Stand();
                mRole.Move(true, mRoleMarker.transform.position, true,
                            true, GetToMirrorCb);

                SysUIEnv ui = GameMain.Inst.GetSysModule<SysUIEnv>();

                ShowDefaultLayer(new int[] { 0, 2 });
                ShowUILayers(1, ui.GetUIModule<UIPnlMagicMirror>());
            }
        }
    }

    /// <summary>
    /// The default page is set before ShowUILayers, so the panel already knows its page when it is
    /// shown. Layers 0 and 1 are restored, and layer 2 then holds only the background and this
    /// panel. ShowQuests, ShowSociation, ShowInventory, ShowBattleMessage and ShowBattle follow the
    /// same pattern.
    /// </summary>
    public void ShowWeapon(int defaultPageType)
    {
        SysUIEnv ui = GameMain.Inst.GetSysModule<SysUIEnv>();
        ui.GetUIModule<UIPnlWeaponLab>().SetDefaultPage(defaultPageType);

        ShowDefaultLayer(new int[] { 0, 1 });
        ShowUILayers(2, ui.GetUIModule<UIPnlBg>(), ui.GetUIModule<UIPnlWeaponLab>());
    }

    public void ShowQuests( int defaultPageType )
    {
        SysUIEnv ui = GameMain.Inst.GetSysModule<SysUIEnv>();
        ui.GetUIModule<UIPnlQuestLab>().SetDefaultPage( defaultPageType );

        ShowDefaultLayer(new int[]{ 0, 1 });
        ShowUILayers(2, ui.GetUIModule<UIPnlBg>(), ui.GetUIModule<UIPnlQuestLab>());
    }

    /// <summary>
    /// Only layer 2 changes, so layers 0 and 1 stay as they were; the background in layer 2, if
    /// shown, is hidden because it is not in the new set.
    /// </summary>
    public void ShowDungeon(int defaultZoneID, bool isHero)
    {
        SysUIEnv ui = GameMain.Inst.GetSysModule<SysUIEnv>();
        ui.GetUIModule<UIPnlDungeonMap>().SetDefaultZoneID(defaultZoneID);
        ui.GetUIModule<UIPnlDungeonMap>().SetIsHero(isHero);

        ShowUILayers(2, ui.GetUIModule<UIPnlDungeonMap>());
    }

    public void ShowArena( System.Type defaultPageType )
    {
    }

    /// <summary>
    /// Calls the panel directly instead of going through a layer, so no layer tracks it and later
    /// layer changes will not hide it.
    /// </summary>
    public void ShowPassMap(int dufaultDugeonID)
    {
        SysUIEnv ui = GameMain.Inst.GetSysModule<SysUIEnv>();
        ui.GetUIModule<UIPnlPassMap>().ShowPassMap(dufaultDugeonID);
    }

    public void ShowSociation( System.Type defaultPageType )
    {
        SysUIEnv ui = GameMain.Inst.GetSysModule<SysUIEnv>();
        ui.GetUIModule<UIPnlSociation>().SetDefaultPage(defaultPageType);

        ShowDefaultLayer(new int[] { 0, 1 });
        ShowUILayers(2, ui.GetUIModule<UIPnlBg>(), ui.GetUIModule<UIPnlSociation>());
    }

    public void ShowInventory( UIPnlInventory._Page pageType )
    {
        SysUIEnv ui = GameMain.Inst.GetSysModule<SysUIEnv>();
        ui.GetUIModule<UIPnlInventory>().SetDefaultPage( pageType );

        ShowDefaultLayer(new int[]{ 0, 1 });
        ShowUILayers( 2, ui.GetUIModule<UIPnlBg>(), ui.GetUIModule<UIPnlInventory>());
    }

    public void ShowBattleMessage(System.Type defaultPageType)
    {
        SysUIEnv ui = GameMain.Inst.GetSysModule<SysUIEnv>();
        ui.GetUIModule<UIPnlMessageLab>().SetDefaultPage(defaultPageType);

        ShowDefaultLayer(new int[] { 0, 1 });
        ShowUILayers(2, ui.GetUIModule<UIPnlBg>(), ui.GetUIModule<UIPnlMessageLab>());
    }

    public void ShowBattle(System.Type defaultPageType)
    {
        SysUIEnv ui = GameMain.Inst.GetSysModule<SysUIEnv>();
        ui.GetUIModule<UIPnlBattle>().SetDefaultPage(defaultPageType);

        ShowDefaultLayer(new int[] { 0, 1 });
        ShowUILayers(2, ui.GetUIModule<UIPnlBg>(), ui.GetUIModule<UIPnlBattle>());
    }

    public void ShowShop()
    {
        SysUIEnv ui = GameMain.Inst.GetSysModule<SysUIEnv>();

        ShowDefaultLayer(new int[] { 0, 1 });
        ShowUILayers(2, ui.GetUIModule<UIPnlBg>(), ui.GetUIModule<UIPnlShop>());
    }

    public void ShowRank()
    {
        SysUIEnv ui = GameMain.Inst.GetSysModule<SysUIEnv>();

        ShowDefaultLayer(new int[] { 0, 1 });
        ShowUILayers(2, ui.GetUIModule<UIPnlBg>(), ui.GetUIModule<UIPnlRank>());
    }

    /// <summary>
    /// Restores all three default layers, emptying layer 2, and returns the camera from the mirror
    /// view if it was focused.
    /// </summary>
    public void ShowMainMenu()
    {
        ShowDefaultLayer(new int[] { 0, 1, 2 });
        UnFocusRole();
    }

    public MenuRole GetMenuRole()
    {
        return mRole;
    }
    #endregion

    #region private methods
    /// <summary>
    /// Hides first, then shows. Modules both already in the layer and in the new set are left
    /// alone; the rest of the new set is shown and recorded. For example, a layer holding [Bg,
    /// Shop] that is asked for (Bg, Rank) hides Shop, keeps Bg and shows Rank.
    /// </summary>
    private void ShowUILayers(int layer, params UIModule[] uiMdls)
    {
        UILayer uiLayer = GetUILayer(layer);

        bool hasHide = DelayHideUILayer(uiLayer, uiMdls);

        foreach ( UIModule uiMdl in uiMdls )
        {
            if ( uiLayer.swUIMdls.Contains(uiMdl) )
            {
                continue;
            }

            uiMdl.Show();

            uiLayer.swUIMdls.Add(uiMdl);
        }
    }

    /// <summary>
    /// Hides and removes every module of the layer that is not in uiMdlsBeShown, and returns
    /// whether any was hidden. The index steps back after RemoveAt so the element that shifts into
    /// slot i is still checked. For example, [A, B, C] with B kept: A is removed at i=0, B is
    /// checked at i=0 again, and C is removed at i=1. An empty params array is not null and
    /// contains nothing, so it hides everything.
    /// </summary>
    private bool DelayHideUILayer(UILayer uiLayer, params UIModule[] uiMdlsBeShown)
    {
        bool hadHide = false;

        for ( int i = 0; i < uiLayer.swUIMdls.Count; ++i )
        {
            UIModule uiMdl = uiLayer.swUIMdls[i];

            if ( uiMdlsBeShown != null && System.Array.IndexOf(uiMdlsBeShown, uiMdl) >= 0 )
            {
                continue;
            }

            uiMdl.Hide();

            uiLayer.swUIMdls.RemoveAt(i);
            --i;

            hadHide = true;
        }

        return hadHide;
    }

    /// <summary>
    /// Walks the linked chain depth steps from the root and creates missing nodes on the way; a
    /// negative depth is treated as 0. For depth 2 the loop tests d=0 and d=1 (advancing twice) and
    /// stops at d=2, which returns the third node.
    /// </summary>
    private UILayer GetUILayer( int depth )
    {
        if ( depth < 0 )
        {
            depth = 0;
        }

        int d = 0;
        
        UILayer cl = mFirstUILayer;
        while (d++ != depth)
        {
            if ( cl.subLayer == null )
                cl.subLayer = new UILayer();
            
            cl = cl.subLayer;
        }

        return cl;
    }

    /// <summary>
    /// Replaces any existing avatar. Movement input starts disabled and stays disabled until
    /// ShowMainScene turns it on. If Load fails, it returns false before the layer, position, walk
    /// markers and scale are applied.
    /// </summary>
    private bool LoadRole()
    {
        ReleaseRole();

        mRole = new MenuRole(PlayerCache.Inst.MyPlayer);
        mRole.IgornMovementInput = true;

        if ( !mRole.Load(false) )
        {
            return false;
        }
        ObjectUtility.SetObjectLayer(mRole.ScnObj, 10);

        if ( mRoleMarker != null )
        {
            ObjectUtility.UnifyWorldTrans(mRoleMarker, mRole.ScnObj);
        }

        // These three named scene objects must exist in the loaded scene, because their positions
        // are read directly and become the avatar's walk markers.
        string[] qmrkPos = new string[3]{ "Station_A", "Station_B", "Player" };

        foreach ( string posName in qmrkPos )
        {
            mRole.AddWalkMarker(GameObject.Find(posName).transform.position);
        }
        mRole.ScnObj.transform.localScale = GameDefines.mnRoleScale;

        return true;
    }

    private void ReleaseRole()
    {
        if ( mRole != null )
        {
            mRole.Release();
            mRole = null;
        }
    }

    /// <summary>
    /// The loading progress goes 0.7, then 0.8 after the scene change, 0.9 once the avatar exists,
    /// and 1 after queried data is done. OnLoadingFinished is handed to the loader as its finish
    /// callback.
    /// </summary>
    private IEnumerator LoadingStep()
    {
        SysLoading loadingMgr = GameMain.Inst.AddSysModule<SysLoading>(false);
        loadingMgr.Load(OnLoadingFinished);
        loadingMgr.SetLoadingStep(0.7f);

        // when the game starts, we load a home scene
        ClientServerCommon.SceneConfig scnCfg = ClientServerCommon.ConfigDatabase.sceneConfig;
        // Picks one scene of type 2 at random. Random.Range with int bounds excludes the upper
        // bound, so with 3 scenes the index is 0, 1 or 2. With none, the scene change and music
        // are skipped.
        int scnCount = scnCfg.GetSceneCountByType(2);

        if ( scnCount > 0 )
        {
            ClientServerCommon.SceneConfig.Scene scn = scnCfg.GetScentByIndexInType(
                                                            2, UnityEngine.Random.Range(0, scnCount));
            // Stored for ShowMainScene, which plays it once loading is finished.
            bgMsc = scn.SceneMusic;

            yield return loadingMgr.ChangeScene(
                string.Format("{0}/{1}", GameDefines.levPath, scn.SceneName));
            
            loadingMgr.OnChangingSceneFinished();
        }

        loadingMgr.SetLoadingStep(0.8f);

        // Found before LoadRole, so the new avatar takes the marker's world transform.
        mRoleMarker = GameObject.Find("Player");
        LoadRole();
        // The avatar object may appear only after Load returns, so the coroutine polls each frame
        // until both the role and its avatar object exist.
        while (mRole == null || mRole.Avt.AvtObj == null)
        {
            yield return null;
        }
        mRole.Stay();

        mCamChgAvt = GameObject.Find("Camera_ChangeAvatar");
        if ( mCamChgAvt != null )
        {
            mCamChgAvtIntPs = mCamChgAvt.transform.position;
            // Offset from the avatar's start position to the change-avatar camera; FocusRole adds
            // it to the avatar's current position so the camera keeps the same relative placement
            // wherever the avatar stands.
            mCamChgAvtOfs = mCamChgAvtIntPs - mRole.ScnObj.transform.position;
        }

        loadingMgr.SetLoadingStep(0.9f);

        SysQueryData sysQueryData = GameMain.Inst.GetSysModule<SysQueryData>();
        // When a data-query module is present, loading waits for it to finish and then removes it.
        if (sysQueryData != null)
        {
            while (!sysQueryData.IsQueryOtherDataFinished)
            {
                yield return null;
            }

            GameMain.Inst.DelSysModule<SysQueryData>();
        }

        loadingMgr.SetLoadingStep(1);
    }

    /// <summary>
    /// Before the tutorial has started, only the cartoon panel is shown here; otherwise the main
    /// scene appears directly.
    /// </summary>
    private void OnLoadingFinished()
    {
        if (!GameMain.Inst.GetSysModule<SysTutorial>().TutorialHasStarted)
        {
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlCartoon>().Show();
        }
        else
        {
            ShowMainScene();
        }
    }

    /// <summary>
    /// Lifts the UI event and tutorial pauses, shows the startup panels, and only then enables
    /// avatar movement input. The tutorial's OnUpdate runs once immediately after unpausing.
    /// </summary>
    public void ShowMainScene()
    {
        GameMain.Inst.GetSysModule<SysUIEnv>().PauseShowEvent = false;

        GameMain.Inst.GetSysModule<SysTutorial>().Pause = false;
        GameMain.Inst.GetSysModule<SysTutorial>().OnUpdate();

        ShowDefalutMainMenuPanel();

        GameMain.Inst.GetSysModule<SysFx>().StopAllMusic();
        mRole.IgornMovementInput = false;
        // The stored music is played once and then reset, so a later call does not restart it
        // after other music was stopped.
        if (bgMsc != string.Empty)
        {
            GameMain.Inst.GetSysModule<SysFx>().PlayMusic(bgMsc, true, 1f);
            bgMsc = string.Empty;
        }

        // The main camera is snapped to this object, and UnFocusRole later returns to it; until
        // this runs, mCamInHome is null and UnFocusRole skips its camera move.
        mCamInHome = GameObject.Find("Camera_InHome");
        SysCamera sysCam = GameMain.Inst.GetSysModule<SysCamera>();
        ObjectUtility.UnifyWorldTrans(mCamInHome, sysCam.MainCamObj);
    }

    /// <summary>
    /// Maps a UI type to a Show method. The types 1 and 3 and the type for the pass map cast data
    /// to int, so callers must pass a boxed int for those. The C# switch requires all case
    /// constants to differ, so none of the _UIType constants can equal 1, 2 or 3. Unknown types do
    /// nothing.
    /// </summary>
    public void ShowUI(int uiType, object data)
    {
        SysUIEnv ui = GameMain.Inst.GetSysModule<SysUIEnv>();
       
        switch (uiType)
        {
            case 1://其它玩家详细信息界面
                RequestMgr.Inst.Request(new QueryPlayerDataRequest((int)data, 1));
             
                break;
		    case 2: //查看自己的信息界面
                ui.GetUIModule<UIDlgProfile>().Show();
		    	break;
            case 3: // after a guild monster fight: the guild page, which opens the monster dialog again
                ShowSociation(typeof(UIPnlUnion));
                break;
            case _UIType.UIHomeScene:
                ShowMainMenu();
                break;
            case _UIType.UIPnlDungeonMap_Normal:
                ShowDungeon(-1, false);
                break;
            case _UIType.UIPnlDungeonMap_Hero:
                ShowDungeon(-1, true);
                break;
            case _UIType.UIPnlFans:
                ShowSociation(typeof(UIPnlFans));
                break;
            case _UIType.UIPnlFriends:
                ShowSociation(typeof(UIPnlFriends));
                break;
            case _UIType.UIPnlInventory_Equipment:
                ShowInventory(UIPnlInventory._Page.Equipment);
                break;
            case _UIType.UIPnlInventory_Item:
                ShowInventory(UIPnlInventory._Page.Item);
                break;
            case _UIType.UIPnlInventory_Other:
                ShowInventory(UIPnlInventory._Page.Other);
                break;
            case _UIType.UIPnlQuestPageGoal:
                ShowQuests(_UIType.UIPnlQuestPageGoal);
                break;
            case _UIType.UIPnlQuestPageJob:
                ShowQuests(_UIType.UIPnlQuestPageJob);
                break;
            case _UIType.UIPnlOpponents:
                ShowBattle(typeof(UIPnlOpponents));
                break;
            case _UIType.UIPnlMagicMirror:
                ShowMagicMirror();
                break;
            case _UIType.UIPnlMessageBattle:
                ShowBattleMessage(typeof(UIPnlMessageBattle));
                break;
            case _UIType.UIPnlPassMap:
                ShowPassMap((int)data);
                break;
            case _UIType.UIPnlShop:
                ShowShop();
                break;
            case _UIType.UIPnlRank:
                ShowRank();
                break;
            case _UIType.UIPnlSlave:
                ShowSociation(typeof(UIPnlSlave));
                break;
            case _UIType.UIPnlWpnChangeQuality:
                ShowWeapon(_UIType.UIPnlWpnChangeQuality);
                break;
            case _UIType.UIPnlWpnInherit:
                ShowWeapon(_UIType.UIPnlWpnInherit);
                break;
            case _UIType.UIPnlWpnStrengthen:
                ShowWeapon(_UIType.UIPnlWpnStrengthen);
                break;
        }
    }

    /// <summary>
    /// The pending default UI in the game context is used once and then reset to 0, so later calls
    /// fall back to the plain main menu. The top panel is shown outside the layer chain before
    /// either branch.
    /// </summary>
    private void ShowDefalutMainMenuPanel()
    {
        SysUIEnv ui = GameMain.Inst.GetSysModule<SysUIEnv>();

        ui.GetUIModule<UIPnlMainMenuTop>().Show();

        if (PlayerCache.Inst.GameContext.DefaultMainMenuUI != 0)
        {
            ShowUI(PlayerCache.Inst.GameContext.DefaultMainMenuUI,
                PlayerCache.Inst.GameContext.DefaultMainMenAddtionalData);
        }
        else
        {
            ShowMainMenu();
        }

        PlayerCache.Inst.GameContext.DefaultMainMenuUI = 0;
    }

    /// <summary>
    /// Only presses are handled. The tap's screen ray is tested against the 512 layer mask up to
    /// the pointer's ray depth. The avatar is moved to the hit point only while the camera is not
    /// focused on it, the avatar exists, and movement input is enabled.
    /// </summary>
    private void InputCb(POINTER_INFO ptr)
    {
        POINTER_INFO.INPUT_EVENT evt = ptr.evt;

        switch ( evt )
        {
            case POINTER_INFO.INPUT_EVENT.PRESS:
                SysCamera sysCam = GameMain.Inst.GetSysModule<SysCamera>();
                Ray ray = sysCam.MainCam.ScreenPointToRay(ptr.devicePos);

                RaycastHit rch;
                if ( Physics.Raycast(ray, out rch, ptr.rayDepth, 512) )
                {
                    if ( !mHasFocusRole && mRole != null && !mRole.IgornMovementInput )
                    {
                        // Stay is called before Move so the new target replaces whatever the
                        // avatar was doing.
                        mRole.Stay();
                        mRole.Move(true, rch.point, false, false, null);
                    }
                }
                break;
        }
    }

    private void GetToMirrorCb()
    {
        FocusRole();
    }

    /// <summary>
    /// Runs at most once until UnFocusRole. The avatar always stands and takes the marker's
    /// rotation. The focused flag is set only when the change-avatar camera exists, so without that
    /// camera taps still move the avatar.
    /// </summary>
    private void FocusRole()
    {
        if ( mHasFocusRole )
        {
            return;
        }

        mRole.Stand();
        if ( mRoleMarker != null )
        {
            mRole.ScnObj.transform.rotation = mRoleMarker.transform.rotation;
        }

        if ( mCamChgAvt != null )
        {
            mHasFocusRole = true;
            // Moves the camera object itself to the avatar plus the offset saved during loading,
            // then focuses the main camera on it with the same 0.4f argument that UnFocusRole
            // uses.
            mCamChgAvt.transform.position = mRole.ScnObj.transform.position + mCamChgAvtOfs;
            GameMain.Inst.GetSysModule<SysCamera>().Focus(mCamChgAvt.transform.position,
                                                        mCamChgAvt.transform.rotation,
                                                        0.4f);
        }
    }

    /// <summary>
    /// Undoes FocusRole: clears the flag, puts the avatar back in Stay, and focuses the main camera
    /// back on the home camera when one was found.
    /// </summary>
    private void UnFocusRole()
    {
        if ( !mHasFocusRole )
        {
            return;
        }

        mHasFocusRole = false;
        mRole.Stay();

        if ( mCamInHome != null )
        {
            GameMain.Inst.GetSysModule<SysCamera>().Focus(mCamInHome.transform.position,
                                                        mCamInHome.transform.rotation,
                                                        0.4f);
        }
    }
    #endregion

    public bool HasFocusRole
    {
        get { return mHasFocusRole; }
    }

    public UIRefreshControl RefreshCtrManage
    {
        get { return mRefreshCtrManager; }
    }

    /// <summary>
    /// 扣费，不足则显示对话框
    /// </summary>
    /// <param name="currentType">要哪种货币</param>
    /// <param name="cost">额度</param>
    /// <returns></returns>
    public bool DeductMoneyCostAndTryToShowDialog(int currentType, int cost)
    {
        return DeductMoneyCostAndTryToShowDialog(currentType, cost, null, null);
    }

    /// <summary>
    /// 扣费，不足则显示对话框
    /// </summary>
    /// <param name="currentType">要哪种货币</param>
    /// <param name="cost">额度</param>
    /// <param name="cb">ok 的回调</param>
    /// <param name="cbData">cd的参数</param>
    /// <returns></returns>
    public bool DeductMoneyCostAndTryToShowDialog(int currentType, int cost, UIDlgMessage.ShowData.Calback cb, object cbData)
    {
        // gold
        if (currentType == _CurrencyType.Gold)
        {
            if (cost > PlayerCache.Inst.MyPlayer.GameMoney)
            {
                ShowExchangeCurrencyPreConfirmDialog(currentType, cb, cbData);
                return false;
            }

            PlayerCache.Inst.MyPlayer.GameMoney -= cost;
        }
        // rmb
        else if (currentType == _CurrencyType.Coin)
        {
            if (cost > PlayerCache.Inst.MyPlayer.RealMoney)
            {
                ShowExchangeCurrencyPreConfirmDialog(currentType, cb, cbData);
                return false;
            }
            PlayerCache.Inst.MyPlayer.RealMoney -= cost;
        }
        else
        {
            Debug.LogError("Invalid current type");
            return false;
        }
        return true;
    }

    /// <summary>
    /// 扣费，不足则显示对话框
    /// </summary>
    /// <param name="currencyCostList"></param>
    /// <returns></returns>
    public bool DeductMoneyCostAndTryToShowDialog(Dictionary<int, int> currencyCostList)
    {
        bool isEnoughMoney = true;

        //先检查够不够
        foreach (var iCost in currencyCostList)
        {
            switch (iCost.Key)
            {
                case _CurrencyType.Gold:
                    if (iCost.Value > PlayerCache.Inst.MyPlayer.GameMoney)
                    {
                        ShowExchangeCurrencyPreConfirmDialog(iCost.Key);
                        isEnoughMoney = false;
                    }
                    break;
                case _CurrencyType.Coin:
                    if (iCost.Value > PlayerCache.Inst.MyPlayer.RealMoney)
                    {
                        ShowExchangeCurrencyPreConfirmDialog(iCost.Key);
                        isEnoughMoney = false;
                    }
                    break;                
                case _CurrencyType.Contribution:
                    if (iCost.Value > PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.Contribution)
                    {
                        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog("Not enought contribution");
                        isEnoughMoney = false;
                    }
                    break;
                default:
                    Debug.LogError("Invalid current type");
                    return false;
            }
            if (!isEnoughMoney)
            {
                return false;
            }
        }
        //再扣款
        foreach (var iCost in currencyCostList)
        {
            switch (iCost.Key)
            {
                case _CurrencyType.Gold:
                    PlayerCache.Inst.MyPlayer.GameMoney -= iCost.Value;
                    break;
                case _CurrencyType.Coin:
                    PlayerCache.Inst.MyPlayer.RealMoney -= iCost.Value;
                    break;                
                case _CurrencyType.Contribution:
                    PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.Contribution -= iCost.Value;
                    break;
            }
        }       

        return isEnoughMoney;
    }


    /// <summary>
    /// 不足时先弹出确认对话框
    /// </summary>
    /// <param name="currencyType"></param>
    public void ShowExchangeCurrencyPreConfirmDialog(int currencyType)
    {
        ShowExchangeCurrencyPreConfirmDialog(currencyType, null, null);
    }

    /// <summary>
    /// 不足时先弹出确认对话框
    /// </summary>
    /// <param name="currencyType"></param>
    /// <param name="cb">ok这个按钮的回调</param>
    /// <param name="cbData">ok这个按钮的回调的参数</param>
    public void ShowExchangeCurrencyPreConfirmDialog(int currencyType, UIDlgMessage.ShowData.Calback cb, object cbData)
    {
        // 保存实际的回掉函数用于兑换操作成功后继续回调此函数
        onExchangeDlgCloseCallback = cb;
        onExchangeDlgCloseCallbackData = cbData;

        var config = ClientServerCommon.ConfigDatabase.stringsConfig;
        UIDlgMessage.ShowData showData = new UIDlgMessage.ShowData();
        showData.closeCallback = cb;//如果取消按钮的话，走下面的回调
        showData.closeCallbackData = cbData;
        switch (currencyType)
        {
            case 1:
                showData.title = config.GetString(GameDefines.strBlkCodeUIDlgPurchaseExchange, "UIDlgPurchaseExchange_Text_addgold_title");
                showData.message = config.GetString(GameDefines.strBlkCodeUIDlgPurchaseExchange, "UIDlgPurchaseExchange_Text_addgold_contents");
                showData.OKText = config.GetString(GameDefines.strBlkCodeUIDlgPurchaseExchange, "UIDlgPurchaseExchange_Text_addgold_OK");
                GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(showData);
                break;
            case 2:
                showData.title = config.GetString(GameDefines.strBlkCodeUIDlgPurchaseExchange, "UIDlgPurchaseExchange_Text_addgold_title");
                showData.message = config.GetString(GameDefines.strBlkCodeUIDlgPurchaseExchange, "UIDlgPurchaseExchange_Text_addcoin_contents");
                showData.OKText = config.GetString(GameDefines.strBlkCodeUIDlgPurchaseExchange, "UIDlgPurchaseExchange_Text_OK");
                showData.OKCallback = OnPurchaseMoreMoney;//确定购买更多
                // Boxed here and unboxed as an int in OnPurchaseMoreMoney.
                showData.OKCallbackData = currencyType;
                GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(showData);
                break;
        }        
    }

    /// <summary>
    /// 确认后显示兑换货币对话框
    /// </summary>
    /// <param name="data">兑换货币的类型</param>
    private void OnPurchaseMoreMoney(object data)
    {
        int currencyType = (int)data;
        ShowExchangeCurrencyDlg(currencyType, onExchangeDlgCloseCallback, onExchangeDlgCloseCallbackData);
    }

    /// <summary>
    /// 显示集金，集蛙云，等对话框
    /// </summary>
    /// <param name="currencyType">兑换货币的类型</param>
    public static void ShowExchangeCurrencyDlg(int currencyType)
    {
        ShowExchangeCurrencyDlg(currencyType, null, null);
    }

    /// <summary>
    /// 显示集金，集蛙云，等对话框
    /// </summary>
    /// <param name="currencyType">兑换货币的类型</param>
    public static void ShowExchangeCurrencyDlg(int currencyType, UIDlgMessage.ShowData.Calback cb, object cbData)
    {
        switch (currencyType)
        {
            case 1:
                GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgGoldWash>().Show();
                break;
            case 2:
                if (!ClientServerCommon.ConfigDatabase.clientConfig.UseApplePay)
                {
                    GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgPurchaseExchange>().ShowDialog(currencyType, cb, cbData);
                }
                else
                {
                    GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgExchange>().ShowDialog(cb, cbData);
                }
                break;
        }
    }
    #region private fileds
    private UILayer mFirstUILayer;

    /// <summary>
    /// The scene object named "Player": where the avatar spawns, where the mirror walk ends, and
    /// the rotation the avatar takes when focused.
    /// </summary>
    private GameObject mRoleMarker;

    private GameObject mCamInHome;

    private GameObject mCamChgAvt;
    private Vector3 mCamChgAvtIntPs;
    private Vector3 mCamChgAvtOfs;

    /// <summary>
    /// True while the camera is focused on the avatar; it blocks tap movement and makes FocusRole
    /// and UnFocusRole idempotent.
    /// </summary>
    private bool mHasFocusRole = false;

    /// <summary>
    /// Scene music waiting to be played by ShowMainScene.
    /// </summary>
    private string bgMsc = string.Empty;
    #endregion

    #region class/struct UILayer
    /// <summary>
    /// A node in the singly linked chain of UI depths; swUIMdls lists the modules this layer has
    /// shown and not yet hidden.
    /// </summary>
    private class UILayer
    {
        public UILayer subLayer;
        public List<UIModule> swUIMdls = new List<UIModule>();
    }
    #endregion

    private MenuRole mRole;

    #region class/struct UIRefreshControl
    /// <summary>
    /// A single instance for the whole process, created on first request. It keeps one multicast
    /// delegate per integer handler type.
    /// </summary>
    public class UIRefreshControl
    {
        public delegate void RefreshControlHandler(object data);

        private static UIRefreshControl inst = null;

        private Dictionary<int, RefreshControlHandler> handlerList = new Dictionary<int, RefreshControlHandler>();

        private UIRefreshControl()
        {
        }
        public static UIRefreshControl CreatRefreshControl()
        {
            if (inst == null)
            {
                inst = new UIRefreshControl();
            }
            return inst;
        }

        /// <summary>
        /// Combines the handler into that type's delegate, or creates the entry, and returns the
        /// combined delegate. Adding the same handler twice means it runs twice.
        /// </summary>
        public RefreshControlHandler AddHandlerCb(RefreshControlHandler handler, int handlerType)
        {
            if (handlerList.ContainsKey(handlerType))
            {
                handlerList[handlerType] += handler;
                return handlerList[handlerType];
            }
            else
            {
                handlerList.Add(handlerType, handler);
                return handlerList[handlerType];
            }
        }

        /// <summary>
        /// Removes one occurrence of the handler. The key remains even when its delegate becomes
        /// null, which is why SetHandlerCbData checks for null; if the type is unknown, it returns
        /// null.
        /// </summary>
        public RefreshControlHandler ReduceHandlerCb(RefreshControlHandler handler, int handerType)
        {
            if (handlerList.ContainsKey(handerType))
            {
                handlerList[handerType] -= handler;
                return handlerList[handerType];
            }

            return null;
        }

        /// <summary>
        /// Returns null both for an unknown type and for a type whose handlers were all removed.
        /// </summary>
        public RefreshControlHandler GetHandlerCb(int handlerType)
        {
            if (handlerList.ContainsKey(handlerType))
            {
                return handlerList[handlerType];
            }

            return null;
        }

        /// <summary>
        /// Runs every handler registered under the type, synchronously, with data. Returns false
        /// when the type was never registered; a type whose handlers were all removed runs none.
        /// </summary>
        public bool SetHandlerCbData(int handlerType, object data)
        {
            if (handlerList.ContainsKey(handlerType))
            {
                RefreshControlHandler handler = handlerList[handlerType];
                if (handler != null)
                    handler(data); 
                return true;
            }

            return false;
        }
    }
    #endregion

    #region private field
    private SysMainMenu.UIRefreshControl mRefreshCtrManager;
    #endregion

    #region RMB and Gold deduct dialog
    /// <summary>
    /// Set by ShowExchangeCurrencyPreConfirmDialog and read by OnPurchaseMoreMoney, which connects
    /// the two dialog steps.
    /// </summary>
    private UIDlgMessage.ShowData.Calback onExchangeDlgCloseCallback;
    private object onExchangeDlgCloseCallbackData;
    #endregion
}
