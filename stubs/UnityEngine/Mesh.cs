// Part of the plain stand-in for the Unity engine: a mesh (no geometry).
namespace UnityEngine
{
	public class Mesh : Object
	{
		public Mesh() { name = ""; }

		public int subMeshCount { get { return 1; } }
	}
}
