using System;
using System.Collections.Generic;

/// <summary>
/// The in-game console: runs the registered IConsoleCommand for a typed line and keeps the output lines.
/// </summary>
public static class DebugConsole
{
	static Dictionary<string, IConsoleCommand> sCommands = new Dictionary<string, IConsoleCommand>(StringComparer.OrdinalIgnoreCase);
	static List<string> sOutput = new List<string>();
	static ILogOutputListener sLogOutputListener = new ConsoleLogOutputListener();

	static DebugConsole()
	{
		AutoScroll = true;
		RegisterCommand(new Command_ToggleAutoScrollConsoloMessage());
		RegisterCommand(new Command_ToggleConsoleListenLogOutput());
		UnityEngine.Application.RegisterLogCallback(HandleLog);
	}

	public static bool AutoScroll { get; set; }

	public static bool ListenLogOutput { get; set; }

	public static IList<string> Output
	{
		get { return sOutput.AsReadOnly(); }
	}

	/// <summary>
	/// The log output redirector: while ListenLogOutput is on, each line the game logs goes to the console's listener.
	/// </summary>
	static void HandleLog(string condition, string stackTrace, UnityEngine.LogType type)
	{
		if (ListenLogOutput)
			sLogOutputListener.OnLog(condition, stackTrace, type);
	}

	public static void RegisterCommand(IConsoleCommand command)
	{
		sCommands[command.Name] = command;
	}

	public static void AddOutputString(object message)
	{
		sOutput.Add(message == null ? "null" : message.ToString());
	}

	/// <summary>
	/// The whole line goes to the command split on blanks, its name first; returns whether it ran.
	/// </summary>
	public static bool Execute(string line)
	{
		string[] parameters = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (parameters.Length == 0)
			return false;

		IConsoleCommand command;
		if (!sCommands.TryGetValue(parameters[0], out command))
		{
			AddOutputString("Unknown command : " + parameters[0]);
			return false;
		}

		if (!command.Execute(parameters))
		{
			AddOutputString(command.Name + " : " + command.Description);
			return false;
		}
		return true;
	}
}
