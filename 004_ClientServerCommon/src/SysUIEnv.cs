/*
 * Runs the UI system module. Initialize builds the UI camera, the input manager, the sprite and
 * font managers and an effects root. The module keeps a registry of UI module types, and each one
 * is created from its prefab the first time it is requested. Every frame, every loaded module is
 * ticked and a queue of show events is advanced. The next event runs only after the module shown
 * by the previous one is hidden. LockUIInput swaps the raycast and camera masks so input can be
 * limited to one tagged control. The currency helpers check and deduct player balances and open
 * exchange dialogs when funds fall short.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ClientServerCommon;
using UnityEngine;

public class SysUIEnv : SysModule
{
    /// <summary>
    /// Base for a queued request to show a module. A subclass overrides Execute to return true once
    /// it has shown its module and set UIModule, which UpdateShowEvent then records as the module
    /// to wait on. The base Execute returns false, so a plain instance stays at the head of the
    /// queue and holds back every later event.
    /// </summary>
    public class UIModleShowEvent
    {
        protected object data;
        protected UIModule uiModile;

        public UIModleShowEvent(object data)
        {
            this.data = data;
        }

        public object Data { get { return data; } }
        public UIModule UIModule { get { return uiModile; } set { uiModile = value; } }

        public virtual bool Execute()
        {
            return false;
        }
    }
    
    /// <summary>
    /// Pending show events in arrival order. Only the head is tried each frame, and it is removed
    /// only after its Execute returns true.
    /// </summary>
    private LinkedList<UIModleShowEvent> showEventsList = new LinkedList<UIModleShowEvent>();
    private bool pauseShowEvent;
    /// <summary>
    /// Module shown by the last executed event; while it is still shown the queue does not advance.
    /// UnloadUIModule clears it when that module is unloaded.
    /// </summary>
    public UIModule preShowUIModual;

    public void ClearShowEventsList()
    {
        showEventsList.Clear();
    }

    public void AddShowEvent(UIModleShowEvent showEvent)
    {
        showEventsList.AddLast(showEvent);
    }

    #region Camera

    /// <summary>
    /// Each DynamicLocalZ read steps down by 0.1 from 100 and wraps back to 100 below 50, giving
    /// about 500 depths before values repeat.
    /// </summary>
    private const float dySpaceZ = 0.1f;
    private const float dyMinLclZ = 50.0f;
    private const float dyMaxLclZ = 100.0f;

    #endregion

    private float cameraScaleRate = 1.0f;
    private float uiModuleScaleRate = 1.0f;
    private UIPanelMgrEx pnlMgr = new UIPanelMgrEx();

    /// <summary>
    /// Registry entry that pairs a UIModule type with its prefab path. mdl stays null until Create
    /// instantiates the prefab and returns to null on Destroy, so the same entry can be loaded and
    /// unloaded repeatedly.
    /// </summary>
    private class UIMdlUnit
    {
        public UIModule mdl;
        public System.Type uiClass;
        public string resourceName;

        public void Create()
        {
            if (mdl != null)
            {
                return;
            }
            // The path is the UI root plus the resPath/resName given to RegisterUIModule. If
            // loading yields null, mdl stays null, so GetUIModule returns null.
            GameObject mdlObj = ResWrapper.NewGameObject(GameDefines.uiPath + "/" + resourceName);
            if (mdlObj == null)
                return;
            mdl = mdlObj.GetComponent(uiClass) as UIModule;
            // The prefab must carry a component of the registered type; Initialize then runs once
            // per instantiation.
            Debug.Assert(mdl != null, "Load UI Module failed : " + uiClass.Name + " " + mdlObj.name);
            mdl.Initialize();
        }

        public void Destroy()
        {
            if (mdl != null)
            {
                // Dispose runs before the GameObject is destroyed, so the module can release its
                // own resources first.
                mdl.Dispose();
                GameObject.Destroy(mdl.gameObject);
                mdl = null;
            }
        }
    }

    /// <summary>
    /// Keyed by Type.Name, the short type name, so two UIModule types with the same name in
    /// different namespaces cannot both be registered.
    /// </summary>
    private Dictionary<string, UIMdlUnit> uiMdls = new Dictionary<string, UIMdlUnit>();

    //容器Root
    private GameObject uiCamObj, uiRtObj;

    //设置UICamera
    private Camera uiCam;

    private GameObject uiMgr, uiSprMgr, uiFntMgr;

    //根节点下挂的特效
    private GameObject uiFxRtObj;

    private float dyLclZ;

    public UIPanelMgrEx UIPnlMgr { get { return pnlMgr; } }
    public GameObject UIRoot { get { return uiRtObj; } }
    public GameObject UIFxRoot { get { return uiFxRtObj; } }
    public Camera UICam { get { return uiCam; } }
    public float UICameraScaleRate { get { return cameraScaleRate; } }
    public float UIModuleScaleRate { get { return uiModuleScaleRate; } }
    /// <summary>
    /// The getter has a side effect: every read moves the shared counter, so two reads give two
    /// different depths. After Initialize the first read gives 99.9 plus BottomMostPanelZ and the
    /// next gives 99.8. A read that would fall below 50 returns 100 plus that offset instead.
    /// </summary>
    public float DynamicLocalZ
    {
        get
        {
            dyLclZ -= dySpaceZ;
            if (dyLclZ < dyMinLclZ)
            {
                dyLclZ = dyMaxLclZ;
            }
            return dyLclZ + UIPnlMgr.BottomMostPanelZ;
        }
    }

    /// <summary>
    /// Scratch list reused by OnUpdate, so that a new list is not allocated every frame.
    /// </summary>
    private List<UIMdlUnit> mdlTmpList = new List<UIMdlUnit>();

    /// <summary>
    /// Only records the type and prefab path; nothing loads until LoadUIModule or GetUIModule is
    /// called. A type name that is already registered returns false and leaves the first entry
    /// unchanged.
    /// </summary>
    public bool RegisterUIModule(System.Type type, string resPath, string resName)
    {
        if (uiMdls.ContainsKey(type.Name))
        {
            return false;
        }
        Debug.Assert(type.IsSubclassOf(typeof(UIModule)));
        UIMdlUnit mdlUnit = new UIMdlUnit();
        mdlUnit.uiClass = type;
        mdlUnit.resourceName = resPath + "/" + resName;
        uiMdls.Add(type.Name, mdlUnit);

        return true;
    }

    /// <summary>
    /// Returns true for any registered type even if Create failed to load the prefab;
    /// IsUIModuleLoaded tells whether an instance exists.
    /// </summary>
    public bool LoadUIModule(System.Type type)
    {
        if (!uiMdls.ContainsKey(type.Name))
        {
            return false;
        }
        if (uiMdls[type.Name].mdl == null)
        {
            uiMdls[type.Name].Create();
        }
        return true;
    }

    /// <summary>
    /// Returns true for any registered type, loaded or not. The entry stays registered, so the
    /// module can be created again later.
    /// </summary>
    public bool UnloadUIModule(System.Type type)
    {
        if (!uiMdls.ContainsKey(type.Name))
        {
            return false;
        }

        if (uiMdls[type.Name].mdl == preShowUIModual)
        {
            preShowUIModual = null;
        }

        uiMdls[type.Name].Destroy();
        return true;
    }

    public bool IsUIModuleLoaded(System.Type type)
    {
        if (!uiMdls.ContainsKey(type.Name))
        {
            return false;
        }
        return uiMdls[type.Name].mdl != null;
    }

    /// <summary>
    /// Creates the module lazily on first access. Returns null if the type is unregistered, the
    /// prefab failed to load or the component is not a T.
    /// </summary>
    public T GetUIModule<T>() where T : UIModule
    {
        System.Type type = typeof(T);
        if (!uiMdls.ContainsKey(type.Name))
        {
            return null;
        }
        if (uiMdls[type.Name].mdl == null)
        {
            uiMdls[type.Name].Create();
        }
        return uiMdls[type.Name].mdl as T;
    }

    public UIModule GetUIModule(System.Type t)
    {
        if (!uiMdls.ContainsKey(t.Name))
        {
            return null;
        }
        if (uiMdls[t.Name].mdl == null)
        {
            uiMdls[t.Name].Create();
        }
        return uiMdls[t.Name].mdl;
    }

    /// <summary>
    /// Computes the camera and module scale rates and registers the UI camera and Camera.main with
    /// UIManager. Hands the final module scale to the panel manager before initializing it, and
    /// resets the dynamic Z counter.
    /// </summary>
    public override bool Initialize()
    {
        uiCamObj = ResWrapper.NewUIObject(GameDefines.uiPackPath, GameDefines.uiCmnPath + "/UICamera");
        uiCamObj.name = "UICamera";
        uiCam = (Camera)uiCamObj.GetComponent("Camera");
        uiCam.cullingMask = 8452;
        // Orthographic size is half the shorter screen side, and cameraScaleRate compares it with
        // 160; for example, a 640x960 screen gives size 320 and rate 2.
        uiCam.orthographicSize = Mathf.Min(Screen.width, Screen.height) / 2.0f;
        cameraScaleRate = uiCam.orthographicSize / 160.0f;

        //最长边适配，短边裁剪
        if (Screen.dpi != 0)
        {
            // Fits a 480x320 design, and the 1.5 aspect ratio decides which side binds. For
            // example, 1136x640 has ratio 1.775, above 1.5, so the rate is 640/320 = 2. A 1024x768
            // screen has ratio 1.33, so the rate is 1024/480 ≈ 2.13. When dpi is 0 this block is
            // skipped and the rate stays 1, which also avoids dividing by dpi.
            float targetWidth = 480;
            float targetHeight = 320;
            float targetRate = targetWidth / targetHeight;
            float screenRate = (float)Screen.width / (float)Screen.height;
            if (screenRate > targetRate)
            {
                uiModuleScaleRate = Screen.height / targetHeight;
            }
            else
            {
                uiModuleScaleRate = Screen.width / targetWidth;
            }

            // Caps the physical size: 320*1.6/132 ≈ 3.88 is the largest design height allowed in
            // inches (pixels divided by dpi). For example, at rate 2 on a 132 dpi screen the
            // mapped size is 640/132 ≈ 4.85, which is above 3.88, so the rate drops to
            // (3.88/320)*132 = 1.6.
            float maxCutRate = 1.6f;
            float minCutWindowDesignedScale = 132f;
            float maxCutModuleScreenRate = targetHeight * maxCutRate / minCutWindowDesignedScale;
            float mappedModuleSize = targetHeight * uiModuleScaleRate / Screen.dpi;
            if (mappedModuleSize > maxCutModuleScreenRate)
            {
                uiModuleScaleRate = (maxCutModuleScreenRate / targetHeight) * Screen.dpi;
            }
        }
        Debug.Log(string.Format("DPI:{0} Width:{1} Height:{2}", Screen.dpi, Screen.width, Screen.height));

        pnlMgr.UIModuleScaleRate = uiModuleScaleRate;

        uiRtObj = ObjectUtility.FindChildObject(uiCamObj, "UIContainer");
        uiMgr = ResWrapper.NewUIObject(GameDefines.uiPackPath, GameDefines.uiCmnPath + "/UIManager");
        uiMgr.name = "UIManager";
        // Raycasts and camera 0 use the UI camera, and Camera.main becomes camera 1; LockUIInput
        // and UnlockUIInput later swap the masks of these same two indices.
        UIManager.instance.rayCamera = uiCam;
        UIManager.instance.rayMask = 2304;
        UIManager.instance.RemoveCamera(0);
        UIManager.instance.AddCamera(uiCam, 2304, float.PositiveInfinity, 0);
        UIManager.instance.AddCamera(UnityEngine.Camera.main, 4096, float.PositiveInfinity, 1);
        uiSprMgr = new GameObject("SpriteManager");
        uiSprMgr.AddComponent(typeof(SpriteManager));

        uiFntMgr = ResWrapper.NewUIObject(GameDefines.uiPackPath, GameDefines.uiCmnPath + "/UIFontManager");
        uiFntMgr.name = "UIFontManager";
        uiFxRtObj = new GameObject("FxRoot");

        // The effects root hangs under the UI container inside the camera object; DisposeUIMdls
        // clears its children.
        ObjectUtility.AttachToParentAndResetLocalTrans(uiRtObj, uiFxRtObj);

        //场景变换时不销毁
        GameObject.DontDestroyOnLoad(uiCamObj);
        GameObject.DontDestroyOnLoad(uiMgr);
        GameObject.DontDestroyOnLoad(uiSprMgr);
        GameObject.DontDestroyOnLoad(uiFntMgr);

        pnlMgr.Initialize();

        // Starts the dynamic Z counter at its top value.
        dyLclZ = dyMaxLclZ;

        return true;
    }

    /// <summary>
    /// Destroys the root objects and then every module. The keys are copied first because removing
    /// entries while enumerating a Dictionary throws.
    /// </summary>
    public override void Dispose()
    {
        GameObject.Destroy(uiCamObj);
        GameObject.Destroy(uiMgr);
        GameObject.Destroy(uiSprMgr);
        GameObject.Destroy(uiFntMgr);

        List<string> dlgTypeNameList = new List<string>();

        foreach (KeyValuePair<string, UIMdlUnit> pair in uiMdls)
        {
            dlgTypeNameList.Add(pair.Key);
        }
        foreach (string tn in dlgTypeNameList)
        {
            if (uiMdls.ContainsKey(tn))
            {
                uiMdls[tn].Destroy();
                uiMdls.Remove(tn);
            }
        }
        uiMdls.Clear();

        pnlMgr.Dispose();
    }

    //Process Runtime system logic here, Do not include graphics draw call.
    public override void Run(System.Object usd)
    {
    }

    /// <summary>
    /// Loaded modules are snapshotted first, so an UpdateUI that loads or unloads modules does not
    /// change the dictionary mid-enumeration. The null check skips modules destroyed earlier in the
    /// same pass.
    /// </summary>
    public override void OnUpdate()
    {
        mdlTmpList.Clear();

        foreach (KeyValuePair<string, UIMdlUnit> pair in uiMdls)
        {
            if (pair.Value.mdl != null)
            {
                mdlTmpList.Add(pair.Value);
            }
        }
        foreach (UIMdlUnit mu in mdlTmpList)
        {
            if (mu.mdl != null)
            {
                mu.mdl.UpdateUI();
            }
        }

        System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
        stopWatch.Start();
        // Show events advance at most once per frame, after all modules have updated.
        UpdateShowEvent();
        stopWatch.Stop();
    }

    public bool PauseShowEvent
    {
        get
        {
            return pauseShowEvent;
        }
        set
        {
            pauseShowEvent = value;
        }
    }

    /// <summary>
    /// A pause, a previous module that is still shown, or an empty queue each skip the frame. A
    /// head event whose Execute returns false stays queued and is retried next frame.
    /// </summary>
    private void UpdateShowEvent()
    {
        if (pauseShowEvent)
        {
            return;
        }

        if (preShowUIModual != null && preShowUIModual.IsShown)
        {
            return;
        }

        if (showEventsList.Count == 0)
        {
            return;
        }

        UIModleShowEvent showEvent = showEventsList.First.Value;
        if (showEvent.Execute())
        {
            preShowUIModual = showEvent.UIModule;
            showEventsList.RemoveFirst();
        }
    }

    public override void OnGUIUpdate()
    {
    }

    /// <summary>
    /// Destroys loaded modules not marked persistent but keeps their registry entries, so
    /// GetUIModule can create them again. Also destroys everything under the effects root.
    /// </summary>
    public void DisposeUIMdls()
    {
        List<string> mdlList = new List<string>();

        foreach (KeyValuePair<string, UIMdlUnit> pair in uiMdls)
        {
            if (pair.Value.mdl != null && !pair.Value.mdl.persistent)
            {
                mdlList.Add(pair.Key);
            }
        }
        foreach (string mdl in mdlList)
        {
            if (uiMdls.ContainsKey(mdl))
            {
                uiMdls[mdl].Destroy();
            }
        }

        ObjectUtility.DestroyChildObjects(uiFxRtObj);
    }

    public void HideUIMdls()
    {
        foreach (KeyValuePair<string, UIMdlUnit> pair in uiMdls)
        {
            if (pair.Value.mdl != null && pair.Value.mdl.IsShown)
            {
                pair.Value.mdl.Hide();
            }
        }
    }

    /// <summary>
    /// Hides every shown module except the one whose registry key equals exceptUIModule.Name.
    /// </summary>
    public void HideUIMdls(System.Type exceptUIModule)
    {
        foreach (KeyValuePair<string, UIMdlUnit> pair in uiMdls)
        {
            if (exceptUIModule.Name != pair.Key)
            {
                if (pair.Value.mdl != null && pair.Value.mdl.IsShown)
                {
                    pair.Value.mdl.Hide();
                }
            }
        }
    }

    /// <summary>
    /// Control currently moved to a locked layer, and its layer before locking; UnlockUIInput
    /// restores that layer.
    /// </summary>
    private GameObject lockedUIObject;
    private int lockedUIObjectOriginalLayer;

    /// <summary>
    /// Undoes any earlier lock first, so at most one control is locked. An empty tag skips the
    /// lookup but still swaps the masks. A tag that is not found logs an error and returns before
    /// the masks change, so input stays unlocked.
    /// </summary>
    public void LockUIInput(string controlTag)
    {
        UnlockUIInput();
        if (controlTag != string.Empty)
        {
            GameObject lockedControl = GameObject.FindWithTag(controlTag);
            if (lockedControl == null)
            {
                Debug.LogError(string.Format("Control with tag ({0}) not found", controlTag));
                return;
            }
            lockedUIObject = lockedControl;
            lockedUIObjectOriginalLayer = lockedControl.layer;
            // Moves the control to the locked counterpart of its uiLayer or sceneUILayer.
            switch (lockedControl.layer)
            {
                case GameDefines.uiLayer:
                    lockedControl.layer = GameDefines.lockedUILayer;
                    break;
                case GameDefines.sceneUILayer:
                    lockedControl.layer = GameDefines.lockedSceneUILayer;
                    break;
                default:
                    Debug.LogError(string.Format("Locking controll ({0}) should be in UI layer.", controlTag));
                    break;
            }
        }
        UIManager.instance.rayMask = 10240;
        UIManager.instance.SetCameraLayerMask(0, 10240, float.PositiveInfinity);
        UIManager.instance.SetCameraLayerMask(1, 16384, float.PositiveInfinity);
    }

    public void UnlockUIInput()
    {
        if (lockedUIObject != null)
        {
            lockedUIObject.layer = lockedUIObjectOriginalLayer;
            lockedUIObject = null;
        }
        UIManager.instance.rayMask = 2304;
        UIManager.instance.SetCameraLayerMask(0, 2304, float.PositiveInfinity);
        UIManager.instance.SetCameraLayerMask(1, 4096, float.PositiveInfinity);
    }

    /// <summary>
    /// True when the layer equals uiLayer, ignoreRayTestLayer, uiIvsLayer or lockedUILayer; any
    /// other layer, lockedSceneUILayer included, gives false.
    /// </summary>
    public bool IsUIObject(GameObject gameObject)
    {
        int layer = gameObject.layer;
        return layer == GameDefines.uiLayer || layer == GameDefines.ignoreRayTestLayer
                || layer == GameDefines.uiIvsLayer || layer == GameDefines.lockedUILayer;
    }

    // Return vailue -> Will did the deduct operation
    //1. Personal game money ,2. Player real money
    public bool DeductMoneyCostAndTryToShowDialog(int currentType, int cost)
    {
        return DeductMoneyCostAndTryToShowDialog(currentType, cost, null, null);
    }

    // Return vailue -> Will did the deduct operation
    //1. Personal game money ,2. Player real money
    public bool DeductMoneyCostAndTryToShowDialog(int currentType, int cost, UIDlgMessage.ShowData.Calback cb, object cbData)
    {
        // When the balance covers the cost it is subtracted in PlayerCache. When it is short, the
        // exchange pre-confirm dialog opens with cb and the method returns false without
        // deducting. For example, GameMoney 100 with a Gold cost of 150 shows the dialog, while a
        // cost of 80 leaves 20; a cost equal to the balance leaves 0.
        switch (currentType)
        {
            case _CurrencyType.Gold:
                if (cost > PlayerCache.Inst.MyPlayer.GameMoney)
                {
                    ShowExchangeCurrencyPreConfirmDialog(currentType, cb, cbData);
                    return false;
                }
                PlayerCache.Inst.MyPlayer.GameMoney -= cost;
                break;
            case _CurrencyType.Coin:
                if (cost > PlayerCache.Inst.MyPlayer.RealMoney)
                {
                    ShowExchangeCurrencyPreConfirmDialog(currentType, cb, cbData);
                    return false;
                }
                PlayerCache.Inst.MyPlayer.RealMoney -= cost;
                break;
            default:
                Debug.LogError("Invalid current type");
                return false;
        }
        return true;
    }

    /// <summary>
    /// Works in two passes. The first pass checks every currency and stops at the first shortfall
    /// with nothing deducted. Only if all checks pass does the second pass subtract every cost, so
    /// the deduction is all or nothing. A Contribution shortfall shows a plain message rather than
    /// an exchange dialog, and an empty dictionary returns true.
    /// </summary>
    public bool DeductMoneyCostAndTryToShowDialog(Dictionary<int, int> currencyCostList)
    {
        foreach (KeyValuePair<int, int> pair in currencyCostList)
        {
            switch (pair.Key)
            {
                case _CurrencyType.Gold:
                    if (pair.Value > PlayerCache.Inst.MyPlayer.GameMoney)
                    {
                        ShowExchangeCurrencyPreConfirmDialog(pair.Key);
                        return false;
                    }
                    break;
                case _CurrencyType.Coin:
                    if (pair.Value > PlayerCache.Inst.MyPlayer.RealMoney)
                    {
                        ShowExchangeCurrencyPreConfirmDialog(pair.Key);
                        return false;
                    }
                    break;
                case _CurrencyType.Contribution:
                    if (pair.Value > PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.Contribution)
                    {
                        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog("Not enought contribution");
                        return false;
                    }
                    break;
                default:
                    Debug.LogError("Invalid current type");
                    return false;
            }
        }
        foreach (KeyValuePair<int, int> pair in currencyCostList)
        {
            switch (pair.Key)
            {
                case _CurrencyType.Gold:
                    PlayerCache.Inst.MyPlayer.GameMoney -= pair.Value;
                    break;
                case _CurrencyType.Coin:
                    PlayerCache.Inst.MyPlayer.RealMoney -= pair.Value;
                    break;
                case _CurrencyType.Contribution:
                    PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.Contribution -= pair.Value;
                    break;
            }
        }
        return true;
    }

    public void ShowExchangeCurrencyPreConfirmDialog(int currencyType)
    {
        ShowExchangeCurrencyPreConfirmDialog(currencyType, null, null);
    }

    /// <summary>
    /// Keeps cb and cbData in fields as well as on the dialog, so OnPurchaseMoreMoney can forward
    /// them if the player goes on to buy. Type 1 only shows a message, type 2 wires OK to
    /// OnPurchaseMoreMoney with the type as data, and any other value shows nothing.
    /// </summary>
    public void ShowExchangeCurrencyPreConfirmDialog(int currencyType, UIDlgMessage.ShowData.Calback cb, object cbData)
    {
        onExchangeDlgCloseCallback = cb;
        onExchangeDlgCloseCallbackData = cbData;
        UIDlgMessage.ShowData showData = new UIDlgMessage.ShowData();

        showData.closeCallback = cb;
        showData.closeCallbackData = cbData;
        switch (currencyType)
        {
            case 1:
                showData.title = ClientServerCommon.ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIDlgPurchaseExchange, "UIDlgPurchaseExchange_Text_addgold_title");
                showData.message = ClientServerCommon.ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIDlgPurchaseExchange, "UIDlgPurchaseExchange_Text_addgold_contents");
                showData.OKText = ClientServerCommon.ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIDlgPurchaseExchange, "UIDlgPurchaseExchange_Text_addgold_OK");
                GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(showData);
                break;
            case 2:
                showData.title = ClientServerCommon.ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIDlgPurchaseExchange, "UIDlgPurchaseExchange_Text_addgold_title");
                showData.message = ClientServerCommon.ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIDlgPurchaseExchange, "UIDlgPurchaseExchange_Text_addcoin_contents");
                showData.OKText = ClientServerCommon.ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIDlgPurchaseExchange, "UIDlgPurchaseExchange_Text_OK");
                showData.OKCallback = OnPurchaseMoreMoney;
                showData.OKCallbackData = currencyType;
                GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(showData);
                break;
        }
    }

    private void OnPurchaseMoreMoney(object data)
    {
        // data is the boxed currency type set as OKCallbackData in
        // ShowExchangeCurrencyPreConfirmDialog.
        int currencyType = (int)data;
        ShowExchangeCurrencyDlg(currencyType, onExchangeDlgCloseCallback, onExchangeDlgCloseCallbackData);
    }

    private UIDlgMessage.ShowData.Calback onExchangeDlgCloseCallback;
    private object onExchangeDlgCloseCallbackData;

    public static void ShowExchangeCurrencyDlg(int currencyType)
    {
        ShowExchangeCurrencyDlg(currencyType, null, null);
    }

    /// <summary>
    /// Type 1 opens UIDlgGoldWash. Type 2 opens UIDlgPurchaseExchange, or UIDlgExchange when
    /// clientConfig.UseApplePay is set, and passes the close callback along. Other types do
    /// nothing. Being static, it reaches the modules through GameMain.
    /// </summary>
    public static void ShowExchangeCurrencyDlg(int currencyType, UIDlgMessage.ShowData.Calback cb, object cbData)
    {
        switch (currencyType)
        {
            case 1:
                GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgGoldWash>().Show();
                break;
            case 2:
                if (!ConfigDatabase.clientConfig.UseApplePay)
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
}
