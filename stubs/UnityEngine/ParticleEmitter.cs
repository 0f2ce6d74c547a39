// Part of the plain stand-in for the Unity engine: a particle emitter; it keeps its particles and shows nothing.
namespace UnityEngine
{
	public class ParticleEmitter : Component
	{
		public bool emit { get; set; } = true;
		public Particle[] particles { get; set; } = new Particle[0];
		public int particleCount { get { return particles.Length; } }
		public void Emit() { }
	}
}
