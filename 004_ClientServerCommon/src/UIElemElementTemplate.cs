/*
 * Returns the icon box for an element type, covering four known elements.
 */
using System;
using WeldaNix;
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

	public UIBox GetByElement(int element) {
		switch (element) {
		case ClientServerCommon._ElementType.Water:
            return this.water;
		case ClientServerCommon._ElementType.Fire:
            return this.fire;
		case ClientServerCommon._ElementType.Earth:
            return this.earth;
		case ClientServerCommon._ElementType.Wind:
            return this.wind;
		// Any unknown element value shows the fire icon.
		default:
            return this.fire;
		}
	}
}
