using System;
using WeldaNix;
using WeldaNix.UI;
using UnityEngine;

/// <summary>
/// 元素属性模板
/// </summary>
[Serializable]
public class UIElemElementTemplate {
	public UIBox fire;
	public UIBox water;
	public UIBox earth;
	public UIBox wind;

	/// <summary>
	/// Unknown element values fall back to the fire box.
	/// </summary>
	public UIBox GetByElement(int element) {
		switch (element) {
		case (int)GameDefines.enumElementType.Water:
            return this.water;
		case (int)GameDefines.enumElementType.Fire:
            return this.fire;
		case (int)GameDefines.enumElementType.Earth:
            return this.earth;
		case (int)GameDefines.enumElementType.Wind:
            return this.wind;
		default:
            return this.fire;
		}
	}
}
