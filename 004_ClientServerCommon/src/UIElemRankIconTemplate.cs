/*
 * Keeps three rank icon boxes set in the inspector. Initialize appends them in order, so
 * GetRankIcon maps index 0–2 to ranks one to three and returns null outside that range or before
 * Initialize.
 */
using UnityEngine;
using System.Collections.Generic;
using WeldaNix;

[System.Serializable]
public class UIElemRankIconTemplate
{
    public UIBox        tmplt_Rank1;

    public UIBox        tmplt_Rank2;

    public UIBox        tmplt_Rank3;

    protected List<UIBox> rankIconList = new List<UIBox>();

    public void Initialize(GameObject parent)
    {
        rankIconList.Add(tmplt_Rank1);
        rankIconList.Add(tmplt_Rank2);
        rankIconList.Add(tmplt_Rank3);
    }

    public UIBox GetRankIcon(int idx)
    {
        if (idx >= rankIconList.Count || idx < 0)
            return null;

        return rankIconList[idx];
    }
}
