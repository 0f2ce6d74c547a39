using UnityEngine;

/// <summary>
/// A fighter's life bar: Value is the share of life left, 0 to 1, shown by bar.
/// </summary>
public class LifeBar : MonoBehaviour
{
    public UIProgressBar bar;

    private float value = 1.0f;

    public float Value
    {
        get { return value; }
        set
        {
            this.value = Mathf.Clamp(value, 0.0f, 1.0f);
            if (bar != null)
            {
                bar.Value = this.value;
            }
        }
    }
}
