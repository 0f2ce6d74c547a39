// Part of the plain stand-in for the EZGUI UI library.
[System.Flags]
public enum ControlCopyFlags
{
	None = 0,
	Appearance = 1,
	Text = 2,
	Data = 4,
	Invocation = 8,
	Settings = 16,
	All = Appearance | Text | Data | Invocation | Settings
}
