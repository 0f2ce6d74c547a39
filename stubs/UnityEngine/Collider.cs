// Part of the plain stand-in for the Unity engine: a collider (an empty box at the object's position).
namespace UnityEngine
{
	public class Collider : Component
	{
		public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
	}
}
