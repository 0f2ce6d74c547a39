// Part of the plain stand-in for the EZGUI UI library.
using UnityEngine;

// A list item made of several controls; ScanChildren finds them.
public class UIListItemContainer : MonoBehaviour, IUIListObject
{
	public string Text { get; set; }

	public object Data { get; set; }

	public AutoSpriteControlBase[] Controls { get; private set; } = new AutoSpriteControlBase[0];

	public void ScanChildren()
	{
		Controls = GetComponentsInChildren<AutoSpriteControlBase>(true);
	}
}
