/*
 * Console command that empties Unity's asset cache when caching is enabled and otherwise reports
 * that it is disabled; it returns true either way.
 */
using UnityEngine;

public class Command_CleanCache : IConsoleCommand 
{
	public Command_CleanCache ()
	{
	}

	public string Name {
		get { return "CleanCache"; }
	}
	
	public string Description {
		get { return "Clear all content in unity cache"; }
	}
	
	public bool Execute ( string[] parameters ) 
	{		
		if (Caching.enabled) 
		{
			Caching.CleanCache ();
			DebugConsole.AddOutputString (Name);
		} 
		else 
		{
			DebugConsole.AddOutputString ("Caching system is disabled");
		}
		
		return true;
	}
}
