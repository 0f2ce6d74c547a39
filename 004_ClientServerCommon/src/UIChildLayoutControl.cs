using UnityEngine;

/// <summary>
/// Stacks the direct children of its object from the top down, each below the previous shown one
/// by its height plus spacing; hidden children take no room. background, when set, is not stacked
/// and is resized to the stacked height.
/// </summary>
public class UIChildLayoutControl : MonoBehaviour
{
    public UIBox background;
    public float spacing = 0.0f;

    public void HideChildObj(GameObject child, bool hide)
    {
        child.SetActiveRecursively(!hide);
        Layout();
    }

    /// <summary>
    /// Hides every stacked child and gives the background the size passed instead of the stacked
    /// one (a bubble that shows only its own text).
    /// </summary>
    public void HideAllChildObjWithoutChangingSize(float width, float height)
    {
        foreach (Transform child in transform)
        {
            if (!IsBackground(child))
            {
                child.gameObject.SetActiveRecursively(false);
            }
        }

        if (background != null)
        {
            background.SetSize(width, height);
        }
    }

    private void Layout()
    {
        float top = 0.0f;
        foreach (Transform child in transform)
        {
            if (IsBackground(child) || !child.gameObject.active)
            {
                continue;
            }

            Vector3 pos = child.localPosition;
            pos.y = -top;
            child.localPosition = pos;

            SpriteRoot sprite = child.GetComponent<SpriteRoot>();
            top += (sprite != null ? sprite.height : 0.0f) + spacing;
        }

        if (background != null)
        {
            background.SetSize(background.width, top);
        }
    }

    private bool IsBackground(Transform child)
    {
        return background != null && child == background.transform;
    }
}
