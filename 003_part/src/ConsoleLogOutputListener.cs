/// <summary>
/// The console's log output listener: writes each log line it is handed to the console's output.
/// </summary>
public class ConsoleLogOutputListener : ILogOutputListener
{
	public void OnLog(string condition, string stackTrace, UnityEngine.LogType type)
	{
		DebugConsole.AddOutputString(condition);
	}
}
