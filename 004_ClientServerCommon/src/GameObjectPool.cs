using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Reuses copies of itemPrefab, mostly as scroll-list items: AllocateItem hands out a parked copy
/// or makes a new one, ReleaseItem parks it again under the pool. Every copy is named after the
/// prefab. GameObjectPoolManager.FreeMemory destroys the parked copies of all pools.
/// </summary>
public class GameObjectPool : MonoBehaviour
{
    public GameObject itemPrefab;

    private List<GameObject> freeItems = new List<GameObject>();

    void Awake()
    {
        GameObjectPoolManager.Singleton.AddPool(this);
    }

    void OnDestroy()
    {
        GameObjectPoolManager.Singleton.RemovePool(this);
    }

    public GameObject AllocateItem()
    {
        GameObject item;
        if (freeItems.Count > 0)
        {
            item = freeItems[freeItems.Count - 1];
            freeItems.RemoveAt(freeItems.Count - 1);
        }
        else
        {
            item = (GameObject)Object.Instantiate(itemPrefab);
            item.name = itemPrefab.name;
        }

        item.SetActiveRecursively(true);
        return item;
    }

    public void ReleaseItem(GameObject item)
    {
        item.SetActiveRecursively(false);
        ObjectUtility.AttachToParentAndKeepWorldTrans(gameObject, item);
        freeItems.Add(item);
    }

    /// <summary>
    /// Empties the list without destroying its items and parks all of them in this pool.
    /// </summary>
    public void ClearScrollListAndReleaseItemsToPool(UIScrollList list)
    {
        List<GameObject> items = new List<GameObject>();
        for (int i = 0; i < list.Count; ++i)
        {
            items.Add(((Component)list.GetItem(i)).gameObject);
        }

        list.ClearList(false);
        foreach (GameObject item in items)
        {
            ReleaseItem(item);
        }
    }

    /// <summary>
    /// Takes out of the list only the items named itemName (the copies of one pool, when several
    /// pools fill one list) and parks them here; the other items stay in order.
    /// </summary>
    public void ClearAndReleaseItemsToPoolByType(UIScrollList list, string itemName)
    {
        for (int i = list.Count - 1; i >= 0; --i)
        {
            GameObject item = ((Component)list.GetItem(i)).gameObject;
            if (item.name == itemName)
            {
                list.RemoveItem(i, false);
                ReleaseItem(item);
            }
        }
    }

    /// <summary>
    /// Destroys the parked copies; items still handed out are kept.
    /// </summary>
    public void FreeMemory()
    {
        foreach (GameObject item in freeItems)
        {
            Object.Destroy(item);
        }
        freeItems.Clear();
    }
}
