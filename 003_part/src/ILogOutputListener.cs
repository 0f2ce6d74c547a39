/// <summary>
/// Listener for any file logging system. 
/// </summary>
public interface ILogOutputListener
{
	/// <summary>
	/// Callback which is invoked from HandleLog when a new log is received.
	/// </summary>
	void OnLog(string condition, string stackTrace, UnityEngine.LogType type);
}
