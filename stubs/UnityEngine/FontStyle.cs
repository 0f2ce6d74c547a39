// Part of the plain stand-in for the Unity engine: a font style.
namespace UnityEngine
{
	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
}
