/// <summary>
/// Math helpers missing from UnityEngine.Mathf.
/// </summary>
public static class MathfExt
{
    /// <summary>
    /// Wraps an angle in degrees into [0, 360), e.g. -30 gives 330 and 400 gives 40.
    /// </summary>
    public static float ClampAngle(float angle)
    {
        angle %= 360f;
        if (angle < 0f)
        {
            angle += 360f;
        }
        return angle;
    }
}
