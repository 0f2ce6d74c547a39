/// <summary>
/// Console command that flips AssetLoaderManager.DebugMode, which switches the on-screen loading
/// statistics drawn by OnGUI on or off, and prints the new value.
/// </summary>
public class Command_ToggleShowLoadingState : IConsoleCommand 
{
	public Command_ToggleShowLoadingState ()
	{
	}
	
	public string Name {
		get { return "ShowLoadingState"; }
	}
	
	public string Description {
		get { return "Toggle show loading information on screen"; }
	}

	public bool Execute ( string[] parameters )
	{						
		AssetLoaderManager.DebugMode = ! AssetLoaderManager.DebugMode;
		DebugConsole.AddOutputString (Name + " : " + AssetLoaderManager.DebugMode);
		return true;
	}
}
