// Part of the plain stand-in for the Unity engine: the look of a GUI style in one state.
namespace UnityEngine
{
	public class GUIStyleState
	{
		public Color textColor { get; set; }
		public Texture2D background { get; set; }
	}
}
