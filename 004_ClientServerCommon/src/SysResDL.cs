/*
 * Loads the game's resources in stages, each run by its own ResDL component added to a game
 * object. DownloadFirstResource preloads the client config text asset, and its process callback
 * loads that config into ConfigDatabase. DownloadGameContent fetches the game config asset bundle:
 * it uses the server url when the version differs from the one stored in SysPrefs, and the cached
 * local file otherwise. GameContentPrc then caches and loads that bundle and queues level and
 * music preloads. CrtWpnMdl builds a weapon object from a style's resources and passes it to a
 * callback. Callers poll IsFirstDLFinished and IsGameContentDownloadFinished; each is cleared when
 * its stage starts and set only once that stage's work is done.
 */
using System.Collections.Generic;
using System.IO;

using UnityEngine;

using WeldaNix.ClientClass;
using ClientServerCommon;

public class SysResDL : SysModule
{
    /// <summary>
    /// Set in FirstDLPrc only after the client config has been loaded into ConfigDatabase.
    /// </summary>
    private bool isFirstDLFinished;
    private bool isGameContentDownloadFinished;
    /// <summary>
    /// GameContentPrc reads this task's ErrOcr, Steam and AssetBundle, and replaces the task when
    /// it retries from the server.
    /// </summary>
    private ResPrlTaskABExt gameConfigLoadTask;
    /// <summary>
    /// Kept so GameContentPrc can retry from the server and record the version after the bundle is
    /// saved.
    /// </summary>
    private string gameConfigUrl;
    private int gameConfigVersion;

    public SysResDL()
    {
    }


    /// <summary>
    /// Does nothing and reports success; the work starts from the Download methods.
    /// </summary>
    public override bool Initialize()
    {
        return true;
    }


    public override void Dispose()
    {

    }


    public override void Run(object usd)
    {

    }


    public override void OnUpdate()
    {

    }


    public override void OnGUIUpdate()
    {

    }


    // Prepare to download the client resource
    public void DownloadFirstResource()
    {
        isFirstDLFinished = false;

        // Each stage gets a fresh ResDL component on GameMain's object, and the process delegate
        // runs when its queued tasks are done.
        ResDL dl = GameMain.Inst.gameObject.AddComponent(typeof(ResDL)) as ResDL;
        dl.SetProgressDelegate(FirstDLPrg, 0);
        dl.SetSetProcessDelegate(FirstDLPrc, 0);
        // Only the client config text asset is queued, so FirstDLPrc runs once this single asset
        // is available.
        dl.AddTask(ResWrapper.PreloadTextAsset(GameDefines.clientCfg));
    }

    public bool IsFirstDLFinished
    {
        get { return isFirstDLFinished; }
    }

    private void FirstDLPrg(float prog, object ud)
    {

    }
    private void FirstDLPrc(ResDL dl, object ud)
    {
        // The config is loaded before the flag is raised, so a caller that sees IsFirstDLFinished
        // true can use the client config.
        LoadClientConfig();

        isFirstDLFinished = true;
    }
    private void LoadClientConfig()
    {
        ConfigDatabase.ConfigSetting setting = new ConfigDatabase.ConfigSetting(1);

        setting.ClientConfig = GameDefines.clientCfg;

        // The database is initialized only here; LoadGameConfig later loads into it without
        // calling Initialize again.
        ConfigDatabase.Initialize();
        ConfigDatabase.LoadClientConfig(new CfgXmlParserFromResource(), setting);
    }


    public void DownloadGameContent(int version, string url)
    {
        isGameContentDownloadFinished = false;

        // LocalBusiness (offline) hands out no URL: the game configs are read from the resources.
        if (string.IsNullOrEmpty(url))
        {
            LoadGameConfig(null);
            isGameContentDownloadFinished = true;
            return;
        }

        // SysPrefs.GameConfigVersion holds the version of the bundle cached on disk;
        // GameContentPrc updates it after saving a downloaded bundle.
        SysPrefs sysPrefs = GameMain.Inst.GetSysModule<SysPrefs>();

        ResDL dl = GameMain.Inst.gameObject.AddComponent(typeof(ResDL)) as ResDL;
        dl.SetProgressDelegate(GameContentDLPrg, 0);
        dl.SetSetProcessDelegate(GameContentPrc, 0);

        gameConfigUrl = url;
        gameConfigVersion = version;

        if (version != sysPrefs.GameConfigVersion)
        {
            gameConfigLoadTask = new ResPrlTaskABExt(url);
        }
        else
        {
            string fileUrl = GetLocalFileUrl(GameDefines.gameConfigAssetBundle);
            gameConfigLoadTask = new ResPrlTaskABExt(fileUrl);
        }

        // The result is handled by GameContentPrc with user data 0.
        dl.AddTask(gameConfigLoadTask);
    }

    public bool IsGameContentDownloadFinished
    {
        get { return isGameContentDownloadFinished; }
        set { isGameContentDownloadFinished = value; }
    }

