/*
 * Console command that reports whether Unity's Caching system holds a given version of a named
 * asset, printing the result or an error line to the debug console.
 */
using UnityEngine;

public class Command_IsVersionCached : IConsoleCommand
{
    public Command_IsVersionCached()
    {
    }

    public string Name
    {
        get
        {
            return "IsVersionCached";
        }
    }

    public string Description
    {
        get
        {
            return "Check if a asset with specific version is cached";
        }
    }

    public bool Execute( string[] parameters )
    {
        if ( Caching.enabled )
        {
            // The name and version are read from entries 1 and 2, so fewer than three entries is
            // rejected. For example, "Hero" and "3" after the first entry query "hero" at version
            // 3.
            if ( parameters.Length < 3 )
            {
                DebugConsole.AddOutputString( "Invalid parameters" );
            }
            else
            {
                string name = parameters[ 1 ].ToLower();
                int version = 0;
                if ( int.TryParse( parameters[ 2 ], out version ) )
                {
                    DebugConsole.AddOutputString( Caching.IsVersionCached( name, version ) );
                }
                else
                {
                    DebugConsole.AddOutputString( "Invalid parameters" );
                }
            }
        }
        else
        {
            DebugConsole.AddOutputString( "Caching system is disabled" );
        }
        // Returns true on every path, including bad input and disabled caching.
        return true;
    }
}
