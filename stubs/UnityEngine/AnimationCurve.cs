// Part of the plain stand-in for the Unity engine: a curve of keyframes.
namespace UnityEngine
{
	public class AnimationCurve
	{
		public Keyframe[] keys;

		public AnimationCurve(params Keyframe[] keys) { this.keys = keys; }
	}
}
