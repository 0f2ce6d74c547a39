/*
 * Lays out a row of page indicator buttons centred on root. The buttons are cloned from a template
 * and kept in a pool that grows but is never trimmed, and icons beyond the current page count are
 * hidden.
 */
using UnityEngine;
using System.Collections.Generic;

public class UIElemListPageIcon : MonoBehaviour
{
    public GameObject root;
    public GameObject pageIconTemplate;
    private float iconSpace;
    private int pageNumber;

    private List<UIButton> pageIconList = new List<UIButton>();

    /// <summary>
    /// Call this before SetPageNumber, which reads the spacing when it places the icons.
    /// </summary>
    public void SetIconSpace(float iconSpace)
    {
        this.iconSpace = iconSpace;
    }

    public void Hide(bool tf)
    {
        root.SetActiveRecursively(!tf);
    }

    public void SetPageNumber(int pageNumber)
    {
        this.pageNumber = pageNumber;

        // 生成列表
        while (pageNumber > pageIconList.Count)
        {
            GameObject pageIconObj = Object.Instantiate(pageIconTemplate) as GameObject;
            UIButton btnIcon = pageIconObj.GetComponent<UIButton>();
            btnIcon.Hide(true);
            ObjectUtility.AttachToParentAndResetLocalTrans(root, btnIcon.gameObject);
            pageIconList.Add(btnIcon);
        }

        // 设置UI
        float firstPageIconX = -(pageNumber - 1) * iconSpace / 2.0f;
        for (int i = 0; i < pageIconList.Count; ++i)
        {
            UIButton btnIcon = pageIconList[i];
            btnIcon.Hide(i >= pageNumber);
            if (i < pageNumber)
            {
                btnIcon.gameObject.transform.localPosition = new Vector3(firstPageIconX + i * iconSpace, 0, 0);
            }
        }
    }

    /// <summary>
    /// The current page's icon is disabled and the rest are enabled. An idx outside 0 to
    /// pageNumber-1 leaves every shown icon enabled.
    /// </summary>
    public void SetActivePage(int idx)
    {
        for (int i = 0; i < pageNumber; ++i)
        {
            pageIconList[i].controlIsEnabled = (i != idx);
        }
    }
}
