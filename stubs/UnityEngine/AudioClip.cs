// Part of the plain stand-in for the Unity engine: a sound clip (silent, zero length).
namespace UnityEngine
{
	public class AudioClip : Object
	{
		public float length { get { return 0f; } }
	}
}
