/// <summary>
/// Console command that clears AssetLoaderManager.Pause, so Update resumes starting pending loads
/// on its next call.
/// </summary>
public class Command_ResumeLoadingTask : IConsoleCommand
{
	public Command_ResumeLoadingTask ()
	{
	}

	public string Name {
		get { return "ResumeLoadingTask"; }
	}
	
	public string Description {
		get { return "Resume loading tasks"; }
	}
	
	public bool Execute ( string[] parameters ) 
	{				
		AssetLoaderManager.Pause = false;
		DebugConsole.AddOutputString (Name);		
		return true;
	}
}
