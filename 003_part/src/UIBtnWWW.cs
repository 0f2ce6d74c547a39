using UnityEngine;

[AddComponentMenu("EZ GUI/Controls/Weblink Button")]
/*! \brief Base class for buttons that open a web page when clicked. 
\ingroup EZGUI_Controls 
\ingroup Buttons

 */
public class UIBtnWWW : UIButton
{
	//! The URL to navigate to when clicked. 
	public string URL;

	public override void OnInput(ref POINTER_INFO ptr)
	{
		if(deleted) return;

		// The base handles input even when disabled, but only an enabled, visible button opens the
		// link.
		base.OnInput(ref ptr);

		// Skip if disabled
		if (!m_controlIsEnabled || IsHidden())
			return;

		// DoURL is found by name at runtime, so renaming it silently stops the link.
		if (ptr.evt == whenToInvoke)
			Invoke("DoURL", delay);
	}

	/// <summary>
	/// Reachability is checked when the delayed call runs. If the network is down, the click is
	/// dropped rather than retried.
	/// </summary>
	protected void DoURL()
	{
		// Make sure we can reach the internet.
		if (Application.internetReachability != NetworkReachability.NotReachable)
			Application.OpenURL(URL);
	}	

	/*!
	\sa EZ_GUI_Appearance_.cs
	*/
	public override void Copy(SpriteRoot s)
	{
		Copy(s, ControlCopyFlags.All);
	}

	/*!
	\sa EZ_GUI_Appearance_.cs
	*/
	public override void Copy(SpriteRoot s, ControlCopyFlags flags)
	{
		base.Copy(s, flags);

		// If the source object doesn't derive from this object, we're done.
		if (!(s is UIBtnWWW)) return;

		UIBtnWWW src = (UIBtnWWW)s;

		// The URL is copied only when the Settings flag is set.
		if ((flags & ControlCopyFlags.Settings) == ControlCopyFlags.Settings)
		{
			URL = src.URL;
		}
	}

	static public UIBtnWWW Create(string name, Vector3 pos)
	{
		GameObject obj = new GameObject(name);
		obj.transform.position = pos;
		return (UIBtnWWW)obj.AddComponent(typeof(UIBtnWWW));	
	}

	static public UIBtnWWW Create(string name, Vector3 pos, Quaternion rotation)
	{
		GameObject obj = new GameObject(name);
		obj.transform.position = pos;
		obj.transform.rotation = rotation;
		return (UIBtnWWW)obj.AddComponent(typeof(UIBtnWWW));	
	}
}
