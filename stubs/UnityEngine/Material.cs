// Part of the plain stand-in for the Unity engine: a material; it keeps its textures by property name and shades nothing.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Keeps textures by name in a dictionary; HasProperty is true only for names given a texture
	/// here, unlike Unity, where the shader's properties decide.
	/// </summary>
	public class Material : Object
	{
		readonly Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
		readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();

		public Material() { name = ""; shader = new Shader(); }

		public Material(Material source)
		{
			name = source.name;
			shader = source.shader;
			textures = new Dictionary<string, Texture>(source.textures);
			offsets = new Dictionary<string, Vector2>(source.offsets);
		}

		public Shader shader { get; set; }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public bool HasProperty(string propertyName) { return textures.ContainsKey(propertyName); }
		public void SetTexture(string propertyName, Texture texture) { textures[propertyName] = texture; }
		public Texture GetTexture(string propertyName) { Texture t; return textures.TryGetValue(propertyName, out t) ? t : null; }
		public void SetTextureOffset(string propertyName, Vector2 offset) { offsets[propertyName] = offset; }
	}
}
