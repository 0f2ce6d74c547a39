// Part of the plain stand-in for the Unity engine: the kind of a log message.
namespace UnityEngine
{
	public enum LogType { Error, Assert, Warning, Log, Exception }
}
