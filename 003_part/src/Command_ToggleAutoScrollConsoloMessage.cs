/*
 * Console command that flips DebugConsole.AutoScroll on each run, ignoring its parameters, and
 * echoes the name with the new value, e.g. "AutoScroll : True".
 */
using UnityEngine;

public class Command_ToggleAutoScrollConsoloMessage : IConsoleCommand
{
    public Command_ToggleAutoScrollConsoloMessage()
    {
    }

    public string Name
    {
        get
        {
            return "AutoScroll";
        }
    }

    public string Description
    {
        get
        {
            return "Auto scroll console message panel to bottom";
        }
    }

    public bool Execute( string[] parameters )
    {
        DebugConsole.AutoScroll = !DebugConsole.AutoScroll;
        DebugConsole.AddOutputString( Name + " : " + DebugConsole.AutoScroll );
        return true;
    }
}
