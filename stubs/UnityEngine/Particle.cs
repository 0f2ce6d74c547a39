// Part of the plain stand-in for the Unity engine: one particle.
namespace UnityEngine
{
	public struct Particle
	{
		public float energy { get; set; }
	}
}
