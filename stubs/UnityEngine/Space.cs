// Part of the plain stand-in for the Unity engine: the space a Transform moves in.
namespace UnityEngine
{
	public enum Space { World, Self }
}
