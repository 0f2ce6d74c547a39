// Stand-in for the Standard Assets MeshCombineUtility: the combined mesh is a blank placeholder mesh.
using UnityEngine;

public class MeshCombineUtility
{
	public struct MeshInstance
	{
		public Mesh mesh;
		public int subMeshIndex;
		public Matrix4x4 transform;
	}

	public static Mesh Combine(MeshInstance[] combines, bool generateStrips)
	{
		Mesh mesh = new Mesh();
		mesh.name = "Combined mesh";
		return mesh;
	}
}
