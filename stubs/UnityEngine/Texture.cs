// Part of the plain stand-in for the Unity engine: a texture (blank, no pixels).
namespace UnityEngine
{
	public class Texture : Object
	{
		public Texture() { name = ""; }
	}
}
