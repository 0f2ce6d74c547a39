// Part of the plain stand-in for the Unity engine: a particle renderer (draws nothing).
namespace UnityEngine
{
	public class ParticleRenderer : Renderer
	{
	}
}
