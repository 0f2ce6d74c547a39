// Part of the plain stand-in for the Unity engine: the ear of the scene (hears nothing).
namespace UnityEngine
{
	public class AudioListener : Behaviour
	{
	}
}
