/*
 * Drives the avatar-creation screen. Run starts the LoadingStep coroutine, which loads a random
 * avatar-creation scene and then a random female or male avatar. Building that avatar fills
 * type_PartDict with each part's facade choices from config and puts a random facade on each part.
 * OnLoadingFinished shows the panel, starts the scene's music and moves the camera into place.
 * NextStyle cycles one part and Register sends the creation request. RegisterScc and RegisterFld
 * handle the outcome. OnUpdate updates the avatar every frame and starts another idle animation
 * when idleDuration runs out.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ClientServerCommon;

public class SysAvtCrt : SysModule
{
    private Avatar avatar;
    private int avatarResType;

    /// <summary>
    /// One customizable part. facadeList holds the choices from config, and curFacadeIndex points
    /// to the one shown.
    /// </summary>
    private class Part
    {
        public int type = 0;    // refer to AvatarCreationConfig.Part.cs
        public bool showFlag = false;
        public int curFacadeIndex = 0;
        public List<FacadeConfig.Facade> facadeList = new List<FacadeConfig.Facade>();
    }
    /// <summary>
    /// Keyed by part type. LoadParts keeps only the first config part of each type.
    /// </summary>
    private Dictionary<int, Part> type_PartDict = new Dictionary<int, Part>();
    private string bgMsc = string.Empty;

    /// <summary>
    /// Seconds left before another idle animation. OnUpdate counts it down and PlayIdleAct refills
    /// it.
    /// </summary>
    private float idleDuration = 0f;

    public override bool Initialize()
    {
        return true;
    }

    public override void Dispose()
    {
        ReleaseAvatar();
        // Its screen reads this module every frame, so it goes too (as SysLoading unloads its own).
        GameMain.Inst.GetSysModule<SysUIEnv>().UnloadUIModule(typeof(UIPnlAvtCrtLeft));
    }

    public override void OnGUIUpdate()
    {

    }

    public override void OnUpdate()
    {
        if (avatar != null)
        {
            avatar.Update();

            if (avatar.AvtObj != null)
            {
                // A new idle starts at whichever comes first: this countdown or the
                // animation-finish callback.
                idleDuration -= Time.deltaTime;
                if (idleDuration < 0f)
                    PlayIdleAct();
            }
        }
    }

    public Avatar Avt { get { return avatar; } }

    #region delegate functions of SysModule
    public override void Run(object usd)
    {
        StartCoroutine("LoadingStep");
    }
    #endregion

    /// <summary>
    /// Collects the shown facade ID of every part that has choices, in the dictionary's enumeration
    /// order.
    /// </summary>
    public void Register()
    {
        List<int> facadeIDList = new List<int>();
        foreach (Part p in type_PartDict.Values)
        {
            if (p.facadeList.Count == 0)
                continue;
            facadeIDList.Add(p.facadeList[p.curFacadeIndex].ID);
        }

        List<int> facades = new List<int>();
        int face = 0;
        int hair = 0;
        int body = 0;
        // Types 4, 5 and 3 are taken as face, hair and body. Each gets a random facade ID that
        // differs from the one being shown, when the part has another ID to offer.
        foreach (Part p in type_PartDict.Values)
        {
            if (p.type == 4)
                face = GetRadomFacades(p.facadeList[p.curFacadeIndex].ID, p.facadeList);
            else if (p.type == 5)
                hair = GetRadomFacades(p.facadeList[p.curFacadeIndex].ID, p.facadeList);
            else if (p.type == 3)
                body = GetRadomFacades(p.facadeList[p.curFacadeIndex].ID, p.facadeList);
        }
        facades.Add(face);
        facades.Add(hair);
        facades.Add(body);
        // The request goes out only when face, hair and body are all nonzero. If a part type is
        // absent, its value stays 0 and nothing is sent.
        if (face != 0 && hair != 0 && body != 0)
            RequestMgr.Inst.Request(new CreateAvatarRequest(PlayerCache.Inst.MyAccountName, avatarResType, facadeIDList, facades));
    }

    /// <summary>
    /// Returns exclusiveID when the list holds no other ID. Otherwise it draws uniformly until a
    /// different ID comes up. For example, IDs [7, 7, 9] with 7 excluded keep drawing until index 2
    /// and return 9.
    /// </summary>
    private int GetRadomFacades(int exclusiveID, List<FacadeConfig.Facade> facadeList)
    {
        int randomID = exclusiveID;
        bool hasOther = false;
        foreach (FacadeConfig.Facade f in facadeList)
        {
            if (f.ID != exclusiveID)
                hasOther = true;
        }
        if (!hasOther)
            return exclusiveID;
        while (randomID == exclusiveID)
        {
            randomID = facadeList[Random.Range(0, facadeList.Count)].ID;
        }
        return randomID;
    }

    public void RegisterScc()
    {
        // A successful creation moves the game to the data-query state.
        GameMain.Inst.ChangeState(GameState.QRY_DT, null);
    }

    public void RegisterFld(string msg)
    {
        // The dialog has no close button, only retry. Its callback, ErrBoxCb, returns the game to
        // the connect-server state.
        UIDlgMessage.ShowData data = new UIDlgMessage.ShowData();
        data.title = ConfigDatabase.stringsConfig.GetString(GameDefines.strClientErr, "Error_title_error");
        data.message = msg;
        data.OKText = ConfigDatabase.stringsConfig.GetString(GameDefines.strClientErr, "Error_OKText_retry");
        data.OKCallback = this.ErrBoxCb;
        data.swClsBtn = false;
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(data);
    }

    public bool LoadAvt(int avatarResType)
    {
        // Releases the current avatar and clears the parts first. Only res types 1 and 2 are
        // accepted. The method returns false if the parts or the avatar fail to load.
        ReleaseAvatar();

        if (avatarResType != 1
            && avatarResType != 2)
            return false;

        if (!LoadParts(avatarResType))
            return false;

        avatar = new Avatar();
        if (!avatar.Load(avatarResType))
            return false;

        ObjectUtility.SetObjectLayer(avatar.ScnObj, (int)GameDefines.gameLayer.Actor);
        // Places the avatar at the scene object named "Player".
        ObjectUtility.UnifyWorldTrans(GameObject.Find("Player"), avatar.ScnObj);

        foreach (Part p in type_PartDict.Values)
        {
            if (p.facadeList.Count == 0)
                continue;

            // Each part starts on a random facade, and every resource ID of that facade is
            // applied.
            p.curFacadeIndex = Random.Range(0, p.facadeList.Count);
            FacadeConfig.Facade f = p.facadeList[p.curFacadeIndex];
            for (int i = 0; i < f.GetResourceIDCount(); i++)
                avatar.UseStyle(f.GetResourceID(i));
        }

        avatar.ScnObj.transform.localScale = GameDefines.mnRoleScale;

        return true;
    }

    /// <summary>
    /// Does nothing for an unknown part type. Otherwise it moves forward and wraps: with 3 facades,
    /// index 2 goes to 0. An avatar must already be loaded.
    /// </summary>
    public void NextStyle(int partType)
    {
        if (!type_PartDict.ContainsKey(partType))
            return;

        Part p = type_PartDict[partType];
        p.curFacadeIndex++;
        if (p.curFacadeIndex >= p.facadeList.Count)
            p.curFacadeIndex = 0;

        FacadeConfig.Facade f = p.facadeList[p.curFacadeIndex];
        for (int i = 0; i < f.GetResourceIDCount(); i++)
            avatar.UseStyle(f.GetResourceID(i));
    }

    /// <summary>
    /// Returns false only when config has no avatar for the type. Part types already in the
    /// dictionary are skipped.
    /// </summary>
    private bool LoadParts(int avatarResType)
    {
        AvatarCreationConfig.Avatar ca =
            ConfigDatabase.avtCreateionConfig.GetAvatarByType(avatarResType);
        if (ca == null)
            return false;

        this.avatarResType = avatarResType;

        for (int i = 0; i < ca.GetPartCount(); i++)
        {
            AvatarCreationConfig.Part cp = ca.GetPartByIndex(i);
            if (type_PartDict.ContainsKey(cp.Type))
                continue;

            Part p = new Part();
            p.type = cp.Type;
            p.showFlag = cp.IsDefault;

            for (int j = 0; j < cp.GetFacadeCount(); j++)
            {
                int fid = cp.GetFacadeByIndex(j);
                p.facadeList.Add(ConfigDatabase.facadeConfig.GetFacadeByID(fid));
            }
            type_PartDict[cp.Type] = p;
        }

        return true;
    }

    /// <summary>
    /// Clears the parts and the idle timer even when no avatar is loaded.
    /// </summary>
    private void ReleaseAvatar()
    {
        if (avatar != null)
        {
            avatar.Release();
            avatar = null;
            avatarResType = 0;
        }

        type_PartDict.Clear();
        idleDuration = 0f;
    }

    private IEnumerator LoadingStep()
    {
        SysLoading sys_loading = GameMain.Inst.AddSysModule<SysLoading>(true);
        sys_loading.Load(this.OnLoadingFinished);
        // The loading bar moves to 0.7 before the scene change, 0.8 after it, and 1 once the
        // avatar is idling.
        sys_loading.SetLoadingStep(0.7f);

        int scnCount = ConfigDatabase.sceneConfig.GetSceneCountByType(SceneConfig._Type.AvatarCreation);
        // When no scene is configured, the scene change is skipped and bgMsc stays empty, so no
        // music starts.
        if (scnCount > 0)
        {
            SceneConfig.Scene scn = ConfigDatabase.sceneConfig.GetScentByIndexInType(
                SceneConfig._Type.AvatarCreation, Random.Range(0, scnCount));

            bgMsc = scn.SceneMusic;
            yield return sys_loading.ChangeScene(string.Format("{0}/{1}", GameDefines.levPath, scn.SceneName));
            sys_loading.OnChangingSceneFinished();
        }

        sys_loading.SetLoadingStep(0.8f);

        int[] avatarTypes = { _AvatarResType.Female, _AvatarResType.Male };
        // The return value is ignored. The loop then yields one frame at a time until the avatar
        // and its object exist, and only then starts the idle animation.
        LoadAvt(avatarTypes[Random.Range(0, avatarTypes.Length)]);
        while (avatar == null || avatar.AvtObj == null)
            yield return null;
        PlayIdleAct();

        sys_loading.SetLoadingStep(1f);
    }

    private void OnLoadingFinished()
    {
        SysUIEnv sys_uienv = GameMain.Inst.GetSysModule<SysUIEnv>();
        
        sys_uienv.GetUIModule<UIPnlAvtCrtLeft>().DelayShow(0.3f);

        // bgMsc is cleared after playing, so a later call does not restart the music.
        if (this.bgMsc != string.Empty)
        {
            GameMain.Inst.GetSysModule<SysFx>().StopAllMusic();
            GameMain.Inst.GetSysModule<SysFx>().PlayMusic(this.bgMsc, true, 1f);
            this.bgMsc = string.Empty;
        }

        GameObject ori = GameObject.Find("Camera_CreatChar");
        // Moves the main camera to the scene object named "Camera_CreatChar".
        ObjectUtility.UnifyWorldTrans(ori, GameMain.Inst.GetSysModule<SysCamera>().MainCamObj);
    }

    /// <summary>
    /// Picks an idle action, passing a random number from 0 to 999. If there is no action, no
    /// animation for this res type, or playback fails, idleDuration is left unchanged. When it is
    /// already below zero, OnUpdate retries on the next frame.
    /// </summary>
    private void PlayIdleAct()
    {
        ClientServerCommon.AvatarAction ca =
                    ConfigDatabase.actionConfig.GetActionByType((int)GameDefines.EntityType.ACTION_SELF,
                    (int)GameDefines.actionTarget.NO_TARGET,
                    ClientServerCommon.AvatarAction._Type.Idle,
                    Random.Range(0, 1000));
        if (ca == null)
            return;

        ClientServerCommon.AvatarAction.AvatarAnimation aa = ca.GetAvatarAnimationByAvatarResType(avatarResType);
        if (aa == null)
            return;

        if (!avatar.PlayAnim(aa.animationName))
            return;

        avatar.SetAnimFinishCb(this.AnimFinishCb, null, null);
        idleDuration = avatar.GetAnimDuration();
        // Random.Range with ints excludes its maximum, so a 1.5-second animation gives 1.5 or 3
        // seconds. With no duration, the wait is 2 to 6 whole seconds.
        if (idleDuration > 0f)
            idleDuration = idleDuration * Random.Range(1, 3);
        else
            idleDuration = Random.Range(2, 7);
    }

    private void AnimFinishCb(object userData0, object userData1)
    {
        PlayIdleAct();
    }

    private void ErrBoxCb(object data)
    {
        GameMain.Inst.ChangeState(GameState.CNCT_SRV, true);
    }
}
