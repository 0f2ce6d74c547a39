/*
 * Busy indicator over a transparent mask: while shown, a coroutine turns the icon in 30-degree
 * steps at a fixed interval.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using WeldaNix;

public class UITipBusy : UIModule
{
    public UIBox busyIcon;

    protected const float rotDelay = 0.080f;
    protected float rotTick = 0f;
    protected bool rotFlag = false;
    protected float rotUnit = -30f;

    public override bool Initialize()
    {
        if (!base.Initialize())
            return false;

        PnlEx.MaskBtn.SetColor(new Color(0, 0, 0, 0));

        return true;
    }

    #region unitPanel daily inherit
    public override bool Show()
    {
        if (!base.Show())
            return false;
        rotFlag = true;
        rotTick = 0f;
        StartCoroutine("UpdateRot");
        return true;
    }
    public override void Hide()
    {
        if (!IsShown) return;

        // Clearing rotFlag also ends the loop should the coroutine still run.
        rotFlag = false;
        StopCoroutine("UpdateRot");

        base.Hide();
    }
    #endregion
    
    /// <summary>
    /// rotTick counts down by frame time and resets to rotDelay at zero; only on that reset frame
    /// does it equal rotDelay, so the icon turns. At 60 fps that is every fifth frame, about 0.083
    /// s, or twelve steps per turn.
    /// </summary>
    protected IEnumerator UpdateRot()
    {
        while (rotFlag)
        {
            rotTick -= Time.deltaTime;
            if (rotTick <= 0f)
                rotTick = rotDelay;
            if (rotTick >= rotDelay)
                busyIcon.transform.localRotation *= Quaternion.AngleAxis(rotUnit, Vector3.forward);
            yield return null;
        }
    }
}
