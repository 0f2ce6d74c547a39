// Part of the plain stand-in for the Unity engine: a particle animator (animates nothing).
namespace UnityEngine
{
	public class ParticleAnimator : Component
	{
		public bool autodestruct { get; set; }
	}
}
