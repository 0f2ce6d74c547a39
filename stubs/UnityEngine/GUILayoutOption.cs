// Part of the plain stand-in for the Unity engine: a layout option of GUILayout.
namespace UnityEngine
{
	public sealed class GUILayoutOption
	{
	}
}
