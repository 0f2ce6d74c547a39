// Part of the plain stand-in for the Unity engine: a rigid body (no physics runs; forces are accepted).
namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public bool useGravity { get; set; } = true;
		public void AddForce(Vector3 force) { }
	}
}
