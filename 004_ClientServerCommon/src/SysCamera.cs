/*
 * Lazily finds Unity's main camera, removes three layers from its culling mask the first time it
 * is found, and caches its transform. Camera motion runs through an Animation component that is
 * added on demand. PlayAnim cross-fades named clips, Focus builds a one-off clip that moves the
 * camera to a target pose, and Unfocus stops that clip. Pan and Rotate move the transform directly
 * in world space. Shake adds a CamShaker component once and reuses it, and Pan passes the same
 * offset to it. Dispose destroys the shaker and clears the cached references, so the next access
 * looks up Camera.main again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class SysCamera : SysModule
{
    protected Camera mainCam;
    protected Transform mainCamTrans;
    protected int mainCamCullingMask;
    protected CamShaker shaker;
    protected List<FcsData> fcsList = new List<FcsData>();

    public SysCamera()
    {
    }

    public Camera MainCam
    {
        get
        {
            if (mainCam == null)
            {
                mainCam = Camera.main;
                if (mainCam != null)
                {
                    // Each layer index n clears bit 1<<n, so this camera does not render objects
                    // on those layers; the reduced mask is then cached for MainCamCullingMask.
                    mainCam.cullingMask &= ~((1 << GameDefines.ignoreRayTestLayer) | (1 << GameDefines.uiLayer) | (1 << GameDefines.uiIvsLayer));
                    mainCamCullingMask = mainCam.cullingMask;
                }
            }
            return mainCam;
        }
    }

    public GameObject MainCamObj
    {
        get { return MainCam != null ? MainCam.gameObject : null; }
    }

    public Transform MainCamTrans
    {
        get
        {
            if (null == mainCamTrans)
            {
                // The transform is cached after the first read and reset only by Dispose.
                mainCamTrans = MainCam.transform;
            }
            return mainCamTrans;
        }
    }

    protected Animation MainCamAnim
    {
        get
        {
            // GetComponent runs on every access, and a missing Animation is added so PlayAnim,
            // Focus and Unfocus all have one to drive.
            Animation anim = MainCamObj.GetComponent<Animation>();
            if (null == anim)
            {
                anim = MainCamObj.AddComponent<Animation>();
            }
            return anim;
        }
    }

    public int MainCamCullingMask
    {
        get { return mainCamCullingMask; }
    }

    // override
    public override bool Initialize()
    {
        return true;
    }

    public override void Dispose()
    {
        if (shaker != null)
        {
            shaker.StopShake();
            UnityEngine.Object.Destroy(shaker);
        }
        // Clearing these makes the next MainCam access query Camera.main and strip the layers
        // again.
        mainCam = null;
        mainCamTrans = null;
        mainCamCullingMask = 0;
        fcsList.Clear();
    }

    public override void Run(object usd)
    {
    }

    public override void OnUpdate()
    {
        // Runs only while no camera is cached; reading MainCam performs the lookup and mask
        // change, and the cached mask is then read back from it.
        if (mainCam == null)
        {
            if (MainCam != null)
            {
                mainCamCullingMask = MainCam.cullingMask;
            }
        }
    }

    public override void OnGUIUpdate()
    {
    }

    public void PlayAnim(string anim, float duration)
    {
        AnimationState clip = MainCamAnim[anim];
        // An unknown clip name is ignored quietly.
        if (null == clip)
        {
            return;
        }

        if (clip.wrapMode != WrapMode.Loop && duration > 0f)
        {
            // This scales speed so the clip ends after duration seconds: a 2 s clip with duration
            // 0.5 plays at speed 4. Looping clips keep their own speed.
            clip.speed = clip.length / duration;
        }
        MainCamAnim.CrossFade(anim, 0.1f);
    }

    public void Unfocus()
    {
        MainCamAnim.Stop("FocusObjAnim");
    }

    /* 镜头焦距至某坐标姿态 */
    public void Focus(Vector3 pos, Quaternion rot, float duration)
    {
        // When both values already match exactly, nothing is animated.
        if (pos == MainCamTrans.position && rot == MainCamTrans.rotation)
        {
            return;
        }

        if (duration <= 0f)
        {
            // The clamp keeps the start and end keyframes at distinct times.
            duration = 0.001f;
        }

        // One named clip is reused, and ClearCurves drops the previous target's curves so that
        // only the components that differ get animated.
        AnimationClip focusCp = MainCamAnim.GetClip("FocusObjAnim");
        if (null == focusCp)
        {
            focusCp = new AnimationClip();
            focusCp.name = "FocusObjAnim";
            MainCamAnim.AddClip(focusCp, focusCp.name);
        }

        focusCp.ClearCurves();
        if (pos != MainCamTrans.position)
        {
            Keyframe[] fkxs = { new Keyframe(0f, MainCamTrans.position.x), new Keyframe(duration, pos.x) };
            Keyframe[] fkys = { new Keyframe(0f, MainCamTrans.position.y), new Keyframe(duration, pos.y) };
            Keyframe[] fkzs = { new Keyframe(0f, MainCamTrans.position.z), new Keyframe(duration, pos.z) };
            AnimationCurve acsx = new AnimationCurve(fkxs);
            AnimationCurve acsy = new AnimationCurve(fkys);
            AnimationCurve acsz = new AnimationCurve(fkzs);
            focusCp.SetCurve(string.Empty, typeof(Transform), "m_LocalPosition.x", acsx);
            focusCp.SetCurve(string.Empty, typeof(Transform), "m_LocalPosition.y", acsy);
            focusCp.SetCurve(string.Empty, typeof(Transform), "m_LocalPosition.z", acsz);
        }

        if (rot != MainCamTrans.rotation)
        {
            // Each quaternion component gets its own two-key curve from its current value to its
            // target value.
            Keyframe[] fkrx = { new Keyframe(0f, MainCamTrans.rotation.x), new Keyframe(duration, rot.x) };
            Keyframe[] fkry = { new Keyframe(0f, MainCamTrans.rotation.y), new Keyframe(duration, rot.y) };
            Keyframe[] fkrz = { new Keyframe(0f, MainCamTrans.rotation.z), new Keyframe(duration, rot.z) };
            Keyframe[] fkrw = { new Keyframe(0f, MainCamTrans.rotation.w), new Keyframe(duration, rot.w) };
            AnimationCurve acrx = new AnimationCurve(fkrx);
            AnimationCurve acry = new AnimationCurve(fkry);
            AnimationCurve acrz = new AnimationCurve(fkrz);
            AnimationCurve acrw = new AnimationCurve(fkrw);
            focusCp.SetCurve(string.Empty, typeof(Transform), "m_LocalRotation.x", acrx);
            focusCp.SetCurve(string.Empty, typeof(Transform), "m_LocalRotation.y", acry);
            focusCp.SetCurve(string.Empty, typeof(Transform), "m_LocalRotation.z", acrz);
            focusCp.SetCurve(string.Empty, typeof(Transform), "m_LocalRotation.w", acrw);
        }

        // The clip is played by name, and Unfocus stops it by that same name.
        MainCamAnim.Play(focusCp.name);
    }

    /* 镜头平移 */
    public void Pan(Vector3 axis, float dlt)
    {
        // The move is made in world space along axis scaled by dlt.
        MainCamTrans.transform.Translate(axis * dlt, Space.World);
        if (shaker != null)
        {
            shaker.AdjustShkStart(axis * dlt);
        }
    }

    /* 镜头自转 */
    public void Rotate(Vector3 axis, float dlt)
    {
        // axis*dlt is read as Euler angles in world space: axis up with dlt 30 turns the camera 30
        // degrees about world up.
        MainCamTrans.transform.Rotate(axis * dlt, Space.World);
    }

    /* 镜头震动 */
    public void Shake(float intensity, float duration, float interval)
    {
        if (MainCamObj == null)
        {
            return;
        }

        if (shaker == null)
        {
            // One CamShaker is added and reused for every call, and Dispose destroys it.
            shaker = MainCamObj.AddComponent<CamShaker>();
        }
        shaker.Shake(intensity, duration, interval);
    }

    /* 镜头索引 */
    protected class FcsData
    {
        public Vector3 pos;
        public Quaternion rot;
        public float dur;

        /// <summary>
        /// Holds a target pose and a duration, matching the arguments that Focus takes.
        /// </summary>
        public FcsData(Vector3 ps, Quaternion rt, float dr)
        {
            pos = ps;
            rot = rt;
            dur = dr;
        }
    }
}
