// Part of the plain stand-in for the Unity engine: bones per vertex of a skinned mesh.
namespace UnityEngine
{
	public enum SkinQuality { Auto = 0, Bone1 = 1, Bone2 = 2, Bone4 = 4 }
}
