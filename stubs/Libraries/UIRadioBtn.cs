// Part of the plain stand-in for the EZGUI UI library.
using UnityEngine;

// Radio buttons of one group under one parent: selecting one clears the others.
public class UIRadioBtn : AutoSpriteControlBase, IRadioButton
{
	public int radioGroup;
	bool m_value;

	public bool Value
	{
		get { return m_value; }
		set
		{
			m_value = value;
			if (!value || transform.parent == null)
				return;
			foreach (UIRadioBtn btn in transform.parent.GetComponentsInChildren<UIRadioBtn>(true))
				if (btn != this && btn.radioGroup == radioGroup)
					btn.m_value = false;
		}
	}

	public override void OnInput(ref POINTER_INFO ptr)
	{
		base.OnInput(ref ptr);
		if (m_controlIsEnabled && !IsHidden() && ptr.evt == POINTER_INFO.INPUT_EVENT.TAP && !m_value)
		{
			Value = true;
			InvokeMethod();
		}
	}
}
