// Part of the plain stand-in for the Unity engine: an animation clip; its length is its last curve key time.
namespace UnityEngine
{
	public class AnimationClip : Object
	{
		public AnimationClip() { name = ""; }

		public float length { get; private set; }
		public WrapMode wrapMode { get; set; }
		public AnimationEvent[] events { get; set; } = new AnimationEvent[0];

		public void SetCurve(string relativePath, System.Type type, string propertyName, AnimationCurve curve)
		{
			foreach (Keyframe k in curve.keys) if (k.time > length) length = k.time;
		}

		public void ClearCurves() { length = 0f; }
	}
}
