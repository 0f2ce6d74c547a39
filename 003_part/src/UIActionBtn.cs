using UnityEngine;

[AddComponentMenu("EZ GUI/Controls/Action Button")]
/*! \brief Control representing a parallax action button, usually associated with movement controls in a game. 
\ingroup EZGUI_Controls
\ingroup Buttons

[Parallax action button control image]
 */
public class UIActionBtn : UIButton
{
	/// <summary>
	/// While repeat is set, the manager keeps resending input while the button is ACTIVE, so a held
	/// movement button keeps firing. Otherwise the ray goes Momentary only on the invoking event.
	/// </summary>
	public override void OnInput(ref POINTER_INFO ptr)
	{
		if(deleted) return;

		// Skip if disabled
		if (!m_controlIsEnabled || IsHidden())
		{
			// A disabled or hidden button still passes input to the base, but never changes the
			// ray mode.
			base.OnInput(ref ptr);
			return;
		}

		// Tell the UIManager to repeat this event if it's repeat-enabled and the button is active
		if (repeat)
			UIManager.instance.RayActive = (UIButton.CONTROL_STATE.ACTIVE == controlState ? UIManager.RAY_ACTIVE_STATE.Repeat : UIManager.RAY_ACTIVE_STATE.Normal);
		// Tell the UIManager this is a parallax button
		else if (ptr.evt == whenToInvoke)
			UIManager.instance.RayActive = UIManager.RAY_ACTIVE_STATE.Momentary;

		base.OnInput(ref ptr);
	}

	/*!
	\sa EZ_GUI_Anchor_.cs
	*/
	static public UIActionBtn Create(string name, Vector3 pos)
	{
		GameObject obj = new GameObject(name);
		obj.transform.position = pos;
		return (UIActionBtn)obj.AddComponent(typeof(UIActionBtn));	
	}

	/*!
	\sa EZ_GUI_Anchor_.cs
	*/
	static public UIActionBtn Create(string name, Vector3 pos, Quaternion rotation)
	{
		GameObject obj = new GameObject(name);
		obj.transform.position = pos;
		obj.transform.rotation = rotation;
		return (UIActionBtn)obj.AddComponent(typeof(UIActionBtn));	
	}
}
