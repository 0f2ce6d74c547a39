// Part of the plain stand-in for the Unity engine: immediate-mode GUI; it draws nothing and no button is ever pressed.
namespace UnityEngine
{
	public static class GUI
	{
		public static bool Button(Rect position, string text) { return false; }
		public static bool Button(Rect position, string text, GUIStyle style) { return false; }
		public static bool RepeatButton(Rect position, string text, GUIStyle style) { return false; }
		public static void Label(Rect position, string text, GUIStyle style) { }
	}
}
