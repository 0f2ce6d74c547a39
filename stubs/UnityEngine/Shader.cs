// Part of the plain stand-in for the Unity engine: a shader (blank).
namespace UnityEngine
{
	public class Shader : Object
	{
	}
}
