using UnityEngine;
using System.Collections;

// Combine meshes in children that have the same material.
// When this script is added to a gameobject, it will combine all child meshes during start and
// disable all the child renderers.

[AddComponentMenu("Mesh/Combine Children")]
public class CombineChildren : MonoBehaviour {	

	public bool generateTriangleStrips = true;

	// Use this for initialization
	void Start () {
		// Search through every child and sort meshes that has same type of material attached
		// His can then be combined - child `n` meshes with the same material to one big mesh
		// in one GameObject
		Component[] filters = GetComponentsInChildren (typeof(MeshFilter));
		// Brings each child's world matrix into this object's local space, so the combined mesh
		// lines up under this transform.
		Matrix4x4 myTransform = transform.worldToLocalMatrix;
		Hashtable hash = new Hashtable();
		for (int i=0;i<filters.Length;i++) {
			MeshFilter filter = filters[i] as MeshFilter;
			Renderer curRenderer = filters[i].renderer;
			MeshCombineUtility.MeshInstance instance = new MeshCombineUtility.MeshInstance ();
			instance.mesh = filter.sharedMesh;
			if (curRenderer != null && curRenderer.enabled && instance.mesh != null) {
				instance.transform = myTransform * filter.transform.localToWorldMatrix;

				Material[] materials = curRenderer.sharedMaterials;
				for (int m=0;m<materials.Length;m++) {
					// Extra materials beyond the submesh count are clamped to the last submesh:
					// with 3 materials and 2 submeshes, material 2 uses submesh 1.
					instance.subMeshIndex = System.Math.Min(m, instance.mesh.subMeshCount - 1);
					
					// The grouping key is the material object, so only children sharing the same
					// material instance are merged together.
					ArrayList objects = hash[materials[m]] as ArrayList;
					if (objects != null) {
						objects.Add (instance);
					} else {
						objects = new ArrayList ();
						objects.Add (instance);
						hash.Add (materials[m], objects);
					}
				}		
				
				// A child's renderer is disabled only when its mesh was taken for combining;
				// children without a mesh or with a disabled renderer are left alone.
				curRenderer.enabled = false;
			}
		}
		
		foreach (DictionaryEntry de in hash) 
		{
			ArrayList elements = de.Value as ArrayList;
			MeshCombineUtility.MeshInstance[] instances = elements.ToArray(typeof(MeshCombineUtility.MeshInstance)) as MeshCombineUtility.MeshInstance[];
			
			// Create a combined object for every material
			if(hash.Count==1){
				if (GetComponent(typeof(MeshFilter)) == null)
					gameObject.AddComponent(typeof(MeshFilter));
				if (!GetComponent("MeshRenderer"))
					gameObject.AddComponent("MeshRenderer");	
				MeshFilter mf = GetComponent(typeof(MeshFilter)) as MeshFilter;
				mf.mesh = MeshCombineUtility.Combine(instances, generateTriangleStrips);
				renderer.material = de.Key as Material;
				renderer.enabled = true;
			}else{
				GameObject go = new GameObject ("Combined mesh");
				go.layer = gameObject.layer;
				go.transform.parent = transform;
				go.transform.localScale = Vector3.one;
				go.transform.localRotation = Quaternion.identity;
				go.transform.localPosition = Vector3.zero;
				go.AddComponent(typeof(MeshFilter));
				go.AddComponent("MeshRenderer");
				go.renderer.material = de.Key as Material;
				MeshFilter mf = go.GetComponent(typeof(MeshFilter)) as MeshFilter;
				mf.mesh = MeshCombineUtility.Combine(instances, generateTriangleStrips);
			}	
		}
	}
}
