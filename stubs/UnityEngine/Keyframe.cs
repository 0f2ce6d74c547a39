// Part of the plain stand-in for the Unity engine: one key of an animation curve.
namespace UnityEngine
{
	public struct Keyframe
	{
		public float time;
		public float value;

		public Keyframe(float time, float value) { this.time = time; this.value = value; }
	}
}
