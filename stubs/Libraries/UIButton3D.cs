// Part of the plain stand-in for the EZGUI UI library.
// A clickable 3D object: a tap on an enabled one calls its handler.
public class UIButton3D : AutoSpriteControlBase
{
	public override void OnInput(ref POINTER_INFO ptr)
	{
		base.OnInput(ref ptr);
		if (m_controlIsEnabled && ptr.evt == POINTER_INFO.INPUT_EVENT.TAP)
			InvokeMethod();
	}
}
