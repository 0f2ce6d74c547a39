// Part of the plain stand-in for the Unity engine: a 2D texture (blank, no pixels).
namespace UnityEngine
{
	public class Texture2D : Texture
	{
	}
}
