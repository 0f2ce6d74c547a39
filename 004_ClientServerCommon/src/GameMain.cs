using System.Collections.Generic;
using UnityEngine;
using ClientServerCommon;

/// <summary>
/// The game's entry: holds the system modules, runs the game states one after another and drives
/// the modules and the request manager every frame.
/// </summary>
public class GameMain : MonoBehaviour
{
    private static GameMain inst;

    /// <summary>
    /// The scene GameMain starts in.
    /// </summary>
    public string startScene = "Start";
    private string curScene;

    private int curState = GameState.INV;
    private SysModule curStateMdl;
    private List<SysModule> sysMdls = new List<SysModule>();
    private List<SysModule> mdlTmpList = new List<SysModule>();
    private bool busyShown;

    private FacebookListener facebookListener;
    private GalviTraLisenter galviTraListener;
    private ApplePayListener applePayListener;
    private AppleJuiceListener appleJuiceListener;
    private IAPListener iapListener;

    public static GameMain Inst
    {
        get { return inst; }
    }

    public string StartScene
    {
        get { return startScene; }
    }

    public string CurScene
    {
        get { return curScene; }
    }

    private void Awake()
    {
        inst = this;
        curScene = startScene;
        DontDestroyOnLoad(gameObject);
    }

    private void Start()
    {
        ChangeState(GameState.INIT, null);
    }

    private void Update()
    {
        if (GameDefines.resLoadingMode == ResouceLoadingMode.AssetBundle)
        {
            AssetLoaderManager.Update();
        }

        RequestMgr.Inst.Update();

        if (curState == GameState.FRST_DL && GetSysModule<SysResDL>().IsFirstDLFinished)
        {
            CreateListeners();
            RequestMgr.Inst.Initialize(ConfigDatabase.clientConfig.UseLocalBusiness ? new LocalBusiness() : new ServerBusiness());
            ChangeState(GameState.CHECK_VERSION, null);
        }

        // A module may add or delete modules while it updates.
        mdlTmpList.Clear();
        mdlTmpList.AddRange(sysMdls);
        foreach (SysModule m in mdlTmpList)
        {
            if (sysMdls.Contains(m))
            {
                m.OnUpdate();
            }
        }

        UpdateBusyTip();
    }

    private void OnGUI()
    {
        mdlTmpList.Clear();
        mdlTmpList.AddRange(sysMdls);
        foreach (SysModule m in mdlTmpList)
        {
            m.OnGUIUpdate();
        }
    }

    private void OnDestroy()
    {
        // LocalBusiness writes its account file back here.
        RequestMgr.Inst.Dispose();
    }

    #region SysModule

    /// <summary>
    /// Returns the first module of type T or of a type derived from it, or null.
    /// </summary>
    public T GetSysModule<T>() where T : SysModule
    {
        foreach (SysModule m in sysMdls)
        {
            T t = m as T;
            if (t != null)
            {
                return t;
            }
        }
        return null;
    }

    /// <summary>
    /// Adds and initializes a module. An existing one is returned as it is, or replaced by a fresh
    /// one when replace is true.
    /// </summary>
    public T AddSysModule<T>(bool replace) where T : SysModule
    {
        return AddSysModule(typeof(T), replace) as T;
    }

    public void DelSysModule<T>() where T : SysModule
    {
        DelSysModule(GetSysModule<T>());
    }

    private SysModule AddSysModule(System.Type type, bool replace)
    {
        SysModule m = null;
        foreach (SysModule s in sysMdls)
        {
            if (type.IsInstanceOfType(s))
            {
                m = s;
                break;
            }
        }
        if (m != null)
        {
            if (!replace)
            {
                return m;
            }
            DelSysModule(m);
        }

        m = gameObject.AddComponent(type) as SysModule;
        sysMdls.Add(m);
        if (!m.Initialize())
        {
            Debug.LogError("Initialize system module failed : " + type.Name);
        }
        return m;
    }

    private void DelSysModule(SysModule m)
    {
        if (m == null || !sysMdls.Remove(m))
        {
            return;
        }
        if (m == curStateMdl)
        {
            curStateMdl = null;
        }
        m.Dispose();
        Destroy(m);
    }

    #endregion

    #region GameState

    public void ChangeState(int state, object userData)
    {
        ChangeState(state, false, userData);
    }

    /// <summary>
    /// Leaves the current state, deleting its module, and runs the new state's module with
    /// userData. Changing to the current state does nothing unless force is true.
    /// </summary>
    public void ChangeState(int state, bool force, object userData)
    {
        if (state == curState && !force)
        {
            return;
        }
        Debug.Log("ChangeState " + curState + " -> " + state);

        // SysQueryData's follow-up requests outlive QRY_DT; SysMainMenu deletes it when they are done.
        if (curStateMdl != null && !(curStateMdl is SysQueryData))
        {
            DelSysModule(curStateMdl);
        }
        curStateMdl = null;
        curState = state;

        switch (state)
        {
            case GameState.INIT:
                Init();
                ChangeState(GameState.FRST_DL, null);
                return;
            case GameState.FRST_DL:
                GetSysModule<SysResDL>().DownloadFirstResource();
                return;
        }

        System.Type mdlType = GetStateModuleType(state);
        if (mdlType == null)
        {
            Debug.LogError("Invalid game state " + state);
            return;
        }
        curStateMdl = AddSysModule(mdlType, false);
        curStateMdl.Run(userData);
    }

