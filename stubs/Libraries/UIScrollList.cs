// Part of the plain stand-in for the EZGUI UI library.
using System.Collections.Generic;
using UnityEngine;

// Holds its items in order, as children of the list; the scroll position runs from 0 to 1.
public class UIScrollList : MonoBehaviour
{
	public delegate void ItemSnappedDelegate(IUIListObject item);

	public GameObject[] sceneItems = new GameObject[0];
	public Vector2 viewableArea;

	List<IUIListObject> items = new List<IUIListObject>();
	float scrollPos;
	ItemSnappedDelegate itemSnappedDel;

	public int Count
	{
		get { return items.Count; }
	}

	public float ScrollPosition
	{
		get { return scrollPos; }
		set { scrollPos = Mathf.Clamp(value, 0f, 1f); }
	}

	public bool IsScrolling
	{
		get { return false; }
	}

	void Start()
	{
		foreach (GameObject go in sceneItems)
			AddItem(go);
	}

	// A row the code adds as an object: its list item, which a row's prefab holds (a blank row gets a container).
	public IUIListObject AddItem(GameObject go)
	{
		IUIListObject item = null;
		foreach (Component c in go.GetComponents<Component>())
			if (c is IUIListObject)
			{
				item = (IUIListObject)c;
				break;
			}
		if (item == null)
			item = go.AddComponent<UIListItemContainer>();
		AddItem(item);
		return item;
	}

	public void AddItem(IUIListObject item)
	{
		InsertItem(item, items.Count);
	}

	public void InsertItem(IUIListObject item, int position, bool doEasing = false)
	{
		((Component)item).transform.parent = transform;
		items.Insert(Mathf.Clamp(position, 0, items.Count), item);
	}

	public IUIListObject GetItem(int index)
	{
		return (index >= 0 && index < items.Count) ? items[index] : null;
	}

	public void RemoveItem(int index, bool destroy)
	{
		IUIListObject item = GetItem(index);
		if (item == null)
			return;
		items.RemoveAt(index);
		if (destroy)
			Destroy(((Component)item).gameObject);
	}

	public void RemoveItem(IUIListObject item, bool destroy)
	{
		RemoveItem(items.IndexOf(item), destroy);
	}

	public void ClearList(bool isDestroy = false)
	{
		while (items.Count > 0)
			RemoveItem(items.Count - 1, isDestroy);
		scrollPos = 0f;
	}

	public void ScrollListTo(float pos)
	{
		ScrollPosition = pos;
	}

	public void ScrollToItem(int index, float scrollTime)
	{
		IUIListObject item = GetItem(index);
		if (item == null)
			return;
		ScrollPosition = items.Count > 1 ? (float)index / (items.Count - 1) : 0f;
		if (itemSnappedDel != null)
			itemSnappedDel(item);
	}

	public void AddItemSnappedDelegate(ItemSnappedDelegate del)
	{
		itemSnappedDel += del;
	}

	public void RemoveItemSnappedDelegate(ItemSnappedDelegate del)
	{
		itemSnappedDel -= del;
	}

	// Fits the list to its viewable area on screen; nothing is drawn here.
	public void UpdateCamera()
	{
	}
}
