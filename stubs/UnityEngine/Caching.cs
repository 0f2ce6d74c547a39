// Part of the plain stand-in for the Unity engine: the download cache (off; nothing is cached).
namespace UnityEngine
{
	public static class Caching
	{
		public static bool enabled { get { return false; } set { } }
		public static bool ready { get { return true; } }
		public static int expirationDelay { get; set; } = 150 * 24 * 60 * 60;
		public static long spaceOccupied { get { return 0; } }
		public static long spaceFree { get { return 4L * 1024 * 1024 * 1024; } }
		public static bool CleanCache() { return true; }
		public static bool IsVersionCached(string url, int version) { return false; }
	}
}
