using System.Collections.Generic;
using UnityEngine;
using ClientServerCommon;

/// <summary>
/// A character model in the scene: ScnObj is the root placed in the world, AvtObj the skeleton
/// under it, dressed through styles (AvtCmp). Animations are played by their AnimationConfig
/// name; events added for the current animation fire when its key frame is reached, or when it
/// ends, then the finish callback runs once. A new animation drops the pending events of the old
/// one except logic events, which fire first.
/// </summary>
public class Avatar
{
    public delegate void AnimCb(object userData0, object userData1);

    private const float animFrameRate = 30.0f;

    private class AnimEvent
    {
        public float time;
        public bool isLogic;
        public object userData0;
        public object userData1;
    }

    private class PlayingPfx
    {
        public GameObject obj;
        public int destroyType;
        public object usd;
    }

    private int avtID;
    private GameObject scnObj;
    private GameObject avtObj;
    private AvtCmp avtCmp;

    private string curAnim = string.Empty;
    private float animTime;
    private float animDuration;
    private bool animPlaying;
    private List<AnimEvent> animEvents = new List<AnimEvent>();
    private AnimCb animEventCb;
    private AnimCb animFinishCb;
    private object animFinishUsd0, animFinishUsd1;

    private List<PlayingPfx> pfxList = new List<PlayingPfx>();

    public Avatar()
    {
        avtCmp = new AvtCmp(this);
    }

    public int AvtID { get { return avtID; } }
    public GameObject ScnObj { get { return scnObj; } }
    public GameObject AvtObj { get { return avtObj; } }

    /// <summary>
    /// Preloads what every avatar needs: the skeleton and the default material.
    /// </summary>
    public static void DLAvtRes(ResDL dl)
    {
        AvatarConfig avtCfg = ConfigDatabase.avtConfig;
        dl.AddTask(ResWrapper.PreloadGameObject(PathUtility.CmbPath(GameDefines.chrPath, avtCfg.MshPath, avtCfg.Skeleton)));
        dl.AddTask(ResWrapper.PreloadMaterial(PathUtility.CmbPath(GameDefines.chrMatPath, avtCfg.MatPath, avtCfg.DefMat)));
    }

    /// <summary>
    /// Builds the avatar of a resource type (e.g. 1 or 2); false when the config has no such
    /// avatar or the skeleton does not load. Styles asked for before loading are applied now.
    /// </summary>
    public bool Load(int avatarResType)
    {
        AvatarConfig avtCfg = ConfigDatabase.avtConfig;
        avtID = AvatarConfig.AvatarResTypeToAvatarID(avatarResType);
        if (!avtCfg.IsAvtExist(avtID))
        {
            return false;
        }

        avtObj = ResWrapper.NewGameObject(PathUtility.CmbPath(GameDefines.chrPath, avtCfg.MshPath, avtCfg.Skeleton));
        if (avtObj == null)
        {
            return false;
        }

        scnObj = new GameObject("Avatar_" + avatarResType);
        ObjectUtility.AttachToParentAndResetLocalTrans(scnObj, avtObj);
        avtCmp.CrtDefMat(PathUtility.CmbPath(GameDefines.chrMatPath, avtCfg.MatPath, avtCfg.DefMat));
        avtCmp.ReuseDelayStyles();
        return true;
    }

    public void Release()
    {
        avtCmp.Release();
        foreach (PlayingPfx p in pfxList)
        {
            if (p.obj != null)
            {
                Object.Destroy(p.obj);
            }
        }
        pfxList.Clear();
        animEvents.Clear();
        animPlaying = false;

        if (scnObj != null)
        {
            Object.Destroy(scnObj);
        }
        scnObj = null;
        avtObj = null;
    }

    public void Update()
    {
        avtCmp.Update();

        if (!animPlaying)
        {
            return;
        }

        animTime += Time.deltaTime;
        bool finished = animTime >= animDuration;
        FireAnimEvents(finished, false);
        if (finished)
        {
            animPlaying = false;
            StopPfxByDestroyType(ActionEffect._DestroyType.Action);
            if (animFinishCb != null)
            {
                AnimCb cb = animFinishCb;
                animFinishCb = null;
                cb(animFinishUsd0, animFinishUsd1);
            }
        }
    }

    public bool UseStyle(int styID)
    {
        return avtCmp.UseStyle(styID);
    }

    public void DelStyle(int styID)
    {
        avtCmp.DelStyle(styID);
    }

    /// <summary>
    /// Takes the mesh of a style off the avatar and hands it to the caller.
    /// </summary>
    public GameObject ExtractMeshStyle(int styID)
    {
        return avtCmp.ExtractMeshStyle(styID);
    }

    public GameObject CloneMeshStyle(int styID)
    {
        return avtCmp.CloneMeshStyle(styID);
    }

