// Part of the plain stand-in for the Unity engine: a sound source; it plays nothing.
namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public bool loop { get; set; }
		public bool isPlaying { get { return false; } }
		public void Play() { }
	}
}