    private System.Type GetStateModuleType(int state)
    {
        switch (state)
        {
            case GameState.CHECK_VERSION:
                return typeof(SysUpgradeContent);
            case GameState.CNCT_SRV:
#if (UNITY_IOS || UNITY_ANDROID) && !UNITY_EDITOR
                if (ConfigDatabase.clientConfig.Publisher == _ProductPublisher.Tencent)
                {
                    return typeof(SysLogin_AppleJuice);
                }
#endif
                return typeof(SysLogin_Normal);
            case GameState.QRY_DT:
                return typeof(SysQueryData);
            case GameState.CRT_AVT:
                return typeof(SysAvtCrt);
            case GameState.MN_MENU:
                return typeof(SysMainMenu);
            case GameState.BATTLE:
                return typeof(SysBtPlayer);
        }
        return null;
    }

    private void Init()
    {
        if (GameDefines.resLoadingMode == ResouceLoadingMode.Folder)
        {
            ResWrapper.ResCreator = new ResCreatorFolder();
        }
        else if (GameDefines.resLoadingMode == ResouceLoadingMode.AssetBundle)
        {
            AssetLoaderManager.Initialize();
            ResWrapper.ResCreator = new ResCreatorAssetBundle();
        }

        // SysFx reads SysPrefs and the UI camera of SysUIEnv, SysResDL reads SysPrefs.
        AddSysModule<SysPrefs>(false);
        SysUIEnv sysUIEnv = AddSysModule<SysUIEnv>(false);
        AddSysModule<SysFx>(false);
        AddSysModule<SysCamera>(false);
        AddSysModule<SysStats>(false);
        AddSysModule<SysQuest>(false);
        AddSysModule<SysResDL>(false);
        AddSysModule<SysInput>(false);
        AddSysModule<SysTutorial>(false);
        AddSysModule<SysIconManger>(false);

        foreach (UIModuleData d in GameDefines.GetAllUIModuleDatas())
        {
            sysUIEnv.RegisterUIModule(d.type, d.prefabPath, d.prefabName);
        }
    }

    /// <summary>
    /// The listeners need the client config, so they are created once the first download is done.
    /// </summary>
    private void CreateListeners()
    {
        ClientConfig cfg = ConfigDatabase.clientConfig;

        FacebookListener.CreateOnGameObject(gameObject);
        facebookListener = gameObject.GetComponent<FacebookListener>();
        facebookListener.Initialize(cfg.FacebookAppID, cfg.FacebookPermision);

        if (cfg.Publisher == _ProductPublisher.Tencent)
        {
            AppleJuiceListener.CreateOnGameObject(gameObject);
            appleJuiceListener = gameObject.GetComponent<AppleJuiceListener>();
            iapListener = new Tencent_IAPListener();
        }
        else
        {
            iapListener = new Test_IAPListener();
        }

        if (cfg.UseApplePay)
        {
            ApplePayListener.CreateOnGameObject(gameObject);
            applePayListener = gameObject.GetComponent<ApplePayListener>();
        }

        if (cfg.Publisher == _ProductPublisher.GalviTra)
        {
            galviTraListener = GalviTraLisenter.CreateOnGameObject(gameObject);
            galviTraListener.Initialize(cfg.AppID, cfg.Secret);
        }
    }

    private void UpdateBusyTip()
    {
        bool waiting = RequestMgr.Inst.WaitingResponse;
        if (waiting == busyShown)
        {
            return;
        }
        busyShown = waiting;
        UITipBusy tip = GetSysModule<SysUIEnv>().GetUIModule<UITipBusy>();
        if (waiting)
        {
            tip.Show();
        }
        else
        {
            tip.Hide();
        }
    }

    #endregion

    /// <summary>
    /// Told the new scene name once a scene change is done.
    /// </summary>
    public void NoticeScnChg(string scnName)
    {
        curScene = scnName;
    }

    #region Listeners

    public IAPListener GetIAPListener()
    {
        return iapListener;
    }

    public FacebookListener GetFacebookLinstener()
    {
        return facebookListener;
    }

    public GalviTraLisenter GetGalviTraListener()
    {
        return galviTraListener;
    }

    public ApplePayListener GetApplePayListener()
    {
        return applePayListener;
    }

    /// <summary>
    /// Shares through the microblog view for the Tencent publisher, otherwise through Facebook:
    /// as an uploaded image when uploadImage is true, else as a wall post.
    /// </summary>
    public void ShareMessage(bool toWall, int microblogType, string message, string caption, bool uploadImage,
        string imageCaption, string imageUrl, UIButton triggerButton)
    {
        if (appleJuiceListener != null)
        {
            appleJuiceListener.LaunchMicroblogView(microblogType, 0, message, caption, imageUrl, triggerButton);
        }
        else if (uploadImage)
        {
            RequestMgr.Inst.Request(new UploadImageToFaceboolRequest(imageUrl, imageCaption, triggerButton));
        }
        else if (toWall)
        {
            facebookListener.ShareMessage(caption, caption, message, GameDefines.facebookAppImageLink, imageUrl, null);
        }
    }

    #endregion
}
