using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds unit motion curves by clip and attribute (e.g. clip "DropCoin 1", attribute
/// "m_LocalPosition.x", rising from 0 to 1) and builds from them clips scaled to a real distance
/// for other objects. The animation events of the object's clips call AnimEvent with their name,
/// which passes it on to the callback set by SetEventCb.
/// </summary>
public class AnimCurve : MonoBehaviour
{
    public delegate void EventCallback(string evnName, object usd);

    [System.Serializable]
    public class UnitCurve
    {
        public string clipName;
        public string attribute;
        public AnimationCurve curve;
    }

    public List<UnitCurve> unitCurves = new List<UnitCurve>();

    private EventCallback eventCb;
    private object eventUsd;

    public void SetEventCb(EventCallback cb, object usd)
    {
        eventCb = cb;
        eventUsd = usd;
    }

    public void AnimEvent(string evnName)
    {
        if (eventCb != null) eventCb(evnName, eventUsd);
    }

    /// <summary>
    /// Adds to obj's animation a clip named clipName made of the unit curves of that clip, each
    /// value multiplied by the attribute's delta (attributes without a delta keep the unit curve).
    /// False when no unit curve has that clip name.
    /// </summary>
    public bool AddCrvClipToObj(GameObject obj, string clipName, Dictionary<string, float> unitDelta)
    {
        AnimationClip clip = null;
        foreach (UnitCurve uc in unitCurves)
        {
            if (uc.clipName != clipName)
            {
                continue;
            }

            if (clip == null)
            {
                clip = new AnimationClip();
                clip.name = clipName;
            }

            float delta = 1.0f;
            if (unitDelta != null && unitDelta.ContainsKey(uc.attribute))
            {
                delta = unitDelta[uc.attribute];
            }

            Keyframe[] keys = uc.curve.keys;
            for (int i = 0; i < keys.Length; ++i)
            {
                keys[i].value *= delta;
            }
            clip.SetCurve(string.Empty, typeof(Transform), uc.attribute, new AnimationCurve(keys));
        }

        if (clip == null)
        {
            return false;
        }

        Animation anim = obj.animation;
        if (anim == null)
        {
            anim = obj.AddComponent<Animation>();
        }
        anim.AddClip(clip, clipName);
        return true;
    }
}
