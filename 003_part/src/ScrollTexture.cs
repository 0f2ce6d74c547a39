using UnityEngine;

public class ScrollTexture : MonoBehaviour 
{
	public  Vector2 scrollSpeed= new Vector2(0.0f, 0.0f);
	private Material mat;

	// Use this for initialization
	void Start () 
	{
		Renderer render = (Renderer)GetComponentInChildren(typeof(Renderer));
		if (render != null)
		{
			// Reading .material gives this renderer its own material copy, so other objects are
			// not scrolled.
			mat = render.material;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (mat == null)
		{
			return;
		}

		// The offset is computed from total time and is not accumulated.
		mat.SetTextureOffset("_MainTex", 
		                     scrollSpeed * Time.time);	
	}
}
