/// <summary>
/// any user-defined commands need to implement this interface.
/// see UnityCommandConsole.cs for an example
/// </summary>
public interface IConsoleCommand
{
	/// <summary>
	/// The name of the command as it will be given by the user
	/// </summary>
	string Name{ get; }
	
	/// <summary>
	/// A description of the command to display to the user
	/// </summary>
	string Description{ get; }
	
	/// <summary>
	/// The function executed when the accompanying command is run
	/// </summary>
	/// <param name="parameters">Any string tokens after the command</param>
	/// <returns>True if command was found and successfully run, false if parameters are wrong or command not found</returns>
	bool Execute(string[] parameters);
}
