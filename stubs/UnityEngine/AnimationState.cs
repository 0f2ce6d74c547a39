// Part of the plain stand-in for the Unity engine: the play settings of one clip in an Animation.
namespace UnityEngine
{
	public class AnimationState
	{
		internal AnimationState(AnimationClip clip, string name) { this.clip = clip; this.name = name; wrapMode = clip.wrapMode; }

		public AnimationClip clip { get; private set; }
		public string name { get; set; }
		public WrapMode wrapMode { get; set; }
		public float speed { get; set; } = 1f;
		public float length { get { return clip.length; } }
	}
}
