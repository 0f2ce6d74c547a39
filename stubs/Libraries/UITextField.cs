// Part of the plain stand-in for the EZGUI UI library.
// A text entry: keeps at most maxLength characters; a tap gives it the focus.
public class UITextField : AutoSpriteControlBase, IKeyFocusable
{
	public delegate void FocusDelegate(UITextField field);

	public int maxLength;
	public string textPlaceHolder = "";
	public string textPlaceHolderColorTag = "";
	int insertPosition;
	FocusDelegate focusDelegate;

	public override string Text
	{
		get { return base.Text; }
		set { base.Text = (maxLength > 0 && value != null && value.Length > maxLength) ? value.Substring(0, maxLength) : value; }
	}

	public void SetInsertPosition(int pos)
	{
		insertPosition = pos;
	}

	public void SetFocusDelegate(FocusDelegate del)
	{
		focusDelegate = del;
	}

	public void AddFocusDelegate(FocusDelegate del)
	{
		focusDelegate += del;
	}

	public override void OnInput(ref POINTER_INFO ptr)
	{
		base.OnInput(ref ptr);
		if (m_controlIsEnabled && ptr.evt == POINTER_INFO.INPUT_EVENT.TAP && focusDelegate != null)
			focusDelegate(this);
	}
}
