/// <summary>
/// Console command that prints the limit on simultaneous loads when no value is given, or sets it
/// from the second parameter. It returns false if that value is not an unsigned integer, and a
/// limit of zero stops Update from starting any pending load.
/// </summary>
public class Command_SetMaxSyncLoadingTasks : IConsoleCommand 
{
	public Command_SetMaxSyncLoadingTasks ()
	{
	}

	public string Name {
		get { return "MaxSyncLoadingTasks"; }
	}
	
	public string Description {
		get { return "Set max simaltaneous loading task"; }
	}
	
	public bool Execute ( string[] parameters ) 
	{
		if (parameters.Length < 2) {
						DebugConsole.AddOutputString ("Current " + Name + " : " + AssetLoaderManager.MaxSimaltaneousTasks);
				} 
		else 
		{
			uint newValue = 0;
			if ( ! uint.TryParse( parameters[1], out newValue ) )
				return false;

			AssetLoaderManager.MaxSimaltaneousTasks = newValue;				
			DebugConsole.AddOutputString (Name + " : " + AssetLoaderManager.MaxSimaltaneousTasks);
		}
		return true;
	}
}
