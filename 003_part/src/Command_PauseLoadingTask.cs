/// <summary>
/// Console command that sets AssetLoaderManager.Pause, so Update stops starting pending loads while
/// loads already running still finish.
/// </summary>
public class Command_PauseLoadingTask : IConsoleCommand 
{
	public Command_PauseLoadingTask ()
	{
	}

	public string Name {
		get { return "PauseLoadingTask"; }
	}
	
	public string Description {
		get { return "Pause all loading task"; }
	}
	
	public bool Execute ( string[] parameters ) 
	{				
		AssetLoaderManager.Pause = true;
		DebugConsole.AddOutputString (Name);
		return true;
	}
}
