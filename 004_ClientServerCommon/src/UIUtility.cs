using UnityEngine;

/// <summary>
/// Helpers over the UI controls: colour tags for SpriteText, icon copies, list items.
/// </summary>
public static class UIUtility
{
    /// <summary>
    /// The SpriteText colour tag for a colour, "[#RRGGBBAA]"; e.g. opaque white gives
    /// "[#FFFFFFFF]". Text after the tag shows in that colour when parseColorTags is on.
    /// </summary>
    public static string GetTextColorTag(Color color)
    {
        return GetTextColorTag(color.r, color.g, color.b, color.a);
    }

    public static string GetTextColorTag(float r, float g, float b, float a)
    {
        return string.Format("[#{0:X2}{1:X2}{2:X2}{3:X2}]", ToByte(r), ToByte(g), ToByte(b), ToByte(a));
    }

    static int ToByte(float v)
    {
        return Mathf.RoundToInt(Mathf.Clamp(v, 0f, 1f) * 255f);
    }

    /// <summary>
    /// Gives dst the look (sprite, size, state textures) of the template src; text, data and
    /// handlers of dst stay.
    /// </summary>
    public static void CopyIcon(AutoSpriteControlBase dst, SpriteRoot src)
    {
        dst.Copy(src, ControlCopyFlags.Appearance);
    }

    /// <summary>
    /// Shows or hides an object inside a list item and lets the enclosing UIListItemContainer
    /// rescan its children, so a hidden one is not clipped or drawn with the item.
    /// </summary>
    public static void ShowItemInListContainer(GameObject obj, bool show)
    {
        obj.SetActiveRecursively(show);

        for (Transform t = obj.transform.parent; t != null; t = t.parent)
        {
            UIListItemContainer container = t.GetComponent<UIListItemContainer>();
            if (container != null)
            {
                container.ScanChildren();
                break;
            }
        }
    }
}
