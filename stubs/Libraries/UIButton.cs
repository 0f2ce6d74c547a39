// Part of the plain stand-in for the EZGUI UI library.
public class UIButton : AutoSpriteControlBase
{
	public enum CONTROL_STATE { NORMAL, OVER, ACTIVE, DISABLED }

	public POINTER_INFO.INPUT_EVENT whenToInvoke = POINTER_INFO.INPUT_EVENT.TAP;
	/// <summary>
	/// Never read here, so a handler runs at once; in EZGUI it runs this many seconds after the
	/// event.
	/// </summary>
	public float delay;
	public bool repeat;
	protected CONTROL_STATE m_ctrlState;

	public CONTROL_STATE controlState
	{
		get { return m_ctrlState; }
	}

	public override bool controlIsEnabled
	{
		get { return m_controlIsEnabled; }
		set
		{
			m_controlIsEnabled = value;
			SetControlState(value ? CONTROL_STATE.NORMAL : CONTROL_STATE.DISABLED);
		}
	}

	public void SetControlState(CONTROL_STATE s)
	{
		m_ctrlState = s;
	}

	public override void OnInput(ref POINTER_INFO ptr)
	{
		if (deleted)
			return;
		if (!m_controlIsEnabled || IsHidden())
		{
			base.OnInput(ref ptr);
			return;
		}
		if (ptr.evt == POINTER_INFO.INPUT_EVENT.PRESS || ptr.evt == POINTER_INFO.INPUT_EVENT.DRAG)
			SetControlState(CONTROL_STATE.ACTIVE);
		else if (ptr.evt == POINTER_INFO.INPUT_EVENT.TAP || ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE || ptr.evt == POINTER_INFO.INPUT_EVENT.RELEASE_OFF)
			SetControlState(CONTROL_STATE.NORMAL);
		base.OnInput(ref ptr);
		if (ptr.evt == whenToInvoke)
			InvokeMethod();
	}
}
