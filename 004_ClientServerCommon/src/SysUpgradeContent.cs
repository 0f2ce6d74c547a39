/*
 * Runs the startup update flow as a coroutine launched by Run. The flow opens the loading module
 * and returns to the start scene, and when Publisher is 2 it waits for the plugins to initialize.
 * It then sends a version check, waits for the reply and waits for the game content download.
 * Last, it adds notifications and switches to the CNCT_SRV state. OnReceiveVersionData and
 * OnCheckVersionFailed handle the reply. On failure a dialog's only button calls CheckVersion
 * again, so the coroutine keeps waiting until a reply arrives.
 */
using System.Collections;
using ClientServerCommon;
using UnityEngine;

public class SysUpgradeContent : SysModule
{
    /// <summary>
    /// Set by OnReceiveVersionData and reset by each CheckVersion call; LoadingStep polls it every
    /// frame.
    /// </summary>
    private bool versionDataRecevied = false;

    public override bool Initialize()
    {
        return true;
    }

    public override void Dispose()
    {
    }

    public override void OnUpdate()
    {
    }

    public override void OnGUIUpdate()
    {
    }

    #region System Utility Function

    public override void Run(System.Object usd)
    {
        // The coroutine is started by name, so the method must keep the name LoadingStep.
        StartCoroutine("LoadingStep");
    }

    IEnumerator LoadingStep()
    {
        SysLoading sysLoading = GameMain.Inst.AddSysModule<SysLoading>(false);
        sysLoading.Load(null);
        sysLoading.ShowLoadingBar(false);
        GameMain.Inst.GetSysModule<SysFx>().StopAllMusic();
        //Go to start scene
        if (GameMain.Inst.CurScene != GameMain.Inst.StartScene)
        {
            yield return sysLoading.ChangeScene(GameMain.Inst.StartScene);
            sysLoading.OnChangingSceneFinished();
        }

        //预备多渠道包内部参数
        if (ConfigDatabase.clientConfig.Publisher == 2)
        {
            // Each check waits frame by frame until the plugin is ready before the flow continues.
            while (!AppleJuicePlugin.HasInitialized())
            {
                yield return null;
            }

            while (ConfigDatabase.clientConfig.UseApplePay && !ApplePayPlugin.HasInitialized())
            {
                yield return null;
            }
        }

        //Check version
        CheckVersion(null);
        //Start check version and waiting
        while (!versionDataRecevied)
        {
            yield return null;
        }
        //Upgrade game data
        GenericRequest req = new GenericRequest();
        // The generic request stays open during the content download and is answered with the same
        // ID once the download finishes.
        RequestMgr.Inst.Request(req);
        SysResDL dl = GameMain.Inst.GetSysModule<SysResDL>();
        while (!dl.IsGameContentDownloadFinished)
        {
            yield return null;
        }
        RequestMgr.Inst.Response(new GenericResponse(req.ID));

        GameMain.Inst.AddSysModule<SysNotification>(true);
        GameMain.Inst.GetSysModule<SysNotification>().RegisterRemoteNotification();

        GameMain.Inst.ChangeState(GameState.CNCT_SRV, false);
    }

    #endregion

    #region Version Checking

    public void OnReceiveVersionData(int version, string upgradeUrl)
    {
        versionDataRecevied = true;
        Debug.Log("Config version : " + version + " Url : " + upgradeUrl);
        // Starts the download that LoadingStep waits on through IsGameContentDownloadFinished.
        GameMain.Inst.GetSysModule<SysResDL>().DownloadGameContent(version, upgradeUrl);
    }
    
    /// <summary>
    /// The close button is hidden, so Retry is the only way out and it calls CheckVersion again.
    /// </summary>
    public void OnCheckVersionFailed(int result)
    {
        UIMainMenuTemplate ui = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIMainMenuTemplate>();
        UIDlgMessage.ShowData data = new UIDlgMessage.ShowData();
        if (result == com.weldanix.corgi.protocol.Protocols.E_AUTH_SERVER_UNAVAILABLE)
        {
            data.message = ui.textTemplate.GetString("UpdateContent_Error_ServerUnavailable");
        }
        else
        {
            data.message = ui.textTemplate.GetString("UpdateContent_Error_Other");
        }
        data.OKText = ui.textTemplate.GetString("UpdateContent_Retry");
        data.OKCallback = CheckVersion;
        data.swClsBtn = false;
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(data);
    }

    private void CheckVersion(object data)
    {
        // Clears the flag before sending, so after a retry LoadingStep keeps waiting for a fresh
        // reply.
        versionDataRecevied = false;
        int channelId = 0;
        if (ConfigDatabase.clientConfig.Publisher == 2)
        {
            channelId = (int)AppleJuicePlugin.GetChannelID();
        }
        CheckVersionRequest req = new CheckVersionRequest(
            ClientServerCommon.ConfigDatabase.clientConfig.ServerIP,
            ClientServerCommon.ConfigDatabase.clientConfig.ServerPort,
            GameMain.Inst.GetSysModule<SysPrefs>().GameConfigVersion,
            5,
            DevicePlugin.GetUDID(),
            DevicePlugin.GetSystemName(),
            DevicePlugin.GetSystemVersion(),
            ClientServerCommon._DeviceType.GetCurrentDevictType(),
            channelId);
        RequestMgr.Inst.Request(req);
    }

    #endregion
}
