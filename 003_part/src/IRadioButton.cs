/// <summary>
/// Generic interface to build a RadioButton.
/// 
/// Not to be used directly.  Implemented by RadioButton.cs
/// and EZRadioButton.cs.
/// </summary>
public interface IRadioButton
{
	/// <summary>
	/// Value is true if the radiobutton is in a
	/// selected state, and false if not.
	/// </summary>
	bool Value{ get;set; }
	
	/// <summary>
	/// name is a user-provided string to associate
	/// with an instance of a radiobutton.
	/// </summary>
	string name{ get;set; }
}