    /// <summary>
    /// Plays the configured animation; the events and finish callback of the previous one are
    /// dropped. False when the name is not in AnimationConfig or there is no skeleton.
    /// </summary>
    public bool PlayAnim(string animName)
    {
        string assetName;
        int startFrame, endFrame, mvStartFrame, mvEndFrame;
        float speed;
        if (avtObj == null
            || !ConfigDatabase.animConfig.GetAnim(animName, out assetName, out startFrame, out endFrame, out mvStartFrame, out mvEndFrame, out speed))
        {
            return false;
        }

        FireAnimEvents(false, true);

        curAnim = animName;
        animTime = 0.0f;
        animDuration = (speed > 0.0f ? Mathf.Max(endFrame - startFrame, 0) / animFrameRate / speed : 0.0f);
        animPlaying = true;
        animFinishCb = null;

        if (avtObj.animation != null)
        {
            avtObj.animation.Play(assetName);
        }
        return true;
    }

    /// <summary>
    /// Length in seconds of the animation last played.
    /// </summary>
    public float GetAnimDuration()
    {
        return animDuration;
    }

    public void SetAnimFinishCb(AnimCb cb, object userData0, object userData1)
    {
        animFinishCb = cb;
        animFinishUsd0 = userData0;
        animFinishUsd1 = userData1;
    }

    public void SetAnimEventCb(AnimCb cb)
    {
        animEventCb = cb;
    }

    /// <summary>
    /// Calls the event callback with (userData0, userData1) when the current animation reaches
    /// the key frame of event keyFrameID; with no animation playing it fires at once.
    /// </summary>
    public void AddAnimEvent(int keyFrameID, bool isLogic, object userData0, object userData1)
    {
        int keyFrame;
        int startFrame = 0;
        string assetName;
        int endFrame, mvStartFrame, mvEndFrame;
        float speed;
        ConfigDatabase.animConfig.GetAnim(curAnim, out assetName, out startFrame, out endFrame, out mvStartFrame, out mvEndFrame, out speed);

        AnimEvent evn = new AnimEvent();
        evn.isLogic = isLogic;
        evn.userData0 = userData0;
        evn.userData1 = userData1;
        if (ConfigDatabase.animConfig.GetAnimEvent(curAnim, keyFrameID, out keyFrame) && keyFrame != AnimationConfig.InvalidFrame && speed > 0.0f)
        {
            evn.time = Mathf.Max(keyFrame - startFrame, 0) / animFrameRate / speed;
        }
        animEvents.Add(evn);

        if (!animPlaying)
        {
            FireAnimEvents(true, false);
        }
    }

    /// <summary>
    /// Shows an effect on a bone (the avatar root when bone is empty): following the bone when
    /// boneFollow, else left in the world where the bone is now. Action effects go when the
    /// animation ends, buff effects on StopPfxByUsd with their usd.
    /// </summary>
    public void PlayPfx(GameObject pfxObj, int destroyType, object usd, string bone, bool boneFollow, Vector3 offset)
    {
        GameObject boneObj = (bone != string.Empty && avtObj != null ? ObjectUtility.FindChildObject(avtObj, bone) : null);
        if (boneObj == null)
        {
            boneObj = scnObj;
        }

        if (boneFollow)
        {
            ObjectUtility.AttachToParentAndResetLocalPosAndRotation(boneObj, pfxObj);
            pfxObj.transform.localPosition = offset;
        }
        else
        {
            pfxObj.transform.position = boneObj.transform.position + offset;
        }

        PlayingPfx p = new PlayingPfx();
        p.obj = pfxObj;
        p.destroyType = destroyType;
        p.usd = usd;
        pfxList.Add(p);
    }

    public void StopPfxByUsd(object usd)
    {
        for (int i = pfxList.Count - 1; i >= 0; --i)
        {
            if (object.Equals(pfxList[i].usd, usd))
            {
                if (pfxList[i].obj != null)
                {
                    Object.Destroy(pfxList[i].obj);
                }
                pfxList.RemoveAt(i);
            }
        }
    }

    private void StopPfxByDestroyType(int destroyType)
    {
        for (int i = pfxList.Count - 1; i >= 0; --i)
        {
            if (pfxList[i].obj == null || pfxList[i].destroyType == destroyType)
            {
                if (pfxList[i].obj != null)
                {
                    Object.Destroy(pfxList[i].obj);
                }
                pfxList.RemoveAt(i);
            }
        }
    }

    /// <summary>
    /// Fires the events whose time has come, all of them at the end; on an interruption only the
    /// logic events fire and the rest are dropped.
    /// </summary>
    private void FireAnimEvents(bool end, bool interrupted)
    {
        List<AnimEvent> due = new List<AnimEvent>();
        foreach (AnimEvent evn in animEvents)
        {
            if (end || (interrupted ? evn.isLogic : evn.time <= animTime))
            {
                due.Add(evn);
            }
        }
        if (interrupted)
        {
            animEvents.Clear();
        }
        else
        {
            animEvents.RemoveAll(due.Contains);
        }

        foreach (AnimEvent evn in due)
        {
            if (animEventCb != null)
            {
                animEventCb(evn.userData0, evn.userData1);
            }
        }
    }
}
