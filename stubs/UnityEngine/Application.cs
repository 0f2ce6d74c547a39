// Part of the plain stand-in for the Unity engine: the running application, editor-like.
// persistentDataPath is settable (default: a folder under the temp folder); dataPath is the folder holding
// Resources.RootFolder; LoadLevel is a scene-name change (loadedLevelName); no object goes with the old level,
// and the level's own objects are blank ones made on demand (GameObject.Find). Each Debug.Log* line goes to the log
// callback the code registers.
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		static string persistent;
		static LogCallback logCallback;

		public delegate void LogCallback(string condition, string stackTrace, LogType type);

		public static void RegisterLogCallback(LogCallback handler) { logCallback = handler; }

		internal static void HandleLog(object message, LogType type)
		{
			if (logCallback != null) logCallback(message == null ? "Null" : message.ToString(), "", type);
		}

		public static RuntimePlatform platform { get { return RuntimePlatform.WindowsEditor; } }
		public static bool isEditor { get { return true; } }
		public static NetworkReachability internetReachability { get { return NetworkReachability.ReachableViaLocalAreaNetwork; } }
		public static string loadedLevelName { get; private set; }

		public static string dataPath
		{
			get { return Resources.RootFolder != null ? Path.GetDirectoryName(Resources.RootFolder) : Path.Combine(Directory.GetCurrentDirectory(), "Assets"); }
		}

		public static string persistentDataPath
		{
			get
			{
				if (persistent == null) persistent = Path.Combine(Path.GetTempPath(), "unity-standin-persistent");
				Directory.CreateDirectory(persistent);
				return persistent;
			}
			set { persistent = value; }
		}

		public static void LoadLevel(string name) { loadedLevelName = name; }

		public static AsyncOperation LoadLevelAsync(string levelName)
		{
			LoadLevel(levelName);
			return new AsyncOperation();
		}

		public static void OpenURL(string url) { Debug.Log("OpenURL " + url); }
	}
}
