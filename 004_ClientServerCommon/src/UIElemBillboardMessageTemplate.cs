/*
 * Holds scene references to a bulletin's title, time, body text and background; no logic.
 */
using ClientServerCommon;
using UnityEngine;

/// <summary>
/// UIElemBillboardMessageTemplate 公告模板
/// </summary>
public class UIElemBillboardMessageTemplate : MonoBehaviour
{
    public SpriteText contents;
    public SpriteText titleTime;
    public SpriteText title;
    public UIBox bgContents;
}
