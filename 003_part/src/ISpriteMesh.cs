/// <summary>
/// Any worker class that creates a mesh to be displayed by a
/// Sprite class needs to implement this interface.
/// </summary>
public interface ISpriteMesh
{
	/// <summary>
	/// Backpointer to Sprite object
	/// </summary>
	SpriteRoot	sprite{get;set;}
	
	/// <summary>
	/// Accessor for encapsulated Texture object
	/// </summary>
	UnityEngine.Texture texture{get;}
	
	/// <summary>
	/// Accessor for Material object
	/// </summary>
	UnityEngine.Material material{get;}
	
	/// <summary>
	/// Accessor for vertices array
	/// </summary>
	UnityEngine.Vector3[] vertices{get;}
	
	/// <summary>
	/// Accessor for UV's array
	/// </summary>
	UnityEngine.Vector2[] uvs{get;}
	
	/// <summary>
	/// Mesh is capable of computing UVs in the upper right half
	/// of the quad as well, if specified ahead of time.
	/// </summary>
	UnityEngine.Vector2[] uvs2{get;}
	
	/// <summary>
	/// Accessor for users to specify that the upper right
	/// half of the quad is to be used or not.
	/// </summary>
	bool UseUV2{get;set;}
	
	/// <summary>
	/// Computes the vertices and the UVs.
	/// </summary>
	void Init();
	
	/// <summary>
	/// Computes the vertices as per anchor.
	/// </summary>
	void UpdateVerts();
	
	/// <summary>
	/// Computes the UVs as per an updated UVRect
	/// </summary>
	void UpdateUVs();
	
	/// <summary>
	/// Computes the color per vert
	/// </summary>
	void UpdateColors(UnityEngine.Color color);
	
	/// <summary>
	/// Function to hide or show the mesh.
	/// 
	/// Hide the mesh by calling Hide(true).
	/// Show the mesh by calling Hide(false).
	/// </summary>
	/// <param name="tf">bool</param>
	void Hide(bool tf);
	
	/// <summary>
	/// Returns the state of the mesh.
	/// 
	/// If hidden, returns true.
	/// If shown, returns false.
	/// </summary>
	/// <returns>bool</returns>
	bool IsHidden();
}
