// Part of the plain stand-in for the EZGUI UI library.
using UnityEngine;

public class UIProgressBar : AutoSpriteControlBase
{
	float m_value;

	public float Value
	{
		get { return m_value; }
		set { m_value = Mathf.Clamp(value, 0f, 1f); }
	}
}
