// Part of the plain stand-in for the Unity engine: a background operation (scene loads finish at once here).
namespace UnityEngine
{
	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get { return true; } }
		public float progress { get { return 1f; } }
	}
}
