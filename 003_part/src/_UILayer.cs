/// <summary>
/// Five UI layers, declared in order from BottomMost through Normal to TopMost.
/// </summary>
public enum _UILayer
{
	BottomMost,
	Bottom,
	Normal,
	Top,
	TopMost
}
