using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A progress bar over consecutive phases (e.g. the experience of each level): Value counts from
/// the start of the first phase, and while Running it moves toward ToValue at BarSpeed phases per
/// second, calling the update callback each frame, the phase callback on entering a new phase and
/// the finished callback on arrival. bar shows the share of the current phase.
/// </summary>
public class UIPhaseProgressBar : MonoBehaviour
{
    public delegate void BarCallback(UIPhaseProgressBar bar, System.Object usd);
    public delegate void FinishedCallback();

    public UIProgressBar bar;

    private List<int> phases = new List<int>();
    private float curValue;
    private int toValue;
    private float barSpeed = 1.0f;
    private bool running;

    private BarCallback updateCb, phaseChangedCb;
    private System.Object updateUsd, phaseChangedUsd;
    private FinishedCallback updateFinishedCb;

    public void SetUpdateCb(BarCallback cb, System.Object usd)
    {
        updateCb = cb;
        updateUsd = usd;
    }

    public void SetPhaseChangedCb(BarCallback cb, System.Object usd)
    {
        phaseChangedCb = cb;
        phaseChangedUsd = usd;
    }

    public void SetUpdateFinishedCb(FinishedCallback cb)
    {
        updateFinishedCb = cb;
    }

    public void AddPhase(int length)
    {
        phases.Add(length);
    }

    /// <summary>
    /// The overall value for a value inside a phase, e.g. phases 10, 20, 30 with phase 2 and 5
    /// give 35.
    /// </summary>
    public void PhsVal2Val(int phase, int phaseValue, out int value)
    {
        value = phaseValue;
        for (int i = 0; i < phase && i < phases.Count; ++i)
        {
            value += phases[i];
        }
    }

    public float BarSpeed
    {
        get { return barSpeed; }
        set { barSpeed = value; }
    }

    /// <summary>
    /// Setting the value stops no run; the bar shows it at once.
    /// </summary>
    public int Value
    {
        get { return (int)curValue; }
        set
        {
            curValue = value;
            UpdateBar();
        }
    }

    public int ToValue
    {
        get { return toValue; }
        set { toValue = value; }
    }

    public bool Running
    {
        get { return running; }
        set { running = value; }
    }

    /// <summary>
    /// Index of the phase Value lies in; past the last phase it stays on the last one.
    /// </summary>
    public int CurPhase
    {
        get
        {
            int rest = Value;
            for (int i = 0; i < phases.Count; ++i)
            {
                if (rest < phases[i])
                {
                    return i;
                }
                rest -= phases[i];
            }
            return Mathf.Max(phases.Count - 1, 0);
        }
    }

    public int CurPhaseLength
    {
        get { return (phases.Count > 0 ? phases[CurPhase] : 0); }
    }

    public int CurPhaseValue
    {
        get
        {
            int start;
            PhsVal2Val(CurPhase, 0, out start);
            return Value - start;
        }
    }

    void Update()
    {
        if (!running)
        {
            return;
        }

        int oldPhase = CurPhase;
        float step = barSpeed * Mathf.Max(CurPhaseLength, 1) * Time.deltaTime;
        if (Mathf.Abs(toValue - curValue) <= step)
        {
            curValue = toValue;
            running = false;
        }
        else
        {
            curValue += (toValue > curValue ? step : -step);
        }
        UpdateBar();

        if (updateCb != null)
        {
            updateCb(this, updateUsd);
        }
        if (CurPhase != oldPhase && phaseChangedCb != null)
        {
            phaseChangedCb(this, phaseChangedUsd);
        }
        if (!running && updateFinishedCb != null)
        {
            updateFinishedCb();
        }
    }

    private void UpdateBar()
    {
        if (bar != null && CurPhaseLength > 0)
        {
            bar.Value = (float)CurPhaseValue / CurPhaseLength;
        }
    }
}
