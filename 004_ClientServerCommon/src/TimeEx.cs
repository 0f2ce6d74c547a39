using UnityEngine;

/// <summary>
/// Time values read outside the engine's Time class.
/// </summary>
public static class TimeEx
{
    /// <summary>
    /// Seconds since the game started, not affected by Time.timeScale.
    /// </summary>
    public static float realtimeSinceStartup
    {
        get { return Time.realtimeSinceStartup; }
    }
}