    private void GameContentDLPrg(float prog, object ud)
    {

    }
    /// <summary>
    /// User data 0 marks the config bundle stage and 1 the level and audio preload stage that
    /// follows it.
    /// </summary>
    private void GameContentPrc(ResDL dl, object pud)
    {
        int ud = (int)pud;

        if (ud == 0)
        {
            SysPrefs sysPrefs = GameMain.Inst.GetSysModule<SysPrefs>();

            // After a failed load, a retry happens only when the failed copy was the local cache
            // (versions equal). The stored version is reset to 0, so a successful retry counts as
            // a version change and the fresh bundle gets saved.
            if (gameConfigLoadTask.ErrOcr)
            {
                if (gameConfigVersion == sysPrefs.GameConfigVersion)
                {
                    // Try to load from server

                    ResDL dl1 = GameMain.Inst.gameObject.AddComponent(typeof(ResDL)) as ResDL;
                    dl1.SetProgressDelegate(GameContentDLPrg, 0);
                    dl1.SetSetProcessDelegate(GameContentPrc, 0);

                    gameConfigLoadTask = new ResPrlTaskABExt(gameConfigUrl);
                    dl1.AddTask(gameConfigLoadTask);
                    sysPrefs.GameConfigVersion = 0;
                }

            }
            else
            {
                // The versions differ only when the bundle came from the server, so only a
                // downloaded bundle is written to disk and its version recorded.
                if (gameConfigVersion != sysPrefs.GameConfigVersion)
                {
                    SaveGameConfig(gameConfigLoadTask.Steam, GameDefines.gameConfigAssetBundle);

                    sysPrefs.GameConfigVersion = gameConfigVersion;
                }

                // The scene config used below comes from this load.
                LoadGameConfig(gameConfigLoadTask.AssetBundle);


                SceneConfig sceneConfig = ConfigDatabase.sceneConfig;

                ResDL dl1 = GameMain.Inst.gameObject.AddComponent(typeof(ResDL)) as ResDL;
                dl1.SetProgressDelegate(GameContentDLPrg, 0);
                // User data 1 sends this batch's completion to the branch that raises the finished
                // flag.
                dl1.SetSetProcessDelegate(GameContentPrc, 1);

                // Queues one level and one music clip for every Level-type scene; for example,
                // three levels queue six tasks.
                for (int idx = 0; idx < sceneConfig.GetSceneCountByType(SceneConfig.SceneType.Level); ++idx)
                {
                    SceneConfig.Scene scene = sceneConfig.GetScentByIndexInType(SceneConfig.SceneType.Level, idx);

                    dl1.AddTask(ResWrapper.PreloadLevel(string.Format("{0}/{1}", GameDefines.levPath, scene.SceneName)));
                    dl1.AddTask(ResWrapper.PreloadAudioClip(PathUtility.CmbPath(GameDefines.audioPath, scene.SceneMusic)));
                }
            }
        }
        else if (ud == 1)
        {
            isGameContentDownloadFinished = true;
        }
    }

    /// <summary>
    /// Reads the XML configs from the given bundle, or from the resources when ab is null, as on
    /// the offline path.
    /// </summary>
    private void LoadGameConfig(AssetBundle ab)
    {
        ConfigDatabase.ConfigSetting setting = new ConfigDatabase.ConfigSetting(1);


        setting.AvtConfig = GameDefines.avtCfg;
        setting.AvtCreationConfig = GameDefines.avtCrtCfg;
        setting.AnimConfig = GameDefines.animCfg;
        setting.ActionConfig = GameDefines.actCfg;

        setting.SceneConfig = GameDefines.sceneCfg;
        setting.LevelConfig = GameDefines.levelConfig;

        setting.ItemConfig = GameDefines.itemConfig;
        setting.ItemDescConfig = GameDefines.itemDescConfig;
        setting.GameConstantsConfig = GameDefines.gameConstantsConfig;
        setting.WeaponLotteryConfig = GameDefines.weaponLotteryConfig;

        setting.QuestConfig = GameDefines.questConfig;
        setting.AvatarIconConfig = GameDefines.avatarIconConfig;
        setting.SkillUpgradeConfig = GameDefines.skillUpgradeConfig;
        setting.StringsConfig = GameDefines.languageTextConfig;

        setting.FollowerConfig = GameDefines.followerConfig;

        setting.SkillDescConfig = GameDefines.skillDescConfig;
        setting.NotificationConfig = GameDefines.notificationConfig;
        setting.DungeonConfig = GameDefines.dungeonConfig;
        setting.RobotConfig = GameDefines.robotConfig;
        setting.NpcConfig = GameDefines.npcConfig;
        setting.FacadeConfig = GameDefines.facadeConfig;
        setting.GuildConfig = GameDefines.guildConfig;
        setting.ExchangeConfig = GameDefines.exchangeConfig;
        setting.EquipmentConfig = GameDefines.equipmentConfig;
        setting.CharacterGrowthConfig = GameDefines.characterGrowthConfig;
        setting.EnergyConfig = GameDefines.energyConfig;

        if (ab != null)
        {
            ConfigDatabase.LoadGameConfig(new CfgXmlParserFromAssetBundle(ab), setting);
        }
        else
        {
            ConfigDatabase.LoadGameConfig(new CfgXmlParserFromResource(), setting);
        }
    }

