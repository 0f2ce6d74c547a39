// Part of the plain stand-in for the Unity engine: the screen (a fixed 960x640 one of unknown dpi).
namespace UnityEngine
{
	public static class Screen
	{
		public static int width { get { return 960; } }
		public static int height { get { return 640; } }
		public static float dpi { get { return 0f; } }
	}
}
