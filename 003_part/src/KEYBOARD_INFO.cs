/// <summary>
/// Structure to encapsulate all the information about the keyboard that the user
/// can set all at once.
/// 
/// Passed as a const refence to EZKeyboard.ShowKeyboard().
/// </summary>
public struct KEYBOARD_INFO
{
	/// <summary>
	/// Typically set to Unity3D.TouchScreenKeyboardType.Default.  Look this one up.
	/// </summary>
	public UnityEngine.TouchScreenKeyboardType type;
	
	/// <summary>
	/// True if the keyboard is to use iOS autocorrection.
	/// </summary>
	public bool autoCorrect;
	
	/// <summary>
	/// True if the keyboard is to handle 'multiline' text; typically true
	/// only when editing paragraph-style text.  Line feed characters are
	/// recognized as commit signals if multiline is false.
	/// </summary>
	public bool multiline;
	
	/// <summary>
	/// True if the keyboard is to mask out any text it sees, which is how
	/// you are supposed to handle passwords and other sensitive entries.
	/// </summary>
	public bool secure;
	
	/// <summary>
	/// True if the keyboard is to appear with an alert dialog window behind it.
	/// This is how you would typically put a dialog box around a password entry
	/// or web form.
	/// </summary>
	public bool alert;
	
	/// <summary>
	/// True to disable auto-update of the keyboard presser in favor of custom handling, e.g.
	/// displaying an alert dialog.
	/// </summary>
	public bool hideInput;
	
	/// <summary>
	/// Ghost text to appear in the keyboard presser before any user text is entered, e.g.
	/// "Email", "Password", etc.
	/// </summary>
	public string textPlaceHolder;
	
	/// <summary>
	/// Not described by the shown code; its meaning is set by EZKeyboard.
	/// </summary>
	public int insert;
}
