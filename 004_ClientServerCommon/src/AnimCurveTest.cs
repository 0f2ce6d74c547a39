/*
 * Test behaviour that, on start, has the AnimCurve component on `anim` build a "DropWeapon" clip
 * on this object, with x and y position deltas of 6 and 2, and plays it. It then plays whichever
 * animation state the Animation component enumerates first. Each frame it logs the local position,
 * and an animation event named "Destroy" removes the object.
 */
using UnityEngine;
using System.Collections.Generic;

public class AnimCurveTest : MonoBehaviour {

    public GameObject anim;

    void Start()

    {
        if (anim != null)
        {
            AnimCurve crv = anim.GetComponent<AnimCurve>();
            if (crv != null)
            {
                // 添加武器掉落运动
                Dictionary<string, float> _unitDelta = new Dictionary<string, float>();
                _unitDelta["m_LocalPosition.x"] = 6;
                _unitDelta["m_LocalPosition.y"] = 2;
                string animClipName = "DropWeapon";
                if (crv.AddCrvClipToObj(this.gameObject, animClipName, _unitDelta))
                {
                    // Speed is length/10, so playback always takes 10 seconds: a 2 s clip gets
                    // speed 0.2, and 2 / 0.2 = 10.
                    animation[animClipName].speed = animation[animClipName].length / 10;
                    animation.Play(animClipName);
                }

                AnimationState visibleAniState = null;
                foreach (AnimationState state in animation)
                {
                    visibleAniState = state;
                    break;
                }

                if (visibleAniState != null)
                {
                    animation.Play(visibleAniState.name);
                }
            }
        }
    }

    void Update()
    {
        Debug.Log(transform.localPosition);
    }

    //动定画结束，调用此函数
    protected void EventCallback(string evnName)
    {
        if (evnName == "Destroy")
        {
            Destroy(this.gameObject);
        }
    }

}
