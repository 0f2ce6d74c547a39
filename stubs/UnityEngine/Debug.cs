// Part of the plain stand-in for the Unity engine: log output to the console and to the registered log callback.
using System;

namespace UnityEngine
{
	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); Application.HandleLog(message, LogType.Log); }
		public static void Log(object message, Object context) { Log(message); }
		public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); Application.HandleLog(message, LogType.Warning); }
		public static void LogWarning(object message, Object context) { LogWarning(message); }
		public static void LogError(object message) { Console.Error.WriteLine("Error: " + message); Application.HandleLog(message, LogType.Error); }
		public static void LogError(object message, Object context) { LogError(message); }
		public static void Assert(bool condition) { if (!condition) LogError("Assertion failed"); }
		public static void Assert(bool condition, string message) { if (!condition) LogError("Assertion failed: " + message); }
	}
}