    private string GetLoalFilePath()
    {
        return Path.Combine(Application.persistentDataPath, GameDefines.assetBundleFolder);
    }


    private string GetLocalFileUrl(string file)
    {
        return "file://" + Path.Combine(GetLoalFilePath(), file);
    }


    /// <summary>
    /// Creates the folder if it is missing and replaces any existing file with the downloaded
    /// bytes.
    /// </summary>
    private void SaveGameConfig(WWW stream, string file)
    {
        string path = GetLoalFilePath();

        if (!Directory.Exists(path))
        {
            Directory.CreateDirectory(path);
        }

        string fileFullPath = Path.Combine(path, file);

        if (File.Exists(fileFullPath))
        {
            File.Delete(fileFullPath);
        }

        Debug.Assert(!File.Exists(fileFullPath), "Internal Error");

        File.WriteAllBytes(fileFullPath, stream.bytes);
    }


    public delegate void CrtWpnMdlCb(GameObject wpnObj, object usd);


    /// <summary>
    /// Packs the asset id, callback and user data into a list that becomes the ResDL user data;
    /// DlWpnPrc unpacks it in the same order.
    /// </summary>
    public void CrtWpnMdl(int wpnAssetID, GameObject resDLObj, CrtWpnMdlCb cb, object usd)
    {
        ResDL dl = resDLObj.AddComponent(typeof(ResDL)) as ResDL;

        List<object> pUd = new List<object>();

        pUd.Add(wpnAssetID);
        pUd.Add(cb);
        pUd.Add(usd);

        dl.SetSetProcessDelegate(DlWpnPrc, pUd);
        // AvtCmp.DLStyleRes receives the downloader and asset id; DlWpnPrc runs when the
        // downloader reports completion.
        AvtCmp.DLStyleRes(dl, wpnAssetID);
    }


    private void DlWpnPrc(ResDL dl, object pUd)
    {
        // Index order must match how CrtWpnMdl filled the list.
        List<object> pUd2 = (List<object>)pUd;

        int styleAssetID = (int)pUd2[0];
        CrtWpnMdlCb cb = (CrtWpnMdlCb)pUd2[1];
        object usd = pUd2[2];

        string cmpMdl;
        string cmpMshBid;

        // The model and mesh names are looked up through AvatarConfig.ToCmpID of the style id,
        // while the texture and material come from the style id itself.
        ConfigDatabase.avtConfig.GetCmpMdl(AvatarConfig.ToCmpID(styleAssetID), out cmpMdl, out cmpMshBid);

        string styleTexBid;
        string styleTex;
        string styleMatBid;

        ConfigDatabase.avtConfig.GetStyTexMat(styleAssetID, out styleTex, out styleTexBid, out styleMatBid);

        string wpnMshDmyMatName = "marker_C";

        GameObject wpnObj = ResWrapper.NewGameObject(PathUtility.CmbPath(GameDefines.chrPath, ConfigDatabase.avtConfig.MshPath, cmpMdl));
        wpnObj.name = cmpMdl;

        Material wpnMat = ResWrapper.NewMaterial(PathUtility.CmbPath(GameDefines.chrMatPath, ConfigDatabase.avtConfig.MatPath, styleMatBid));
        wpnMat.name = styleMatBid;

        Texture mainTex = ResWrapper.LoadTexture(PathUtility.CmbPath(GameDefines.chrTexPath, ConfigDatabase.avtConfig.TexPath, styleTex));
        mainTex.name = styleTex;

        wpnMat.SetTexture("_MainTex", mainTex);

        // Passing true includes inactive children; every renderer except a ParticleRenderer gets
        // the style material.
        Component[] rends = wpnObj.GetComponentsInChildren(typeof(Renderer), true);

        foreach (Component comp in rends)
        {
            Renderer rend = (Renderer)comp;

            if (rend is ParticleRenderer)
            {
                continue;
            }

            rend.material = wpnMat;
        }


        // Looks first for a child named "marker_C", then for "marker" with the last character
        // dropped.
        GameObject wpnMshDmyObj = ObjectUtility.FindChildObject(wpnObj, wpnMshDmyMatName, 1u);
        if (wpnMshDmyObj == null)
        {
            wpnMshDmyObj = ObjectUtility.FindChildObject(wpnObj, wpnMshDmyMatName.Substring(0, wpnMshDmyMatName.Length - 1), 1u);
        }

        // With no marker found, the weapon object is destroyed and the callback is never called.
        if (wpnMshDmyObj == null)
        {
            GameObject.Destroy(wpnObj);

            return;
        }

        // An empty object named after the model takes the marker's world transform and becomes a
        // child of wpnObj. The callback receives this object, not wpnObj.
        GameObject wpnDmyObj = new GameObject(cmpMdl);

        ObjectUtility.UnifyWorldTrans(wpnMshDmyObj, wpnDmyObj);

        ObjectUtility.AttachToParentAndKeepWorldTrans(wpnDmyObj, wpnObj);

        if (cb != null)
        {
            cb(wpnDmyObj, usd);
        }
    }
}
