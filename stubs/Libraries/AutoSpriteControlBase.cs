// Part of the plain stand-in for the EZGUI UI library.
using System;
using System.Reflection;
using System.Runtime.ExceptionServices;
using UnityEngine;

// A control keeps its text (shown by its spriteText), data and enabled state; subclasses act on input.
public class AutoSpriteControlBase : SpriteRoot, IUIObject
{
	public SpriteText spriteText;
	public string text = "";
	public object data;
	public MonoBehaviour scriptWithMethodToInvoke;
	public string methodToInvoke = "";

	protected bool m_controlIsEnabled = true;
	protected bool deleted;
	protected bool m_started;

	public bool Started
	{
		get { return m_started; }
	}

	public virtual string Text
	{
		get { return spriteText != null ? spriteText.Text : text; }
		set
		{
			text = value;
			if (spriteText != null)
				spriteText.Text = value;
		}
	}

	public virtual object Data
	{
		get { return data; }
		set { data = value; }
	}

	public virtual bool controlIsEnabled
	{
		get { return m_controlIsEnabled; }
		set { m_controlIsEnabled = value; }
	}

	public virtual void Start()
	{
		if (m_started)
			return;
		m_started = true;
		if (spriteText != null && !string.IsNullOrEmpty(text))
			spriteText.Text = text;
	}

	protected virtual void OnDestroy()
	{
		deleted = true;
	}

	public override void Hide(bool isHide)
	{
		base.Hide(isHide);
		if (spriteText != null)
			spriteText.Hide(isHide);
	}

	public override void Copy(SpriteRoot s)
	{
		Copy(s, ControlCopyFlags.All);
	}

	public virtual void Copy(SpriteRoot s, ControlCopyFlags flags)
	{
		if ((flags & ControlCopyFlags.Appearance) == ControlCopyFlags.Appearance)
			base.Copy(s);
		AutoSpriteControlBase src = s as AutoSpriteControlBase;
		if (src == null)
			return;
		if ((flags & ControlCopyFlags.Text) == ControlCopyFlags.Text)
			Text = src.Text;
		if ((flags & ControlCopyFlags.Data) == ControlCopyFlags.Data)
			data = src.data;
		if ((flags & ControlCopyFlags.Invocation) == ControlCopyFlags.Invocation)
		{
			scriptWithMethodToInvoke = src.scriptWithMethodToInvoke;
			methodToInvoke = src.methodToInvoke;
		}
	}

	public virtual void OnInput(ref POINTER_INFO ptr)
	{
	}

	// A tap as the pointer would make it; the host's way to click this control.
	public void SimulateClick()
	{
		POINTER_INFO ptr = new POINTER_INFO();
		ptr.type = POINTER_INFO.POINTER_TYPE.MOUSE;
		ptr.evt = POINTER_INFO.INPUT_EVENT.TAP;
		OnInput(ref ptr);
	}

	// Calls methodToInvoke on scriptWithMethodToInvoke, passing this control.
	protected void InvokeMethod()
	{
		if (scriptWithMethodToInvoke != null && !string.IsNullOrEmpty(methodToInvoke))
		{
			MethodInfo method = FindHandler(scriptWithMethodToInvoke.GetType(), methodToInvoke, GetType());
			if (method == null)
				Debug.LogError(name + ": " + scriptWithMethodToInvoke.GetType().Name + "." + methodToInvoke + " has no receiver");
			else
			{
				// A handler with one parameter gets this control, unlike EZGUI, which calls it by
				// name through MonoBehaviour.Invoke with no arguments.
				try { method.Invoke(scriptWithMethodToInvoke, method.GetParameters().Length == 0 ? null : new object[] { this }); }
				catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
			}
		}
	}

	static MethodInfo FindHandler(Type type, string name, Type control)
	{
		for (; type != null; type = type.BaseType)
			foreach (MethodInfo m in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			{
				ParameterInfo[] ps = m.GetParameters();
				if (m.Name == name && (ps.Length == 0 || (ps.Length == 1 && ps[0].ParameterType.IsAssignableFrom(control))))
					return m;
			}
		return null;
	}
}
