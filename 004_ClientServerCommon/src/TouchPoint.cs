using UnityEngine;

/// <summary>
/// 点击点信息
/// </summary>
public class TouchPoint
{
    /// <summary>
    /// 当前触点 id
    /// </summary>
    public int id;
    /// <summary>
    /// 当前触点位置
    /// </summary>
    public Vector3 pos;
}
