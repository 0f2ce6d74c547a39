/*
 * Console command that flips DebugConsole.ListenLogOutput on each run, ignoring its parameters,
 * then prints the name with the new state, e.g. "ListenLogOutput : False". It always returns true.
 */
using UnityEngine;

public class Command_ToggleConsoleListenLogOutput : IConsoleCommand
{
    public Command_ToggleConsoleListenLogOutput()
    {
    }

    public string Name
    {
        get
        {
            return "ListenLogOutput";
        }
    }

    public string Description
    {
        get
        {
            return "Attach console to log output redirector";
        }
    }

    public bool Execute( string[] parameters )
    {
        DebugConsole.ListenLogOutput = !DebugConsole.ListenLogOutput;
        DebugConsole.AddOutputString( Name + " : " + DebugConsole.ListenLogOutput );
        return true;
    }
}
