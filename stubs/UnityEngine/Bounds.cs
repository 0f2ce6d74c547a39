// Part of the plain stand-in for the Unity engine: an axis-aligned box.
namespace UnityEngine
{
	public struct Bounds
	{
		public Vector3 center;
		public Vector3 size;

		public Bounds(Vector3 center, Vector3 size) { this.center = center; this.size = size; }

		public void Encapsulate(Bounds b)
		{
			Vector3 min = center - size / 2f, max = center + size / 2f;
			Vector3 bmin = b.center - b.size / 2f, bmax = b.center + b.size / 2f;
			min = new Vector3(Mathf.Min(min.x, bmin.x), Mathf.Min(min.y, bmin.y), Mathf.Min(min.z, bmin.z));
			max = new Vector3(Mathf.Max(max.x, bmax.x), Mathf.Max(max.y, bmax.y), Mathf.Max(max.z, bmax.z));
			center = (min + max) / 2f;
			size = max - min;
		}
	}
}
