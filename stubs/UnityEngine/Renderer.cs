// Part of the plain stand-in for the Unity engine: a renderer; it keeps its materials and draws nothing.
namespace UnityEngine
{
	public class Renderer : Component
	{
		Material[] mats = { new Material() };

		public bool enabled { get; set; } = true;
		public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
		public Material material { get { return mats.Length > 0 ? mats[0] : null; } set { mats = new[] { value }; } }
		public Material sharedMaterial { get { return material; } set { material = value; } }
		public Material[] materials { get { return mats; } set { mats = value; } }
		public Material[] sharedMaterials { get { return mats; } set { mats = value; } }
	}
}
